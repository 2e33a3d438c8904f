/*
 * Packs a message id, a name and a text payload into one byte buffer sent to another window with
 * WM_COPYDATA, and unpacks such a buffer from a window procedure's lParam. The layout is a version
 * byte, the id in bytes 1 to 4, the name as zero-padded UTF-16 in a fixed 130-byte slot, then the
 * content as UTF-16 with a trailing null. The sender copies the buffer and a COPYDATASTRUCT into
 * unmanaged memory and frees both after SendMessage returns. The receiver falls back to a default
 * message when the buffer is too short or absent.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace NORSANEX.Interop.WndProc {
  public class CopyDataMessage {
    public const byte ClassVersion = 1;
    public const int VersionSize = 1;
    public const int IdSize = 4;
    public const int NameMaxLength = 64;
    /// <summary>
    /// Room for NameMaxLength UTF-16 characters plus a null: (64 + 1) * 2 = 130 bytes, so
    /// HeaderSize = 1 + 4 + 130 = 135.
    /// </summary>
    public const int NameSize = (NameMaxLength + 1) * 2;
    public const int HeaderSize = VersionSize + IdSize + NameSize;
    /// <summary>
    /// A valid buffer has at least one UTF-16 code unit of content after the header, the
    /// terminating null, so 137 bytes.
    /// </summary>
    public const int MessageMinSize = HeaderSize + 2;

    byte _Version;
    uint _Id;
    string _Name;
    string _Content;
    public byte Version { get { return this._Version; } private set { this._Version = value; } }
    public uint Id  { get {return this._Id;} private set {this._Id = value;} }
    public string Name { get {return this._Name;} private set { this._Name = value;} }
    public string Content { get { return this._Content; } private set { this._Content = value; } }

    /// <summary>
    /// Only used by the receiver; these values are what it returns when a buffer cannot be read,
    /// and Id 0 is the same id as the NOOP entry of DataMessageID.
    /// </summary>
    private CopyDataMessage() {
      this.Id = 0;
      this.Name = "(null)";
      this.Content= "(none)";
    }

    /// <summary>
    /// Version is not set here; SendMessage writes ClassVersion into the buffer regardless.
    /// </summary>
    public CopyDataMessage(DataMessageID messageId) {
      this.Id = messageId.Id;
      this.Name = messageId.Name;

      // A 64-character name takes 128 bytes, leaving the last two bytes of the slot zero; anything
      // longer would spill into the content area.
      if (messageId.Name.Length > NameMaxLength) {
        throw new System.ArgumentException("Version '" + ClassVersion + "' of CopyDataMessage does not allow message names greater than " + NameMaxLength + " characters...");
      }
    }

    public static CopyDataMessage DataMessageFromCopyDataStruct(IntPtr wndProcLParam) {
      CopyDataMessage dataMessage = new CopyDataMessage();
      User32.COPYDATASTRUCT copyData = (User32.COPYDATASTRUCT)Marshal.PtrToStructure(wndProcLParam, typeof(User32.COPYDATASTRUCT));
      
      Int32 messageSize = copyData.cbData;
      // For a 143-byte buffer this is 8 bytes, four UTF-16 code units including the terminator.
      Int32 contentSize = messageSize - HeaderSize;

      if (messageSize < MessageMinSize || copyData.lpData == IntPtr.Zero) {
        return dataMessage;
      }

      byte[] content = new byte[messageSize];
      
      // The bytes are copied into a managed array before decoding, since lpData points at memory
      // owned by the sending process.
      Marshal.Copy(copyData.lpData, content, 0, messageSize);

      dataMessage.Version = content[0];
      dataMessage.Id      = (((uint)content[ 1 + IdSize - 1 ]) << 3) + 
                            (((uint)content[ 1 + IdSize - 2 ]) << 2) + 
                            (((uint)content[ 1 + IdSize - 3 ]) << 1) + 
                            ( (uint)content[ 1 + IdSize - 4 ]);
      // Removing null characters strips both the name padding and the terminator; it also removes
      // any null embedded in the text.
      dataMessage.Name    = Encoding.Unicode.GetString(content, VersionSize + IdSize, NameSize).Replace("\0", "");
      dataMessage.Content = Encoding.Unicode.GetString(content, HeaderSize, contentSize).Replace("\0", "");
      return dataMessage;
    }

    public static IntPtr SendMessage(IntPtr hWnd, DataMessageID messageId, string content) {
      CopyDataMessage dataMessage = new CopyDataMessage(messageId);
      return dataMessage.SendMessage(hWnd, content);
    }

    public IntPtr SendMessage(IntPtr hWnd, string content) {
      // Build transmit buffer
      Byte[] dataBuffer;
      // One extra character for the null terminator: content "abc" gives 4 code units, so
      // messageSize = 135 + 8 = 143, and the last two bytes stay zero.
      int contentNullPtr = content.Length + 1;
      int messageSize = HeaderSize + contentNullPtr * 2;
      dataBuffer = new byte[messageSize];

      int messageOffset = 0;
      dataBuffer[0] = ClassVersion;

      dataBuffer[1] = (byte)((this.Id & 0x000000FF));
      dataBuffer[2] = (byte)((this.Id & 0x0000FF00) >> 1);
      dataBuffer[3] = (byte)((this.Id & 0x00FF0000) >> 2);
      dataBuffer[4] = (byte)((this.Id & 0xFF000000) >> 3);
      messageOffset = 5;
      // Name bytes start after the version and id; the rest of the 130-byte slot stays zero from
      // the array allocation.
      foreach (byte b in Encoding.Unicode.GetBytes(this.Name ?? "(null)")) {
        dataBuffer[messageOffset++] = b;
      }
      // Content always starts at HeaderSize, however long the name was.
      messageOffset = HeaderSize;
      foreach (byte b in Encoding.Unicode.GetBytes(content ?? "(none)")) {
        dataBuffer[messageOffset++] = b;
      }

      // Allocate unmanaged memory and pin buffer
      IntPtr lpData = Marshal.AllocHGlobal(messageSize);
      Marshal.Copy(dataBuffer, 0, lpData, messageSize);

      // Build structure
      User32.COPYDATASTRUCT copyData = new User32.COPYDATASTRUCT();
      copyData.dwData = IntPtr.Zero;
      copyData.cbData = messageSize;
      copyData.lpData = lpData;
      // The structure itself must also live in unmanaged memory because lParam carries only its
      // address.
      IntPtr pstr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(User32.COPYDATASTRUCT)));
      IntPtr ret;

      try {
        // Marshal structure into unmanaged memory
        Marshal.StructureToPtr(copyData, pstr, false);
        // SendMessage blocks until the target window has handled WM_COPYDATA, which is why both
        // buffers can be freed in the finally block right after.
        ret = User32.SendMessage(hWnd, User32.WMSG.WM_COPYDATA, IntPtr.Zero, pstr);
      }
      finally {
        // Free data memory
        Marshal.FreeHGlobal(lpData);
        Marshal.FreeHGlobal(pstr);
      }
      return ret;
    }
  }
}
