/*
 * Exposes a FileStream as a COM IStream so native callers can read from it. Only Read, Seek and
 * Stat touch the file; the other members just log the call, Clone hands back null and Write stores
 * nothing.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using System.Runtime.InteropServices;
using NORSANEX.Debugging; // ReSharper disable InconsistentNaming

namespace ThirdParty
{
	public class DragDropOutputStreamWrapper : IStream
	{
		/// <summary>
		/// The wrapper neither opens nor closes this stream, and Read and Seek share its position.
		/// </summary>
		FileStream _FileStream;

		public DragDropOutputStreamWrapper(FileStream fileStream)
		{
			_FileStream = fileStream;
		}

		public void Clone(out IStream ppstm)
		{
			LogCall();
			ppstm = null;
		}

		public void Commit(int grfCommitFlags)
		{
			LogCall();
		}

		public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten)
		{
			LogCall();
		}

		public void LockRegion(long libOffset, long cb, int dwLockType)
		{
			LogCall();
		}

		public void Read(byte[] pv, int cb, IntPtr pcbRead)
		{
			Obbevik.Log("pv.length: " + pv.Length + ", cb: " + cb);
			// Reads up to cb bytes from the current position into the start of pv; the count
			// actually read goes to pcbRead only when the caller supplied that pointer.
			int read = _FileStream.Read(pv, 0, cb);
			if(pcbRead != System.IntPtr.Zero)
				Marshal.WriteInt32(pcbRead, read);
		}

		public void Revert()
		{
			LogCall();
		}

		public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
		{
			Obbevik.Log("dlibMove: " + dlibMove + ", dwOrigin: " + dwOrigin + ", plibNewPosition:" + plibNewPosition);

			// The method's parameters can be one of these values in the STREAM_SEEK enumeration
			// STREAM_SEEK_SET = 0, STREAM_SEEK_CUR = 1, STREAM_SEEK_END = 2
			if(dwOrigin == 0)
			{
				// Example: at position 10, dwOrigin 1 with dlibMove -4 moves to 6, and 6 is then
				// written to plibNewPosition.
				_FileStream.Seek(dlibMove, SeekOrigin.Begin);
			} else if(dwOrigin == 1)
			{
				_FileStream.Seek(dlibMove, SeekOrigin.Current);
			} else if(dwOrigin == 2)
			{
				_FileStream.Seek(dlibMove, SeekOrigin.End);
			} else
			{
				throw new ArgumentException("Bad STREAM_SEEK value for dwOrigin.\nFound: " + dwOrigin);
			}

			// The new position is written here when a pointer is supplied.
			if(plibNewPosition != System.IntPtr.Zero)
				Marshal.WriteInt64(plibNewPosition, _FileStream.Position);
		}

		public void SetSize(long libNewSize)
		{
			LogCall();
		}

		public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
		{
			LogCall();

			// Stat reports the file's name and current length as the stream size; the other
			// STATSTG fields stay zero.
			pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG();
			pstatstg.pwcsName = _FileStream.Name;
			pstatstg.cbSize = _FileStream.Length;
			pstatstg.type = 2;  //STGTY_STREAM
			pstatstg.grfMode = 3; //STGM_READWRITE
		}

		public void UnlockRegion(long libOffset, long cb, int dwLockType)
		{
			LogCall();
		}

		public void Write(byte[] pv, int cb, System.IntPtr pcbWritten)
		{
			LogCall();
		}

		public void LogCall()
		{
			Obbevik.Log("Called");
		}
	}
}
