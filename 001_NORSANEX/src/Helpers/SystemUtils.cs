/*
 * Reports the platform tag, names the running Windows version from Environment.OSVersion, reads
 * the product ID from the registry and builds a machine identifier. ComputerID concatenates
 * hardware and OS properties that SystemInfo reads through WMI. If nothing was read, it falls back
 * to the product ID and then to the salt, and it hashes the result with StringUtils.ToMD5.
 */
using System;
using Microsoft.Win32;
using System.Management;

namespace NORSANEX.Helpers
{
    public class SystemUtils
    {
        public static string System()
        {
            return "win";
        }

        public static string SystemVersion()
        {
            // you now have the operating system
            OperatingSystem os = Environment.OSVersion;
            // Kept when no case matches, e.g. major version 10, or major 5 with a minor above 2.
            String osVersion = "UNKNOWN";
            // you now compare it to various version numbers.
            switch(os.Platform)
            {
                // the Platform will tell you if you are on
                // 9X or Me or 95(same as 9X) or 98(same as 9X)
                case PlatformID.Win32Windows:
                    // The 9x family is told apart by minor version only.
                    switch(os.Version.Minor)
                {
                    case 0:// 95 version == 4.
                        osVersion = "Windows 95";
                        break;

                    case 10:// compare with string of 2222A based on original 98.
                        String s = os.Version.Revision.ToString();
                        if(s.Equals("2222A"))
                            osVersion = "Windows 98 Second Edition";
                        else
                            osVersion = "Windows 98";
                        break;

                    case 90:// the Me version is 9X with version 4 and minor 90.
                        osVersion = "Windows Me";
                        break;
                }
                    break;

                // and now for some of the NT family
                case PlatformID.Win32NT:
                    // NT versions are matched by major version, then by minor.
                    switch(os.Version.Major)
                {
                    case 3: osVersion = "Windows NT 3.51";
                        break;

                    case 4: osVersion = "Windows NT 4.0";
                        break;

                    case 5:
                        if(os.Version.Minor == 0)
                            osVersion = "Windows 2000";
                        else if(os.Version.Minor == 1)
                            osVersion = "Windows XP";
                        else if(os.Version.Minor == 2)
                            osVersion = "Windows Server 2003";
                        break;
                    case 6:
                        if(os.Version.Minor == 0)
                            osVersion = "Windows Vista";
                        else if(os.Version.Minor == 1)
                            osVersion = "Windows 7";
                        else if(os.Version.Minor == 2)
                            osVersion = "Windows 8";
                        else if(os.Version.Minor == 3)
                            osVersion = "Windows 8.1";
                        break;
                }

                    break;

            }
            return osVersion;
        }

        public static string WindowsProductID()
        {
            var stringPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion";

            // Returns "" when the key or its ProductId value is missing.
            var winRegKey = Registry.LocalMachine.OpenSubKey(stringPath);
            if(winRegKey != null && winRegKey.GetValue("ProductId") != null)
            {
                return ((winRegKey.GetValue("ProductId")).ToString());
            }
            return "";
        }

        public static string ComputerID(string salt)
        {
            // Fixed prefix; comparing against it later tells whether any lookup added text.
            var devicesha = "privazaRegistrationSystem";

            try
            {
                // The order of appends is part of the identifier: reordering or adding a property
                // changes the hash on every machine. Missing properties come back as "" and add
                // nothing.
                devicesha += SystemInfo("processor", "processorID");

                devicesha += SystemInfo("BaseBoard", "Product");
                devicesha += SystemInfo("BaseBoard", "Manufacturer");
                devicesha += SystemInfo("BaseBoard", "SerialNumber");

                devicesha += SystemInfo("DiskDrive", "Signature");

                devicesha += SystemInfo("VideoController", "Caption");

                devicesha += SystemInfo("PhysicalMedia", "SerialNumber");

                devicesha += SystemInfo("BIOS", "Version");
                devicesha += SystemInfo("OperatingSystem", "SerialNumber");

                // Equal to the prefix only when every WMI lookup was empty; the product ID is
                // tried then, and the salt is used only if that is empty too or if something in
                // the try threw.
                if(devicesha == "privazaRegistrationSystem")
                    devicesha += WindowsProductID();

                if(devicesha == "privazaRegistrationSystem")
                    devicesha += salt;
            }
            catch
            {
                devicesha += salt;
            }

            return StringUtils.ToMD5(devicesha);
        }

        public static string SystemInfo(string item, string property)
        {
            var value = "";

            try
            {
                // The class name is "win32_" plus item, e.g. ("BIOS", "Version") queries
                // win32_BIOS.
                var mc = new ManagementClass("win32_" + item);

                if(mc == null)
                    return "";

                var moc = mc.GetInstances();

                if(moc == null)
                    return "";

                // Takes the first instance whose property is non-null; no such instance, or any
                // error, leaves "".
                foreach(var mo in moc)
                {
                    var ph = mo.GetPropertyValue(property);
                    if(ph != null)
                    {
                        value = ph.ToString();
                        break;
                    }
                }
            }
            catch
            {
            }

            return value;
        }
    }
}
