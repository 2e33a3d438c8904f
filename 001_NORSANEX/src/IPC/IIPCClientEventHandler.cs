namespace NORSANEX.IPC
{
	/// <summary>
	/// Receives what happens to the requests of an IPCClientConnection: a client error, the
	/// server's response, and the start of a stream upload or download, for which it returns the
	/// delegate that follows the stream's progress.
	/// </summary>
	public interface IIPCClientEventHandler
	{
		void OnIPCClientError(IPCRequest request, IPCError error);
		void OnIPCResponse(IPCRequest request, IPCResponse response);
		IPCStreamProgressDelegate OnIPCStreamUploadStart(IPCRequest request, IPCResponse response);
		IPCStreamProgressDelegate OnIPCStreamDownloadStart(IPCRequest request, IPCResponse response);
	}
}
