/*
 * Asks a remote registration service about this installation by building a GET URL from local
 * product, system and registration details, then reads the XML reply into read-only string
 * properties. The constructor does all the work. It first opens a TCP connection to the service
 * host on port 80 and returns early if that fails. It then loads the URL with an XmlReader and
 * swallows any exception, so a caller only ever sees properties that are either set or null. The
 * static helpers supply each query value and are public, so other code can read the same
 * normalized email, key and device serial.
 */
using DiskAid.Properties;
using System;
using System.Xml;

using System.Net.NetworkInformation;

using System.Net.Sockets;

using NORSANEX;
using NORSANEX.Helpers;
using NORSANEX.CSharp.Windows;

namespace DiskAid.Registration
{
	/// <summary>
	/// Queries the registration service once, in the constructor; every Response* property stays
	/// null when the host is unreachable, the request fails or the reply is not a privaza
	/// document.
	/// </summary>
	public class RegistrationService
	{
		/// <summary>
		/// Base address of the endpoint; _URL appends the query string with a leading '?', so this
		/// value must not already contain one.
		/// </summary>
		private static string _ServiceURL = "https://www.vendor.example/apps-scripts/product_checker_v2.php";
		private static string _ServiceURLVarAction	= "action";		// Service call action
		private static string _ServiceURLVarPID 	= "product_id";	// Product ID
		private static string _ServiceURLVarVersion = "version";	// Product version
		private static string _ServiceURLVarSys 	= "sys";				// Host system
		private static string _ServiceURLVarSysVersion = "sys_version"; // Host system version
		private static string _ServiceURLVarEmail 	= "email";			// Email
		private static string _ServiceURLVarKey 	= "key";				// Key
		private static string _ServiceURLVarDeviceSerial = "device_serial"; // Device serial
		
		/// <summary>
		/// Value of the action parameter; it cannot change the request once built, because the
		/// single request is sent from the constructor.
		/// </summary>
		private string _Action;

		/// <summary>
		/// Each Response* property takes the inner text of one reply element, assigned in
		/// declaration order, so after a partial reply the earlier ones hold values and the later
		/// ones stay null.
		/// </summary>
		public string													ReponseStatus										{ get; private set; }
		public string													ResponseMessage 								{ get; private set; }
		public string													ResponseRegistrationKey					{ get; private set; }
		public string													ResponseStorePageURL						{ get; private set; }
		public string													ResponseLatestVersionVersion		{ get; private set; }
		public string													ResponseLatestVersionDownloadPageURL	{ get; private set; }
		public string													ResponseLatestVersionWhatsNewPageURL	{ get; private set; }
		public string													ResponseAvailableVersionVersion		{ get; private set; }
		public string													ResponseAvailableVersionDownloadPageURL	{ get; private set; }
		/// <summary>
		/// The four message-screen properties are filled only when the reply has a message_screen
		/// element; otherwise they stay null even when everything else succeeded.
		/// </summary>
		public string													ResponseMessageScreenID							{ get; private set; }
		public string													ResponseMessageScreenTitle					{ get; private set; }
		public string													ResponseMessageScreenURL						{ get; private set; }
		public string													ResponseMessageScreenForce				{ get; private set; }

