/*
 * Builds an update-check URL and hands it, with the DiskAid icon, to a NetSparkle Sparkle instance
 * that runs quiet or user-requested checks. The query carries the product id, app version, OS tag
 * and version, registration email and key, and a device serial derived from the email. One lazily
 * created instance owns the Sparkle object, and the URL is built only once, in the private
 * constructor. Registration settings changed after the first GetInstance call are therefore not
 * sent until the process restarts.
 */
using System;
using System.Windows.Media.Imaging;
using NORSANEX;
using NORSANEX.CSharp.Windows;
using NORSANEX.Helpers;
using NetSparkle;
using DiskAid.Properties;

namespace DiskAid.Helpers
{
    class Updater
    {
        private static string _UpdateURL = "https://updates.example/apps-scripts/product_updater.php";
        private static string _UpdateURLVarPID = "product_id";
        private static string _UpdateURLVarVersion = "version";
        private static string _UpdateURLVarSys = "sys";
        private static string _UpdateURLVarSysVersion = "sys_version";
        private static string _UpdateURLVarEmail = "email";
        private static string _UpdateURLVarKey = "key";
        private static string _UpdateURLVarDeviceSerial = "device_serial";

		private static Updater _Instance = null;
		private Sparkle _Sparkle = null;

		/// <summary>
		/// The first call creates the single instance, and with it the Sparkle object and its fixed
		/// URL. Every later call returns that same object.
		/// </summary>
		public static Updater GetInstance() {
			if (_Instance == null) {
				_Instance = new Updater();
			}
			return _Instance;
		}

		private Updater () {
			_Sparkle = new Sparkle(_URL(), Externals.Helpers.Image.BitmapImageNamed("DiskAid").ToDrawingIcon());
		}

		private String _URL () {
			String URLString = _UpdateURL;

			// The product id is a fixed literal and goes in unescaped. Every other value goes
			// through EscapeDataString, so an email such as "a+b@x" is sent as "a%2Bb%40x" and
			// cannot split the query. A null email or key would make EscapeDataString throw inside
			// the constructor.
			URLString += "?" + _UpdateURLVarPID + "=" + ProductID();
			URLString += "&" + _UpdateURLVarVersion + "=" + Uri.EscapeDataString(Version());
			URLString += "&" + _UpdateURLVarSys + "=" + Uri.EscapeDataString(System());
			URLString += "&" + _UpdateURLVarSysVersion + "=" + Uri.EscapeDataString(SystemVersion());
			URLString += "&" + _UpdateURLVarEmail + "=" + Uri.EscapeDataString(Email());
			URLString += "&" + _UpdateURLVarKey + "=" + Uri.EscapeDataString(Key());
			URLString += "&" + _UpdateURLVarDeviceSerial + "=" + Uri.EscapeDataString(DeviceSerial());

			return URLString;
		}

		public void StartSparkle () {
			_Sparkle.CheckForUpdatesQuietly();
		}

		public void CheckForUpdateASync () {
			_Sparkle.CheckForUpdatesAtUserRequest();
		}

		public static String ProductID () {
			return "2";
		}

		public static String Version () {
			return Application.ApplicationVersionString();
		}

		public static String System () {
			return "win";
		}

		public static String SystemVersion () {
			return SystemUtils.SystemVersion();
		}

		public static String Email () {
			return Settings.Default.regEmail;
		}

		public static String Key () {
			return Settings.Default.regKey;
		}

		public static String DeviceSerial () {
			// The serial is computed from the registration email, so a different email yields a
			// different serial.
			return SystemUtils.ComputerID(Settings.Default.regEmail);
		}
	}
}
