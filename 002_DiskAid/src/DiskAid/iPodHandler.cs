/*
 * Connects to the iPod service through IpodServiceLib, mounts the first device it reports and
 * exposes that device's drive letter. connectToIPodService logs in, fetches the device list and
 * passes the first device handle to mountDevice. disconnectFromIPodService reverses this by
 * calling unmountDevice and then logging out with the same cookie. mountDevice records whether the
 * device was already mounted, and unmountDevice uses that flag so it only unmounts and releases a
 * device this class retained itself. The connect, disconnect, mount and unmount methods each catch
 * every exception, so a failing service call ends the method without reaching the caller.
 */
using IpodServiceLib;
using System;
using System.Windows.Forms;

namespace DiskAid
{
    public class iPodHandler : IDisposable
    {
        /// <summary>
        /// Set only when a mounted device reports a drive letter. It stays null otherwise,
        /// including for Mac-formatted or unknown-format drives.
        /// </summary>
        public string driveLetter;
        private DAHandler dg = DAHandler.getInstance();
        private IpodServiceLib.ItunesDevices iTunesDevices;
        private IpodServiceLib.ItunesServiceClass iTunesService;
        private IpodServiceLib.IItunesServiceCallback iTunesServiceCB = new iTunesServiceCallback();
        /// <summary>
        /// A value of 0 means no device; unmountDevice does nothing for a 0 handle.
        /// </summary>
        private int iPodDeviceHandler;
        /// <summary>
        /// Cookie from Login, reused by GetItunesDevices and Logout.
        /// </summary>
        private uint iTunesCookie;
        /// <summary>
        /// True when the device was mounted before mountDevice ran, in which case unmountDevice
        /// leaves it mounted.
        /// </summary>
        private bool iPodAlreadyMounted;

        public iPodHandler()
        {
            this.driveLetter = null;
        }

        public void connectToIPodService()
        {
            string x = null;
            Exception exception = null;
            string str = null;
            
            try
            {
                // State is reset before login, so a failure partway through leaves zeroed handles
                // rather than ones from an earlier connection.
                int firstDevice = 0;
                this.iTunesCookie = 0;
                this.iPodDeviceHandler = 0;
                this.iTunesDevices = null;
                this.iTunesService = new ItunesServiceClass();
                this.iTunesService.Login(4, "iTunes", this.iTunesServiceCB, out this.iTunesCookie);
                this.iTunesService.GetItunesDevices(this.iTunesCookie, out this.iTunesDevices);
                if (this.iTunesDevices != null)
                {
                    this.iTunesDevices.FindFirstDevice(out firstDevice);
                    
                    // A handle of 0 is treated as no device, and nothing is mounted.
                    if (firstDevice != 0)
                    {
                        this.mountDevice(firstDevice);
                    }
                }
            }
            catch (Exception exception2)
            {
                exception = exception2;
                x = exception.Message;
                str = exception.StackTrace;
            }
        }

        public void disconnectFromIPodService()
        {
            string x = null;
            Exception exception = null;
            string str = null;
            
            try
            {
                // Skipped when no service was created. Otherwise unmountDevice runs first, and it
                // does nothing when the handle is still 0.
                if (this.iTunesService != null)
                {
                    this.unmountDevice(this.iPodDeviceHandler);
                    this.iTunesService.Logout(this.iTunesCookie);
                }
            }
            catch (Exception exception2)
            {
                exception = exception2;
                x = exception.Message;
                str = exception.StackTrace;
            }
        }

        public void mountDevice(int hDevice)
        {
            string y = null;
            string text = null;
            Exception exception = null;
            string str = null;
            
            try
            {
                y = null;
                // Does nothing if the shared handler already reports a connected device or the
                // handle is 0.
                if (!dg.isDeviceConnected && (hDevice != 0))
                {
                    this.iPodDeviceHandler = hDevice;
                    // Mac-formatted and unknown-format drives get a warning dialog instead of
                    // being mounted. Response 1 opens the download page and closes the main
                    // window, and in every case driveLetter stays null.
                    switch(this.iTunesDevices.GetDriveFormat(this.iPodDeviceHandler))
                    {
                        case EFormatState.efsMacFormatted:
                        case EFormatState.efsUnknownFormat:
                        
                            // show "Mac Formatted" drive warning
                            this.dg.daWin.showCommonDialog(400, 200, null, null, "Your iPod is Mac Formatted", "Your iPod is Mac formatted.\n\nIn order to access it using DiskAid for PC you need to install a third-party software called \"MacDrive\" from Mediafour.\n\nYou can install the free trial version of MacDrive.\n(http://www.mediafour.com/products/macdrive)", "Download MacDrive", "OK", null, null, null, false, 2, this.dg.daWin.imgIconWarning48);
                            if (this.dg.daWin.dialogResponse == 1)
                            {
                                // download "MacDrive" from Mediafour
                                Module1.bta("http://www.mediafour.com/products/macdrive", this.dg.daWin);
                                this.dg.daWin.Close();
                            }
                            break; 
                        
                        default:
                            
                            if (this.iTunesDevices != null)
                            {
                                // The handle is fetched again with FindFirstDevice, which replaces
                                // the hDevice value stored above.
                                this.iTunesDevices.FindFirstDevice(out this.iPodDeviceHandler);
                                
                                // An unmounted device is retained and flagged as not already
                                // mounted, so unmountDevice will later unmount and release it. An
                                // already-mounted device is only flagged.
                                if (!this.iTunesDevices.IsMounted(this.iPodDeviceHandler))
                                {
                                    this.iPodAlreadyMounted = false;
                                    this.iTunesDevices.RetainDevice(this.iPodDeviceHandler);
                                }
                                else
                                {
                                    this.iPodAlreadyMounted = true;
                                }
                                
                                this.iTunesDevices.GetDriveLetter(this.iPodDeviceHandler, out this.driveLetter);
                                
                                // With a drive letter, the connection is reported as a non-iOS
                                // device: isIOS is cleared, mdW is set on iOS, and then
                                // deviceConnected is called.
                                if (this.driveLetter != null)
                                {
                                    this.dg.isIOS = false;
                                    this.dg.iOS.mdW = true;
                                    this.dg.deviceConnected();
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception exception2)
            {
                exception = exception2;
                text = exception.Message;
                str = exception.StackTrace;
            }
        }

        public void unmountDevice(int hDevice)
        {
            string x = null;
            Exception exception = null;
            string str = null;
            
            try
            {
                if (hDevice != 0)
                {
                    // Unmounts only if this class did the mounting, the device list exists and the
                    // device is still mounted. The unmount is issued before the release.
                    if (!(this.iPodAlreadyMounted || (this.iTunesDevices == null) || !this.iTunesDevices.IsMounted(hDevice)))
                    {
                        this.iTunesDevices.UnmountAsync(hDevice);
                        this.iTunesDevices.ReleaseDeviceAsync(hDevice);
                    }
                }
            }
            catch (Exception exception2)
            {
                exception = exception2;
                x = exception.Message;
                str = exception.StackTrace;
            }
        }

        private void disposeResources()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.disposeResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
