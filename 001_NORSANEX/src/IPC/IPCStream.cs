/*
 * Represents a sized transfer that is pulled chunk by chunk, either from a readable local Stream
 * (upstream) or from an IPCSocket (downstream). Factory methods check the content type, the length
 * and the source before setting the direction, because the constructor is protected. A caller
 * first acquires the chunk getter with an owner, then calls the returned delegate until IsAtEnd.
 * Position grows by each chunk's length, and reaching ContentLength marks the end. Failures come
 * back as a null result with an IPCError in the ref argument rather than as exceptions.
 */
using System;
using System.IO;

namespace NORSANEX.IPC
{
	/// <summary>
	/// Called after each chunk is sent or received; the caller stores the returned status in the
	/// stream's Status.
	/// </summary>
	public delegate IPCStreamStatus	IPCStreamProgressDelegate(IPCStream stream, IPCStreamChunk chunk);
	/// <summary>
	/// Returns null when no chunk can be produced, with the reason put in error where one is known.
	/// </summary>
	public delegate IPCStreamChunk	IPCStreamNextChunkGetterDelegate(ref IPCError error);

	/// <summary>
	/// Every explicit field is NonSerialized, so a serialized copy keeps the property values such
	/// as ContentType and ContentLength but no source, socket, position or owner.
	/// </summary>
	[Serializable()]
	public class IPCStream
	{
		#region Fields
		[NonSerialized]	private IPCStreamDirection		_Direction;
		[NonSerialized]	private Stream					_DataStream;
		[NonSerialized]	private bool					_AutoClose;
		[NonSerialized]	private IPCSocket				_Socket;
		[NonSerialized]	private long					_Position;

		/// <summary>
		/// Set by AquireNextChunkGetter and never cleared here, so each instance hands out its
		/// getter only once.
		/// </summary>
		[NonSerialized] private object					_ChunkGetterOwner;
		#endregion

		#region Properties
		public string	ContentType	{ get; protected set; }
		public long		ContentLength { get; protected set; }
		public long		Position { get { return _Position; } }
		public bool		IsAtEnd { get; protected set; }
		/// <summary>
		/// What the progress delegate answered for the last chunk transferred.
		/// </summary>
		public IPCStreamStatus	Status { get; internal set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Reused for every upstream read, which is why each chunk copies out its bytes; a chunk is
		/// at most 4096 bytes.
		/// </summary>
		[NonSerialized]	private byte[]					_ReadBuffer	= new byte[0x1000];
		
		protected IPCStream(string contentType, long contentLength)
		{
			ContentType		= contentType;
			ContentLength	= contentLength;
		}
		#endregion

		#region Builders
		protected static IPCStream _CreateStream(string contentType, long contentLength, ref IPCError error)
		{
			if (string.IsNullOrEmpty(contentType))
			{
				error		= new IPCError(IPCErrorCode.IPCStreamErrorConfiguration, "ContentType cannot be null nor empty");
				return null;
			}

			// A length of 0 is rejected, so an empty transfer cannot be described by a stream.
			if (contentLength < 1)
			{
				error		= new IPCError(IPCErrorCode.IPCStreamErrorConfiguration, "contentLength must be greater than 0");
				return null;
			}
			
			return new IPCStream(contentType, contentLength);
		}

		public static IPCStream	CreateUpStream(string contentType, long contentLength, Stream stream, ref IPCError error, bool autoClose = true)
		{
			if (!stream.CanRead)
			{
				error		= new IPCError(IPCErrorCode.IPCStreamErrorConfiguration, "Stream is not readable");
				return null;
			}

			IPCStream ips;
			if ((ips = _CreateStream(contentType, contentLength, ref error)) != null)
			{
				ips._Direction	= IPCStreamDirection.UpStream;
				ips._DataStream	= stream;
				ips._AutoClose	= autoClose;
			}

			return ips;
		}

		public static IPCStream	CreateUpStream(string contentType, string filePath, ref IPCError error, bool autoClose = true)
		{
			if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
			{
				error		= new IPCError(IPCErrorCode.IPCStreamErrorFileNotFound, $"Could not found file: '{filePath}'");
				return null;
			}

			FileInfo	fi;
			Stream		stream;
			try
			{
				fi		= new System.IO.FileInfo(filePath);
				stream	= new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read);
			}
			catch (Exception e)
			{
				error	= new IPCError(IPCErrorCode.IPCStreamErrorException, $"Could not create upstream for file: '{filePath}'\n[{e.GetType().Name}] Message: {e.Message}");
				return null;
			}

			// The declared length is the file size read before opening, and the file stream is
			// closed at the end when autoClose is set.
			return CreateUpStream(contentType, fi.Length, stream, ref error, autoClose);
		}

