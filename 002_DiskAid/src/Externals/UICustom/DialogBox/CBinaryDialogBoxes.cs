/*
 * Declares the dialog kinds, the button sets, and a result callback. The callback receives a
 * nullable int result and a checkbox value, which defaults to false when omitted.
 */
using NORSANEX;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Externals.UICustom.DialogBox
{
    public enum DialogKind
    {
        Error,
        Warning,
        Information,
        Question
    };

    public enum DialogButtonsKind
    {
        NoButton,
        OK,
        YesNo,
        YesNoCancel,
        OKCancel
    };

    public delegate void DialogResultDelegate(int? result, bool checkBoxValue = false);
}
