// Stand-in for the native device toolkit that the SWIG wrappers of NORSANEXToolKitNET call through
// P/Invoke, and for the Apple device behind it. The toolkit and the device can't be had here: this
// managed class answers every entry point (NORSANEXToolKitPINVOKE.Generated.cs) with native objects
// kept in a handle table (Native/), and one stand-in device, attached when the environment variable
// NORSANEX_DEVICE_DIR names a folder, whose file system is that folder.
using System;
using System.Runtime.InteropServices;
using NORSANEX.Native;

namespace NORSANEX
{
  internal static partial class NORSANEXToolKitPINVOKE
  {
    /// <summary>
    /// The exception a native call raised, kept per thread until the wrapper that made the call
    /// retrieves and throws it.
    /// </summary>
    public class SWIGPendingException
    {
      [ThreadStatic]
      private static Exception _PendingException;

      public static bool Pending { get { return _PendingException != null; } }

      public static void Set(Exception e)
      {
        if (_PendingException == null)
          _PendingException = e;
      }

      public static Exception Retrieve()
      {
        Exception e = _PendingException;
        _PendingException = null;
        return e;
      }
    }

    public static void Observer_director_connect(HandleRef self, Observer.SwigDelegateObserver_0 retain, Observer.SwigDelegateObserver_1 release, Observer.SwigDelegateObserver_2 dispose, Observer.SwigDelegateObserver_3 handleNotification)
    {
      var observer = Runtime.Get<Native.Observer>(self);
      if (observer != null)
        observer.HandleNotification = handleNotification;
    }
  }
}