		/// <summary>
		/// No local Stream is kept for a downstream and _AutoClose stays false, so ending it closes
		/// nothing.
		/// </summary>
		public static IPCStream	CreateDownStream(string contentType, long contentLength, IPCSocket socket, ref IPCError error)
		{
			if (socket == null)
			{
				error		= new IPCError(IPCErrorCode.IPCStreamErrorConfiguration, "Socket is null");
				return null;
			}

			IPCStream ips;
			if ((ips = _CreateStream(contentType, contentLength, ref error)) != null)
			{
				ips._Direction	= IPCStreamDirection.DownStream;
				ips._Socket		= socket;
			}

			return ips;
		}
		#endregion

		public IPCStreamNextChunkGetterDelegate	AquireNextChunkGetter<T>(T owner, ref IPCError error) where T:class
		{
			if (_ChunkGetterOwner != null)
			{
				error	= new IPCError(IPCErrorCode.IPCSocketErrorStreamAlreadyAquired, $"The chunk getter for this stream is already owned by: {_ChunkGetterOwner}");
				return null;
			}

			if (owner == null)
			{
				error	= new IPCError(IPCErrorCode.IPCSocketErrorStreamNullOwner, "AquireNextChunkGetterDelegate does not allow the owner to be null");
				return null;
			}

			// Any non-null owner is accepted; it serves only to block a second acquisition and to
			// name the holder in the error.
			_ChunkGetterOwner	= owner;

			return _GetNextChunk;
		}
	
		private IPCStreamChunk _GetNextChunk(ref IPCError error)
		{
			if (IsAtEnd)
			{
				error = new IPCError(IPCErrorCode.IPCStreamErrorRead, $"The stream is at end");
				return null;
			}

			try
			{
				if (_Direction == IPCStreamDirection.UpStream)
				{
					return _GetNextChunkUpStream(ref error);
				}
				else if (_Direction == IPCStreamDirection.DownStream)
				{
					return _GetNextChunkDownStream(ref error);
				}
				else
				{
					error = new IPCError(IPCErrorCode.IPCStreamErrorConfiguration, $"Stream direction is undefined");
				}
			}
			catch (Exception e)
			{
				// An exception also marks the end, so any later call fails at the IsAtEnd check
				// instead of reading again.
				error = new IPCError(IPCErrorCode.IPCStreamErrorRead, "An exception occured while reading the stream.\n[" + e.GetType().Name + "]" + e.Message);
				_SetEndOfStream();
			}
		
			return null;
		}

		private IPCStreamChunk _GetNextChunkUpStream(ref IPCError error)
		{
			int count;
			if ((count = _DataStream.Read(_ReadBuffer, 0, _ReadBuffer.Length)) == 0)
			{
				return null;
			}
			else
			{
				// With ContentLength 10000, reads of 4096, 4096 and 1808 bytes bring Position to
				// 10000 on the third chunk, which ends the stream.
				if ((_Position += count) >= ContentLength)
				{
					_SetEndOfStream();
				}

				IPCStreamChunk chunk = new IPCStreamChunk(count);
				Array.Copy(_ReadBuffer, chunk.Data, count);
				return chunk;
			}
		}

		private IPCStreamChunk _GetNextChunkDownStream(ref IPCError error)
		{
			IPCStreamChunk chunk;
			if ((chunk = _Socket.ReadStreamChunk(ref error)) != null)
			{
				// Position counts the lengths the socket reports, and using >= means an overshoot
				// also ends the stream.
				if ((_Position += chunk.Length) >= ContentLength)
				{
					_SetEndOfStream();
				}
			}
			return chunk;
		}

		private void _SetEndOfStream()
		{
			if (_AutoClose)
			{
				// A failed close is ignored so that IsAtEnd is still set.
				try { _DataStream.Close(); } catch { }
			}
			IsAtEnd = true;
		}

		public override string ToString()
		{
			return $"[{GetType().Name}] (Direction: {_Direction}, AutoClose: {_AutoClose})";
		}
	}
}
