/*
 * Interprets Windows device-change messages handed in by a window procedure and records which
 * volume letter was last added or removed. WndProc filters for volume arrival and removal-complete
 * events and decodes the unit bitmask through DriveMaskToLetter. The result is left in
 * currentDrive and status for the caller to read after a true return.
 */
using System;
using System.Runtime.InteropServices;

namespace PrivaZa
{
    public class PrivaZaDriveDetector
    {
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEQUERYREMOVE = 0x8001;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 2;

        public String currentDrive;
        public int status;

        public PrivaZaDriveDetector()
        {
            status = 0;
        }

        public bool WndProc(ref System.Windows.Forms.Message m)
        {
            int code;

            DEV_BROADCAST_VOLUME structure = null;
            DEV_BROADCAST_VOLUME volume = null;

            if (m.Msg == 0x219) //WM_DEVICECHANGE
            {
                // For WM_DEVICECHANGE the WParam carries the event code, and LParam points to a
                // broadcast header whose device type sits at byte offset 4, after the size field.
                code = (int)m.WParam;
                
                switch (code)
                {
                    case DBT_DEVICEARRIVAL:
                        code = Marshal.ReadInt32(m.LParam, 4);

                        if (code == DBT_DEVTYP_VOLUME)
                        {
                            structure = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));

                            // Both fields change only on a true return: status becomes 1 here and
                            // 0 after a completed removal.
                            this.currentDrive = DriveMaskToLetter(structure.dbcv_unitmask);
                            this.status = 1;

                            return true;
                        }
                        break;

                    case DBT_DEVICEQUERYREMOVE:
                        code = Marshal.ReadInt32(m.LParam, 4);
                        break;

                    case DBT_DEVICEREMOVECOMPLETE:
                        code = Marshal.ReadInt32(m.LParam, 4);

                        if (code == DBT_DEVTYP_VOLUME)
                        {
                            code = Marshal.ReadInt32(m.LParam, 4);
                            if (code == DBT_DEVTYP_VOLUME)
                            {
                                volume = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(m.LParam, typeof(DEV_BROADCAST_VOLUME));

                                this.currentDrive = DriveMaskToLetter(volume.dbcv_unitmask);
                                this.status = 0;

                                return true;
                            }
                        }
                        break;
                }
            }

            return false;
        }

        private string DriveMaskToLetter(int mask)
        {
            int i;
            int cnt;

            string letter = null;
            String mask_to_letter = null;

            mask_to_letter = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            i = 0;
            // Counts how many times the mask can be halved before reaching zero, which is the
            // index of its highest set bit. Mask 0x10 gives cnt 8, then 4, 2, 1, 0, with i ending
            // at 4, so the letter is E. With several bits set, only the highest letter is
            // reported.
            cnt = mask / 2;

            while (cnt != 0)
            {
                cnt = cnt / 2;
                i = i + 1;
            }
				 
            // Indexes of 26 or more map to a question mark.
            if (i < mask_to_letter.Length)
            {
                letter = mask_to_letter.Substring(i, 1);
            }
            else
            {
                letter = "?";
            }

            return letter;
        }
    }
}
