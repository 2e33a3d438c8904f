/*
 * A device folder that starts with an empty, replaceable list of child objects, which may be files
 * or folders.
 */
using System.Collections.Generic;

namespace NORSANEX.WPD {
    public class PortableDeviceFolder : PortableDeviceObject 
    {
        public PortableDeviceFolder(string id, string name) : base(id, name) { 
            Files = new List<PortableDeviceObject>();
        }

        public IList<PortableDeviceObject> Files { get; set; }
    }
}
