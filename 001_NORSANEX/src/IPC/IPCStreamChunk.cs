/*
 * Holds one transferred block: a byte array allocated to its length.
 */
namespace NORSANEX.IPC {
public class IPCStreamChunk {
	
	public int		Length	{ get; protected set; }
	public byte[]	Data	{ get; set; }

	public IPCStreamChunk(int length)
	{
		this.Data	= new byte[length];
		this.Length	= length;
	}

} // IPCStreamChunk

} // NORSANEX.IPC
