/*
 * Wraps a shortcut object created by a shared COM shell object so that a .lnk or .url file can be
 * opened, edited through string properties and written back. The shell object is built once from a
 * fixed CLSID and shared by all instances, and each instance asks it for one shortcut object. A
 * static count lets the finalizer release the shell object, and the constructor rebuilds it if it
 * has been released. Getters and setters all go through _GetFieldValue and _SetFieldValue, which
 * log failures through Obbevik instead of throwing.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using NORSANEX.Debugging;

namespace NORSANEX {
	/// <summary>
	/// Shell Utilities
	/// </summary>
	public class ShellShortcut {
		private static System.Type _WSHShellObject;
		private static dynamic _Shell;
		/// <summary>
		/// Incremented only by constructors that get past the null-path check; the finalizer
		/// decrements it and releases _Shell when it drops below one.
		/// </summary>
		private static uint _InstancesCount;

		static ShellShortcut() {
			_WSHShellObject = System.Type.GetTypeFromCLSID(new System.Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
			_Shell = Activator.CreateInstance(_WSHShellObject);
		}
		
		public ShellShortcut(string path, ShellShortcutType shortcutType = ShellShortcutType.Link) {
			if ( path == null ) {
				Obbevik.Error("path cannot be null...");
				return;
			}

			// The extension check is case-sensitive, so "A.LNK" of type Link becomes "A.LNK.lnk".
			if ( shortcutType == ShellShortcutType.Link && !Regex.Match(path, @"\.lnk$").Success ) {
				Obbevik.Warning("ShellShortcut of type 'Link' must have a path ending with '.lnk' (it has been added)");
				path += ".lnk";
			} else if ( shortcutType == ShellShortcutType.Url && !Regex.Match(path, @"\.url$").Success ) {
				Obbevik.Warning("ShellShortcut of type 'Link' must have a path ending with '.url' (it has been added)");
				path += ".url";
			}

			// A leading drive letter such as "C:" marks the path as absolute; otherwise it is
			// resolved against the current directory, so "links\a.lnk" is checked as the current
			// directory joined with "links\a.lnk".
			if ( Regex.Match(path, @"^[a-z]:", RegexOptions.IgnoreCase).Success ) {
				IsSaved = File.Exists(path);
			} else {
				IsSaved = File.Exists(System.IO.Path.Combine(Environment.CurrentDirectory, path));
			}


			// The finalizer sets _Shell to null when the count drops below one, so it is recreated
			// here for a new instance.
			if ( _Shell == null )
				_Shell = Activator.CreateInstance(_WSHShellObject);
			// The call is late-bound through dynamic; a null result leaves _ShellLink null, and
			// every getter, setter and Save then logs an error and does nothing.
			if ( (_ShellLink = _Shell.CreateShortcut(path)) == null )
				Obbevik.Error("_Shell could not create a shortcut...\nPath:"+path);

			++_InstancesCount;
		}

		~ShellShortcut() {
			if ( (--_InstancesCount) < 1 ) {
				Marshal.FinalReleaseComObject(_Shell);
				_Shell = null;
			}
		}

		
		/// <summary>
		/// True when the file existed at construction; cleared by each successful setter.
		/// </summary>
		public bool IsSaved { get; private set; }

		#region Private
		private dynamic _ShellLink;
		
		/// <summary>
		/// Numbered from 1, so a value of 0 reaches the default cases, which throw inside the try
		/// and are logged.
		/// </summary>
		private enum ShortcutField : int {
			Arguments = 1,
			Description,
			FullName,
			Hotkey,
			IconLocation,
			RelativePath,
			TargetPath,
			WindowStyle,
			WorkingDirectory
		}

		/// <summary>
		/// Reads one property by late binding. Any exception, including the ArgumentException from
		/// the default case, is caught by the same try, logged as a warning and returned as null.
		/// </summary>
		private string _GetFieldValue(ShortcutField field) {
			if ( _ShellLink == null ) {
				Obbevik.Error("Cannot get field '" + field + "'. _ShellLink is null...");
				return null;
			}

			string rtn;

			try {
				switch (field) {
				case ShortcutField.Arguments:
					rtn = _ShellLink.Arguments;
					break;
				case ShortcutField.Description:
					rtn = _ShellLink.Description;
					break;
				case ShortcutField.FullName:
					rtn = _ShellLink.FullName;
					break;
				case ShortcutField.Hotkey:
					rtn = _ShellLink.Hotkey;
					break;
				case ShortcutField.IconLocation:
					rtn = _ShellLink.IconLocation;
					break;
				case ShortcutField.RelativePath:
					rtn = _ShellLink.RelativePath;
					break;
				case ShortcutField.TargetPath:
					rtn = _ShellLink.TargetPath;
					break;
				case ShortcutField.WindowStyle:
					// Converted with ToString so that every field comes back as a string.
					rtn = _ShellLink.WindowStyle.ToString();
					break;
				case ShortcutField.WorkingDirectory:
					rtn = _ShellLink.WorkingDirectory;
					break;
				default:
					throw new ArgumentException("Unknown field: '" + field + "'");
				}
			} catch (Exception ex) {
				Obbevik.Warning("Getting '"+field+"' threw an exception.\nMessage: "+ex.Message);
				rtn = null;
			}

			return rtn;
		}

		/// <summary>
		/// IsSaved is cleared only after the assignment succeeds, so a failed set is logged and
		/// leaves the saved state unchanged.
		/// </summary>
		private void _SetFieldValue(ShortcutField field, string value) {
			if( (dynamic)_ShellLink == null ) {
				Obbevik.Error("Cannot set field '" + field + "'. _ShellLink is null...");
				return;
			}

			try {
				switch (field) {
				case ShortcutField.Arguments:
					_ShellLink.Arguments = value;
					break;
				case ShortcutField.Description:
					_ShellLink.Description = value;
					break;
				case ShortcutField.FullName:
					_ShellLink.FullName = value;
					break;
				case ShortcutField.Hotkey:
					_ShellLink.Hotkey = value;
					break;
				case ShortcutField.IconLocation:
					_ShellLink.IconLocation = value;
					break;
				case ShortcutField.RelativePath:
					_ShellLink.RelativePath = value;
					break;
				case ShortcutField.TargetPath:
					_ShellLink.TargetPath = value;
					break;
				case ShortcutField.WindowStyle:
					_ShellLink.WindowStyle = value;
					break;
				case ShortcutField.WorkingDirectory:
					_ShellLink.WorkingDirectory = value;
					break;
				default:
					throw new ArgumentException("Unknown field: '" + field + "'");
				}

				IsSaved = false;
			} catch (Exception ex) {
				Obbevik.Warning("Setting '"+field+"' threw an exception.\nMessage: "+ex.Message);
			}
		}
		#endregion Private
		

		/// <summary>
		/// Each property maps to one ShortcutField, so reads may return null on failure rather than
		/// throw.
		/// </summary>
		public string Arguments {
			get { return _GetFieldValue(ShortcutField.Arguments); }
			set { _SetFieldValue(ShortcutField.Arguments, value);  }
		}

		public string Description {
			get { return _GetFieldValue(ShortcutField.Description); }
			set { _SetFieldValue(ShortcutField.Description, value);  }
		}

		public string FullName {
			get { return _GetFieldValue(ShortcutField.FullName); }
			set { _SetFieldValue(ShortcutField.FullName, value);  }
		}

		public string Hotkey {
			get { return _GetFieldValue(ShortcutField.Hotkey); }
			set { _SetFieldValue(ShortcutField.Hotkey, value);  }
		}

		public string IconLocation {
			get { return _GetFieldValue(ShortcutField.IconLocation); }
			set { _SetFieldValue(ShortcutField.IconLocation, value);  }
		}

		public string RelativePath {
			get { return _GetFieldValue(ShortcutField.RelativePath); }
			set { _SetFieldValue(ShortcutField.RelativePath, value);  }
		}

		public string TargetPath {
			get { return _GetFieldValue(ShortcutField.TargetPath); }
			set { _SetFieldValue(ShortcutField.TargetPath, value);  }
		}

		public string WindowStyle {
			get { return _GetFieldValue(ShortcutField.WindowStyle); }
			set { _SetFieldValue(ShortcutField.WindowStyle, value);  }
		}

		public string WorkingDirectory {
			get { return _GetFieldValue(ShortcutField.WorkingDirectory); }
			set { _SetFieldValue(ShortcutField.WorkingDirectory, value);  }
		}

		/// <summary>
		/// Writes only when IsSaved is false, meaning the file did not exist at construction or a
		/// setter has since changed a field; a failing save is logged, not thrown.
		/// </summary>
		public void Save() {
			if (_ShellLink == null) {
				Obbevik.Error("Cannot save a 'null' sheel shotcut...");
				return;
			}

			if (IsSaved)
				return;

			try {
				_ShellLink.Save();
			} catch (Exception ex) {
				Obbevik.Error("Saving _ShellLink threw [" + ex.GetType().Name + "].\nMessage: "+ex.Message);
			}
		}
	}
}
