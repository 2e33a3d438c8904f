/*
 * Disposes the window: when called with true it tears down components via destroyComponents and
 * then disposes the base form, while a call with false goes straight to the base.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DiskAid
{
    public partial class MainWindow
    {

        #region METHOD Dispose

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
        {
            if (e)
            {
                try
                {
                    destroyComponents();
                }
                finally
                {
                    // The finally block makes base disposal run even if destroyComponents throws,
                    // so the form's own resources are still released.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

    }
}
