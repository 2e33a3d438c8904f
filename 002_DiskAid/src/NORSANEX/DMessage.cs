/*
 * Decodes Windows device-change messages forwarded from a form's message loop to track volume
 * arrival and removal. The caller passes each Message to WndProc. On a volume arrival or removal
 * it reads the broadcast header from LParam and maps its unit mask to a drive letter in
 * currentDrive. It then sets status to 1 or 0 and returns true. Every other message returns false
 * and leaves both fields unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// DMessage.cs --- 
// Description: drive detector class, check plug / unplug
// 

// this structure is read from buffers sent with Windows messages, hence the sequential layout
// Here's the volume structure...

[StructLayout(LayoutKind.Sequential)]
    internal class DEV_BROADCAST_VOLUME
{
    /// <summary>
    /// The fields are ints in sequential order, so PtrToStructure copies the broadcast buffer
    /// directly, with dbcv_devicetype at byte offset 4 and dbcv_unitmask at offset 12.
    /// </summary>
    public int dbcv_size = 0;
    public int dbcv_devicetype = 0;
    public int dbcv_reserved = 0;
    public int dbcv_unitmask = 0;
}

namespace NORSANEX
{
    public class DriveDetector
    {
        /// <summary>
        /// These are message and event codes from the Windows device broadcast API. Only broadcasts
        /// of volume type are acted on.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEQUERYREMOVE = 0x8001;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 0x0002;

        public DriveDetector()
        {
            this.status = 0;
        }
        
        public string currentDrive;
        /// <summary>
        /// Holds 1 after the last volume arrival, and 0 initially and after a removal.
        /// </summary>
        public int status;
        
        public bool WndProc(ref System.Windows.Forms.Message m)
        {
            int data;
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:
                    IntPtr tmpIntPtr = new IntPtr();
                    tmpIntPtr = m.WParam;
                    // WParam carries the event code, and LParam points to the broadcast buffer.
                    int wP = tmpIntPtr.ToInt32();
                    // WPARAM tells about the change
                    switch (wP)
                    {
                        case DBT_DEVICEARRIVAL:
                            // The device type is read at offset 4 before marshalling, so only
                            // volume broadcasts are decoded as DEV_BROADCAST_VOLUME.
                            data = Marshal.ReadInt32(m.LParam, 4);
                            if (data == DBT_DEVTYP_VOLUME)
                            {
                                DEV_BROADCAST_VOLUME vol = new DEV_BROADCAST_VOLUME();
                                vol = ((DEV_BROADCAST_VOLUME)(Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME))));
                                this.currentDrive = DriveMaskToLetter(vol.dbcv_unitmask);
                                this.status = 1;
                                return true;
                                // plugged in
                            }
                            return false;
                        case DBT_DEVICEQUERYREMOVE:
                            data = Marshal.ReadInt32(m.LParam, 4);
                            return false;
                        case DBT_DEVICEREMOVECOMPLETE:
                            data = Marshal.ReadInt32(m.LParam, 4);
                            if (data == DBT_DEVTYP_VOLUME)
                            {
                                DEV_BROADCAST_VOLUME vol = new DEV_BROADCAST_VOLUME();
                                vol = ((DEV_BROADCAST_VOLUME)(Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME))));
                                // On removal, currentDrive names the volume just removed; status 0
                                // is what distinguishes this from an arrival.
                                this.currentDrive = DriveMaskToLetter(vol.dbcv_unitmask);
                                this.status = 0;
                                return true;
                                // unplugged
                            }
                            return false;
                    }
                    // switch
                    break;
            }
            return false;
        }

        // mask to drive letter conversion routine. this assumes that only one drive letter at a time masks through
        private string DriveMaskToLetter(int mask)
        {
            // Counts the index of the highest set bit by halving. For example, mask 0x10 gives
            // test 8, then 4, 2, 1, 0, so cnt is 4 and the letter is E. If several bits are set,
            // the highest wins, and mask 0 or 1 gives A.
            int cnt = 0;
            int test = (mask / 2);
            string tmpString = null;
            string dName = null;
            tmpString = null;
            dName = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            while (test != 0)
            {
                test = (test / 2);
                cnt = (cnt + 1);
            }
            // Bits 26 and above have no letter and yield "?".
            if (cnt < dName.Length)
            {
                tmpString = dName.Substring(cnt, 1);
            }
            else
            {
                tmpString = "?";
            }
            return tmpString;
        }
    
    }
}
// DMessage.cs ends here
