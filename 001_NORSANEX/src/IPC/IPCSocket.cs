/*
 * Wraps one duplex pipe so two processes can exchange request and response objects through a
 * BinaryFormatter, and raw byte chunks as length-prefixed runs written and read through a
 * BinaryReader and BinaryWriter on the same pipe. Every public call checks that the pipe is
 * connected, then reports failure through the ref IPCError, wrapping the inner error in an outer
 * one. After each write the pipe is drained or flushed. A chunk carries no type marker, so both
 * ends must agree on the order: the reader calls ReadStreamChunk exactly when the writer sent a
 * chunk, and ReadRequest or ReadResponse when it sent an object.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.IO.Pipes;

namespace NORSANEX.IPC {
public class IPCSocket {
	
	/// <summary>
	/// Set only by the constructor here, and shared by the formatter, reader and writer, so all
	/// three read and write one byte sequence.
	/// </summary>
	public PipeStream PipeStream { get; protected set; }

	private BinaryFormatter _BinaryFormatter;

	private _NonClosingBinaryReader _BinaryReader;

	private _NonClosingBinaryWriter _BinaryWriter;

	/// <summary>
	/// Disposing or closing this wrapper leaves the pipe open; the base is given false so it skips
	/// the stream close it does when disposing is true.
	/// </summary>
	private class _NonClosingBinaryReader : BinaryReader {
		public _NonClosingBinaryReader (Stream stream) : base(stream) {}
		public _NonClosingBinaryReader (Stream stream, System.Text.Encoding encoding) : base(stream, encoding) {}
		protected override void Dispose (bool disposing) {
			// don't close the inStream on dispose
			base.Dispose(false);
		}
		public override void Close ()
		{
			// don't close the inputstream on close
		}
	}

	private class _NonClosingBinaryWriter : BinaryWriter {
		public _NonClosingBinaryWriter (Stream stream) : base(stream) {}
		public _NonClosingBinaryWriter (Stream stream, System.Text.Encoding encoding) : base(stream, encoding) {}
		protected override void Dispose (bool disposing) {
			// don't close the inStream on dispose
			base.Dispose(false);
		}
		public override void Close ()
		{
			// don't close the inputstream on close
		}
	}

	/// <summary>
	/// Lets a read message hold only the IPC packet types, their header's dictionary and
	/// primitive or string data, so the other end of the pipe can't have any other type made here.
	/// </summary>
	private class _IPCPacketBinder : SerializationBinder {
		public override Type BindToType (string assemblyName, string typeName) {
			// Type.GetType returns null for a name it can't resolve, which falls through to the
			// throw below.
			Type type = Type.GetType(typeName + ", " + assemblyName);
			// Namespace and assembly must both match, so a type with IPCPacket's namespace from
			// another assembly is refused; System.Int32 passes as primitive, a List<string> is
			// refused.
			if (type != null && (type.Namespace == typeof(IPCPacket).Namespace && type.Assembly == typeof(IPCPacket).Assembly
				|| type.IsPrimitive || type == typeof(string) || type == typeof(StringDictionary) || type == typeof(Hashtable)))
				return type;
			throw new SerializationException("Type not allowed in an IPC message: " + typeName);
		}
	}

	protected IPCSocket(PipeStream pipeStream) {
		// The binder is attached once here, so it applies to every object _ReadSerializedObject
		// reads.
		_BinaryFormatter	= new BinaryFormatter { Binder = new _IPCPacketBinder() };
		_BinaryReader		= new _NonClosingBinaryReader (pipeStream);
		_BinaryWriter		= new _NonClosingBinaryWriter(pipeStream);
		PipeStream			= pipeStream;
	}

	public static IPCSocket CreateIPCSockect(PipeStream pipeStream, ref IPCError error)
	{
		// A pipe open in only one direction is refused, since each socket both sends and reads.
		if (pipeStream == null || pipeStream.CanRead == false || pipeStream.CanWrite == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorConfiguration, "pipeStream cannot be null and it must be created in duplex mode (in/out)");
			return null;
		}

		return new IPCSocket(pipeStream);
	}

	public bool SendRequest(IPCRequest request, ref IPCError error)
	{
		// The || stops at the first failed check, so the inner error is either the connection
		// error or the serialisability error, never both.
		if (_IsPipeConnected(ref error) == false || _IsSerialisable(request, ref error) == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not send request: {request}", error);
			return false;
		}

		if (_SendSerializedObject(request, ref error) == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not send request: {request}", error);
			return false;
		}

		return true;
	}

	public IPCRequest ReadRequest(ref IPCError error)
	{
		if (_IsPipeConnected(ref error) == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not read request", error);
			return null;
		}

		object o;
		if ((o = _ReadSerializedObject(ref error)) == null)
		{
			error	= new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not read request", error);
			return null;
		}

		IPCRequest request;
		// A response arriving where a request was expected fails here with no inner error, as the
		// read itself succeeded.
		if ((request = o as IPCRequest) == null)
		{
			error	= new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not cast read request from [{o.GetType().Name}] to [{typeof(IPCRequest).Name}]");
			return null;
		}

		return request;
	}

	public bool SendResponse(IPCResponse response, ref IPCError error)
	{
		if (_IsPipeConnected(ref error) == false || _IsSerialisable(response, ref error) == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not send response: {response}", error);
			return false;
		}

		if (_SendSerializedObject(response, ref error) == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not send response: {response}", error);
			return false;
		}

		return true;
	}

	public IPCResponse ReadResponse(ref IPCError error)
	{
		if (_IsPipeConnected(ref error) == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not read response", error);
			return null;
		}

		object o;
		if ((o = _ReadSerializedObject(ref error)) == null)
		{
			error	= new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not read response", error);
			return null;
		}

		IPCResponse response;
		if ((response = o as IPCResponse) == null)
		{
			error	= new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not cast read response from [{o.GetType().Name}] to [{typeof(IPCResponse).Name}]");
			return null;
		}

		return response;
	}

	internal bool SendStreamChunk(IPCStreamChunk chunk, ref IPCError error)
	{
		if (_IsPipeConnected(ref error) == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not send stream chunk", error);
			return false;
		}

		// send chunk size
		try
		{
			// The reader takes this prefix with ReadInt32, so both sides must agree on its width.
			// For a 10-byte chunk: the prefix, then the 10 bytes.
			_BinaryWriter.Write(chunk.Length);
			// A chunk with no data sends only its prefix; the reader's loop then never runs.
			if (chunk.Data != null && chunk.Data.Length > 0)
			{
				_BinaryWriter.Write(chunk.Data);
			}

			//!! must be done !!
			_WaitForPipeDrain();
		}
		catch (Exception e)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorStreamChunkWrite, "Could not write the chunk because an exception occured\nMessage: " + e.Message);
			return false;
		}

		return true;
	}

	internal IPCStreamChunk ReadStreamChunk(ref IPCError error)
	{
		if (_IsPipeConnected(ref error) == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorCommunication, $"Could not read stream chunk", error);
			return null;
		}

		IPCStreamChunk chunk;
		try
		{
			int length	= _BinaryReader.ReadInt32();
			chunk		= new IPCStreamChunk(length);
			int offset	= 0;
			// Read may return fewer bytes than asked, so this loops: for length 10, a first read
			// of 6 moves offset to 6 and the next asks for 4.
			while (offset < length)
			{
				int read = _BinaryReader.Read(chunk.Data, offset, length - offset);
				// Zero means the pipe ended before the chunk was complete; the throw is caught
				// below and turned into an error.
				if (read == 0)
					throw new EndOfStreamException();
				offset += read;
			}
		}
		catch (Exception e)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorStreamChunkWrite, "Could not read the chunk because an exception occured\nMessage: " + e.Message);
			return null;
		}

		return chunk;
	}

	private bool _IsPipeConnected(ref IPCError error)
	{
		if (PipeStream == null || PipeStream.IsConnected == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorPipeNotConnected, "PipeStream is not connected");
			return false;
		}

		return true;
	}

	private bool _IsSerialisable(object o, ref IPCError error)
	{
		Type	t = o.GetType();
		// Only the top-level type's flag is checked; a non-serializable member surfaces later as
		// an exception inside _SendSerializedObject.
		if (t.IsSerializable == false)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorPacketNotSerializable, $"Object of type: {t} (or one of its member Type) is not serializable");
			return false;
		}

		return true;
	}

	/// <summary>
	/// Only Windows pipes can wait for the other end to read; elsewhere the written data is
	/// flushed.
	/// </summary>
	private void _WaitForPipeDrain()
	{
		if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			PipeStream.WaitForPipeDrain();
		else
			PipeStream.Flush();
	}

	private bool _SendSerializedObject(object o, ref IPCError error)
	{
		try
		{
			// The object goes straight onto the pipe, not through _BinaryWriter; any exception,
			// including a refused member type, becomes an error and false.
			_BinaryFormatter.Serialize(PipeStream, o);
			_WaitForPipeDrain();
			return true;
		}
		catch (Exception e)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorSerialization, "Serialization Exception: [" + e.GetType().Name + "] " + e.Message);
		}

		return false;
	}

	private object _ReadSerializedObject(ref IPCError error)
	{
		try
		{
			// Reads one object graph from the pipe, which can block until the other end has
			// written one; the binder can reject its types with a SerializationException, caught
			// below.
			return _BinaryFormatter.Deserialize(PipeStream);
		}
		catch (Exception e)
		{
			error = new IPCError(IPCErrorCode.IPCSocketErrorSerialization, "Deserialization Exception: [" + e.GetType().Name + "] " + e.Message);
		}

		return null;
	}

	public override string ToString()
	{
		return $"[{GetType().Name}]";
	}
}

} // NORSANEX.IPC