		/// <summary>
		/// The default action checks the registration; any other string is appended unescaped as
		/// the action value.
		/// </summary>
		public RegistrationService(string action = "check_registration")
		{
			_Action = action;
			
			// A quick TCP reachability test avoids waiting on the XML load when the host is down;
			// the host can still fail between this check and the request, which the catch below
			// absorbs.
			if (RegistrationService.IsPrivaZaConnectionAvailable() == false)
				return;
			
			try
			{
				var registrationInfo = new XmlDocument();
				// DOCTYPE declarations in the reply are skipped rather than processed, so their
				// presence does not make Load throw.
				var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore };
				// XmlReader.Create treats the string as a URI and fetches it, so this line
				// performs the HTTP request itself.
				using (var reader = XmlReader.Create(_URL(), readerSettings))
					registrationInfo.Load(reader);
				
				// Only a reply with a privaza element is read; the node lookups below assume
				// every listed element exists, and a missing one throws and leaves the rest unset.
				if (registrationInfo != null && registrationInfo.SelectSingleNode("//privaza") != null)
				{
					// Lookups starting with '//' take the first match anywhere in the document, so
					// element names must be unique in the reply for these to read the intended
					// node.
					ReponseStatus										= registrationInfo.SelectSingleNode("//status").InnerText;
					ResponseMessage										= registrationInfo.SelectSingleNode("//message").InnerText;
					ResponseRegistrationKey								= registrationInfo.SelectSingleNode("//registration_key").InnerText;
					ResponseStorePageURL								= registrationInfo.SelectSingleNode("//store_page_url").InnerText;
					// The version paths name their parent element, so latest_version and
					// available_version each read their own version child.
					ResponseLatestVersionVersion						= registrationInfo.SelectSingleNode("//latest_version/version").InnerText;
					ResponseLatestVersionDownloadPageURL				= registrationInfo.SelectSingleNode("//latest_version/download_page_url").InnerText;
					ResponseLatestVersionWhatsNewPageURL				= registrationInfo.SelectSingleNode("//latest_version/whats_new_page_url").InnerText;
					ResponseAvailableVersionVersion						= registrationInfo.SelectSingleNode("//available_version/version").InnerText;
					ResponseAvailableVersionDownloadPageURL				= registrationInfo.SelectSingleNode("//available_version/download_page_url").InnerText;
					if (registrationInfo.SelectSingleNode("//message_screen") != null)
					{
						ResponseMessageScreenID							= registrationInfo.SelectSingleNode("//message_screen/id").InnerText;
						ResponseMessageScreenTitle						= registrationInfo.SelectSingleNode("//message_screen/title").InnerText;
						ResponseMessageScreenURL						= registrationInfo.SelectSingleNode("//message_screen/url").InnerText;
						ResponseMessageScreenForce						= registrationInfo.SelectSingleNode("//message_screen/force").InnerText;
					}
				}
			}
			catch (Exception)
			{
			}
		}
		
		private string _URL()
		{
			string	URL;
			
			URL = _ServiceURL;
			URL += "?" + _ServiceURLVarAction	+ "=" + _Action;
			URL += "&" + _ServiceURLVarPID 		+ "=" + RegistrationService.ProductID();
			URL += "&" + _ServiceURLVarVersion 	+ "=" + Uri.EscapeDataString (RegistrationService.Version ());
			URL += "&" + _ServiceURLVarSys 		+ "=" + Uri.EscapeDataString (RegistrationService.System ());
			URL += "&" + _ServiceURLVarSysVersion 
													+ "=" + Uri.EscapeDataString (RegistrationService.SystemVersion ());
			URL += "&" + _ServiceURLVarEmail 	+ "=" + Uri.EscapeDataString (RegistrationService.Email ());
			URL += "&" + _ServiceURLVarKey 		+ "=" + Uri.EscapeDataString (RegistrationService.Key ());
			URL += "&" + _ServiceURLVarDeviceSerial + "=" + Uri.EscapeDataString (RegistrationService.DeviceSerial ());
			
			return URL;
		}
		
		// Class methods -------------------------------------------------------

		public static string	ProductID()
		{
			return "2";
		}

		public static string	Version()
		{
			return Application.ApplicationVersionString();
		}

		public static string	System()
		{
			return "win";
		}

		public static string	SystemVersion()
		{
			return SystemUtils.SystemVersion();
		}

		/// <summary>
		/// Lower-cased and trimmed, so stored emails that differ only in case or surrounding spaces
		/// give the same query value.
		/// </summary>
		public static string	Email()
		{
      return Settings.Default.regEmail.ToLowerInvariant().Trim();
		}

		/// <summary>
		/// Hyphens are removed and letters upper-cased before trimming, e.g. ' ab12-cd34 ' becomes
		/// 'AB12CD34'.
		/// </summary>
		public static string	Key()
		{
      return Settings.Default.regKey.Replace("-","").ToUpperInvariant().Trim();
		}

		/// <summary>
		/// Passes the raw stored email, not the normalized value from Email, as input to the
		/// computer ID.
		/// </summary>
		public static string	DeviceSerial()
		{
			return SystemUtils.ComputerID(Settings.Default.regEmail);
		}

		/// <summary>
		/// Reports whether a TCP connection to a well-known public web host on port 80 opens; the
		/// connection is closed at once and any exception counts as unavailable.
		/// </summary>
		public static bool	IsInternetConnectionAvailable()
		{
			try
			{
				TcpClient client = new TcpClient("www.google.com", 80);
				client.Close();
				return true;
			}
			catch (Exception) { }
			
			return false;
		}

		/// <summary>
		/// The same test against the registration service's own host; the constructor uses it as
		/// its gate.
		/// </summary>
		public static bool	IsPrivaZaConnectionAvailable()
		{
			try
			{
                            TcpClient client = new TcpClient("www.vendor.example", 80);
                            client.Close();
                            return true;
                        }
                        catch (Exception) { }
			
                        return false;
		}
	}
}
