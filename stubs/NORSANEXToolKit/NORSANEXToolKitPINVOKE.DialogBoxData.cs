// Part of the stand-in for the native device toolkit (see NORSANEXToolKitPINVOKE.cs): the entry
// points of DialogBoxData (001_NORSANEX/src/DialogBoxData.cs), written like those of
// NORSANEXToolKitPINVOKE.Generated.cs. The stand-in posts a request when a backup's password is
// set, changed, removed or needed (Native/Backups.cs, Native/Notifications.cs).
using System;
using System.Runtime.InteropServices;
using NORSANEX.Native;

namespace NORSANEX
{
  internal static partial class NORSANEXToolKitPINVOKE
  {
    // DialogBoxData
    public static string DialogBoxData_NotificationInfoKeyDialogBoxData_get() { return "DialogBoxData.NotificationInfoKeyDialogBoxData"; }
    public static string DialogBoxData_NotificationUserInteraction_get() { return "DialogBoxData.NotificationUserInteraction"; }
    public static IntPtr DialogBoxData_SWIGUpcast(IntPtr a0) { return a0; }
    public static uint DialogBoxData_buttonTagAtIndex(HandleRef self, uint a0) { return Runtime.Call<uint>(self, "buttonTagAtIndex", a0); }
    public static string DialogBoxData_buttonTextAtIndex(HandleRef self, uint a0) { return Runtime.Call<string>(self, "buttonTextAtIndex", a0); }
    public static uint DialogBoxData_buttonsCount(HandleRef self) { return Runtime.Call<uint>(self, "buttonsCount"); }
    public static string DialogBoxData_checkBoxText(HandleRef self) { return Runtime.Call<string>(self, "checkBoxText"); }
    public static bool DialogBoxData_checkBoxValue__SWIG_0(HandleRef self) { return Runtime.Call<bool>(self, "checkBoxValue"); }
    public static void DialogBoxData_checkBoxValue__SWIG_1(HandleRef self, bool a0) { Runtime.CallVoid(self, "checkBoxValue", a0); }
    public static void DialogBoxData_clickedButton(HandleRef self, uint a0) { Runtime.CallVoid(self, "clickedButton", a0); }
    public static int DialogBoxData_kind(HandleRef self) { return Runtime.Call<int>(self, "kind"); }
    public static string DialogBoxData_messageText(HandleRef self) { return Runtime.Call<string>(self, "messageText"); }
    public static string DialogBoxData_promptTextSecondValue__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "promptTextSecondValue"); }
    public static void DialogBoxData_promptTextSecondValue__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "promptTextSecondValue", a0); }
    public static string DialogBoxData_promptTextThirdValue__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "promptTextThirdValue"); }
    public static void DialogBoxData_promptTextThirdValue__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "promptTextThirdValue", a0); }
    public static string DialogBoxData_promptTextValue__SWIG_0(HandleRef self) { return Runtime.Call<string>(self, "promptTextValue"); }
    public static void DialogBoxData_promptTextValue__SWIG_1(HandleRef self, string a0) { Runtime.CallVoid(self, "promptTextValue", a0); }
    public static int DialogBoxData_style(HandleRef self) { return Runtime.Call<int>(self, "style"); }
    public static string DialogBoxData_title(HandleRef self) { return Runtime.Call<string>(self, "title"); }
    public static void delete_DialogBoxData(HandleRef self) { Runtime.Free(self); }
  }
}
