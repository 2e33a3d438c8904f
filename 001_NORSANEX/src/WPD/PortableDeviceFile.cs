/*
 * A file entry on a device, holding only the base id and name.
 */
namespace NORSANEX.WPD {
    public class PortableDeviceFile : PortableDeviceObject 
    {
        public PortableDeviceFile(string id, string name) : base(id, name) {}
    }
}
