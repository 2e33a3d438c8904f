/*
 * Locates a Windows Portable Devices device by serial number and deletes a named file from it,
 * searching the device's folder tree depth-first.
 */
using System.Collections.Generic;
using NORSANEX.WPD;




namespace NORSANEX.Helpers
{
    public class ProtableDeviceUtils
    {
        /// <summary>
        /// Any failure while listing or reading devices is swallowed and yields null; otherwise the
        /// first device with an equal serial number is returned.
        /// </summary>
        public static PortableDevice FindPortableDevice(string deviceSerialNumber)
        {
            PortableDeviceCollection devices = null;

            try
            {
                devices         = new PortableDeviceCollection();
                devices.Refresh();
            }
            catch
            {
            }

            if(devices == null) return null;

            try
            {
                foreach(PortableDevice device in devices)
                {
                    if(device.SerialNumber == deviceSerialNumber)
                    {
                        return device;
                    }
                }
            }
            catch
            {
            }
            
            return null;
        }

        /// <summary>
        /// Returns true whether or not a matching file was found and deleted; the device stays
        /// connected only for the search and delete.
        /// </summary>
        public static bool DeleteImageFromDevice(PortableDevice device, string imageName)
        {
            device.Connect();

            var deviceContent       = device.GetContents();

            if(deviceContent != null && deviceContent is PortableDeviceFolder)
            {
                var deleteObject    = FindPortableDeviceObject(deviceContent as PortableDeviceFolder, imageName) as PortableDeviceFile;

                if(deleteObject != null)
                {
                    device.DeleteFile(deleteObject);
                }
            }

            device.Disconnect();

            return true;
        }
        
        /// <summary>
        /// Searches depth-first in folder.Files order, going through each subfolder fully before
        /// the next entry. Only non-folder objects are compared, by Name with case-sensitive
        /// equality, so a folder never matches and the first match found wins.
        /// </summary>
        public static PortableDeviceObject FindPortableDeviceObject(PortableDeviceFolder folder, string objectName)
        {
            IList<PortableDeviceObject>  objects         = folder.Files;

            foreach(var @object in objects)
            {
                if(@object is PortableDeviceFolder)
                {
                    var retObject   = FindPortableDeviceObject(@object as PortableDeviceFolder, objectName);

                    if(retObject == null)
                        continue;

                    return retObject;
                }
                else
                {
                    if(@object.Name == objectName)
                    {
                        return @object;
                    }
                }
            }

            return null;
        }
    }
}
