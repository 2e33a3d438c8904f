/*
 * An empty class whose constructor does nothing and which holds no state.
 */
using NORSANEX;
using NORSANEX.Debugging;

namespace DiskAid.Test.Calvetec {
class DeviceListener {
	public DeviceListener() {
	}
}
}
