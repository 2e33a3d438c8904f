using NORSANEX;

namespace DiskAid.Datasets.BaseClasses
{
	/// <summary>
	/// Base page for the views of an iOS device's datasets (books, calls, contacts, tones,
	/// voicemail, voice memos): the device is an iOSDevice, whose dataset managers they read.
	/// </summary>
	public class iOSDeviceViewController : DeviceViewController
	{
		public iOSDeviceViewController(iOSDevice device) : base(device)
		{
		}

		public new iOSDevice Device
		{
			get { return base.Device as iOSDevice; }
		}
	}
}
