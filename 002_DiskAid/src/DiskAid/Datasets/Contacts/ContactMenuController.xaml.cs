/*
 * Builds the contact menu from XAML and, on Windows XP, hides the item for copying to Windows
 * contacts while keeping its layout space.
 */
using System.Windows.Controls;
using DiskAid.Datasets.BaseClasses;
using NORSANEX;
using CSharpWindows = NORSANEX.CSharp.Windows;

namespace DiskAid.Datasets.Contacts {
    public partial class ContactMenuController {
		public ContactMenuController() {
			InitializeComponent();

		    if (CSharpWindows.Application.IsWinXP()) {
		        _MenuCopyToWindowsContacts.Visibility = System.Windows.Visibility.Hidden;
		    }   // if winxp
		}   // Constructor
	}   // ContactMenuController
}   // DiskAid.Datasets.Contacts
