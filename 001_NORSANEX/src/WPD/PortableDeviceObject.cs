/*
 * Abstract base for device entries, holding an id and a name that are fixed at construction.
 */
namespace NORSANEX.WPD {
    public abstract class PortableDeviceObject {

        protected PortableDeviceObject(string id, string name) {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
    }
}
