namespace NORSANEX.IPC
{
	/// <summary>
	/// Answers the requests an IPCServerConnection receives, hears its errors, and returns the
	/// delegate that follows a stream's progress when an upload or a download starts.
	/// </summary>
	public interface IIPCServerEventHandler
	{
		void OnIPCServerError(IPCError error);
		IPCResponse OnIPCRequest(IPCRequest request);
		IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request, IPCResponse response);
		IPCStreamProgressDelegate OnIPCStreamDownloadStart(IPCRequest request, IPCResponse response);
	}
}
