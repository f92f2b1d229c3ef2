/*
 * Implements the ODBC setup entry points that the driver manager calls to add, configure or remove
 * a data source, in ANSI and wide forms. Each entry point flattens its double-null-terminated
 * attribute list into a semicolon-joined string and passes it to ReallyConfigDSN. ReallyConfigDSN
 * reads the current config mode, builds a DSNRegistryModel carrying the registry's
 * password-encryption flag, and takes the DSN name from the attributes. A non-zero window handle
 * sends the request to a setup dialog, while a zero handle sends it to a silent path that parses
 * key=value pairs and loads, updates, saves or removes registry settings directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;
using GaldeNo;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32.SafeHandles;
namespace GaldeNo
{
    /// <summary>
    /// Lets WinForms use a raw window handle from the driver manager as the owner of the setup
    /// dialog.
    /// </summary>
    class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
    public static class ConfigDSNExports
    {
        [DllImport("ODBCCP32.DLL")]
        private static extern bool SQLGetConfigMode(out ConfigModeType pwConfigMode);

        /// <summary>
        /// Holds the view created by the latest GUI request; it is replaced on each such request
        /// and disposed once its dialog closes.
        /// </summary>
        private static DSNSetupView DSNConfigView;

        [DllImport("ODBCCP32.DLL", EntryPoint="SQLGetPrivateProfileString", SetLastError = true)]
        private static extern int SQLGetPrivateProfileString(
            string lpszSection,
            string lpszEntry,
            string lpszDefault,
            [Out] char[] retBuffer,
            int cbRetBuffer,
            string lpszFileName
            );

        /// <summary>
        /// ANSI entry point: attrs points to single-byte strings, so getMultiStrings reads them one
        /// byte per character.
        /// </summary>
        private static bool ConfigDSN(IntPtr hwnd, DmRequestType request, [MarshalAs(UnmanagedType.LPStr)]string driver, IntPtr attrs)
        {
            string attributes = getMultiStrings(attrs, typeof(byte));
            return ReallyConfigDSN(hwnd, request, driver, attributes);
        }


        /// <summary>
        /// Wide entry point with the same flow as ConfigDSN, except that attrs holds UTF-16 strings
        /// read two bytes per character.
        /// </summary>
        private static bool ConfigDSNW(IntPtr hwnd, DmRequestType request, [MarshalAs(UnmanagedType.LPWStr)]string driver, IntPtr attrs)
        {
            string attributes = getMultiStrings(attrs, typeof(short));
            return ReallyConfigDSN(hwnd, request, driver, attributes);
        }
        /// <summary>
        /// Turns the mode reported by SQLGetConfigMode into the name the registry model uses; any
        /// mode other than user DSN, including an unrecognized value, becomes "SYS_DSN".
        /// </summary>
        private static string SQLGetConfigModeWrapper()
        {
            ConfigModeType pwConfigMode;
            SQLGetConfigMode(out pwConfigMode);
            string configMode = "";
            switch (pwConfigMode)
            {
                case ConfigModeType.ODBC_USER_DSN:
                    configMode = "USER_DSN";
                    break;
                case ConfigModeType.ODBC_SYSTEM_DSN:
                    configMode = "SYS_DSN";
                    break;
                default:
                    configMode = "SYS_DSN";
                    break;
            }
            return configMode;
        }
        /// <summary>
        /// Returns true only when the stored value starts with 1, t, T, y or Y, so "Yes" or "true"
        /// enable encryption; a missing key, missing value or empty string gives false.
        /// </summary>
        private static bool isEncryptPassword()
        {
            bool isEncrypt = false;
            string configValue = getDriverEncryptionSettings();
            if (string.IsNullOrEmpty(configValue))
            {
                return false;
            }
            else
            {
                char value = configValue[0];
                if (value == '1' || value == 't' || value == 'T' || value == 'y' || value == 'Y')
                {
                    isEncrypt = true;
                }
            }
            return isEncrypt;
        }
        private static string getDriverEncryptionSettings()
        { 
            String config= String.Empty;
            // Opened read-only under HKLM; a null result means the key is absent, and an empty
            // string is returned.
            RegistryKey registry = Registry.LocalMachine.OpenSubKey("Software\\Melnolia\\ODBC\\Driver", false);
            if (registry == null)
            {
                return config;
            }
            object value = registry.GetValue("EncryptPassword");
            
            if(value!=null)
            {
                config= value.ToString();
            }
            registry.Close();
            return config;
        }
        /* Given memory pointer of a multistring,
        marshal it to a string object.
         * */
        public static string getMultiStrings(IntPtr ptr, Type t)
        {
            // Each entry ends at its own terminator and the list ends at an empty entry, so
            // "DSN=a\0UID=b\0\0" becomes "DSN=a;UID=b;".
            StringBuilder sb = new StringBuilder();
            string atom;

            int length = 0;
            if (t == typeof(byte))
            {
                while (true)
                {
                    atom = Marshal.PtrToStringAnsi(new IntPtr(ptr.ToInt64() + length));
                    if (atom.Length == 0)
                    {
                        break;
                    }

                    sb.Append(atom);
                    sb.Append(';');
                    // The byte offset moves past the entry and its one-byte terminator, so the
                    // next read starts at the following entry.
                    length += (atom.Length + 1);
                }
            }
            else if (t == typeof(short))
            {
                while (true)
                {
                    atom = Marshal.PtrToStringUni(new IntPtr(ptr.ToInt64() + length));
                    if (atom.Length == 0)
                    {
                        break;
                    }

                    sb.Append(atom);
                    sb.Append(';');
                    // Offsets are in bytes, so the UTF-16 length plus its terminator is doubled:
                    // "DSN=a" (5 chars) advances 12 bytes.
                    length += (atom.Length + 1) * 2;
                }

            }
            else
            {
                // Only byte and short select a character width; any other type is rejected.
                throw new System.NotImplementedException("Do not support type: " + t.ToString());
            }

            return sb.ToString();
        }
        public static bool ReallyConfigDSN(IntPtr hwnd, DmRequestType request, string driver, string attributes)
        {
            string odbcIni = SQLGetConfigModeWrapper();

            
            string driverName = "";
            string dsnName = "";
            // The second argument is true when no window handle was given, meaning the request
            // runs without a dialog.
            DSNRegistryModel registryModel = new DSNRegistryModel(isEncryptPassword(), hwnd == IntPtr.Zero);

            // Appending ";" to the input gives the final pair a separator for the pattern to
            // match.
            Regex regDSN = new Regex(@"DSN=([^;]*)[;$]", RegexOptions.Multiline);
            Match mDSN = regDSN.Match(attributes + ";");
            if (mDSN.Success)
            {
                // The match includes "DSN=" and the separator, so splitting on '=' and ';' leaves
                // the name at index 1: "DSN=Sales;" gives ["DSN", "Sales", ""].
                string[] dsnStr = mDSN.Groups[0].Value.Split('=', ';');
                driverName = driver;
                dsnName = dsnStr[1];
            }
            else
            {
                // With no DSN attribute, the driver name falls back to a fixed default and the DSN
                // name is empty.
                driverName = "Melnolia";
                dsnName = "";
            }
            if (hwnd != IntPtr.Zero)
            {
                return ConfigWithGui(hwnd, request, driver, driverName, dsnName, attributes, registryModel, odbcIni);
            }
            return ConfigWoGui(request, attributes, dsnName, registryModel, odbcIni);

        }
        private static bool ConfigWithGui(IntPtr hwnd, DmRequestType request, string driver, string driverName, string dsnName, string attributes, DSNRegistryModel registryModel, string typeOfDSN)
        {
            // The presenter shares the view and the model, so values handled through the dialog go
            // through the same model that saves to the registry.
            DSNConfigView = new DSNSetupView(registryModel);
            DSNConfigPresenter presenter = new DSNConfigPresenter(DSNConfigView, registryModel);

            WindowWrapper iwin32Window = new WindowWrapper(hwnd);
            switch (request)
            {
                case DmRequestType.ODBC_ADD_DSN:
                case DmRequestType.ODBC_CONFIG_DSN:
                case DmRequestType.ODBC_ADD_SYS_DSN:
                case DmRequestType.ODBC_CONFIG_SYS_DSN:
                    // Init must run before Load, and ShowDialog blocks until the user closes the
                    // dialog; the method returns true whatever the dialog outcome, and request
                    // types not listed here do nothing.
                    presenter.Init(driverName, dsnName, typeOfDSN);
                    presenter.Load();
                    DSNConfigView.ShowDialog(iwin32Window);
                    DSNConfigView.Dispose();
                    break;
                case DmRequestType.ODBC_REMOVE_DSN:
                case DmRequestType.ODBC_REMOVE_SYS_DSN:
                    // Removal needs no dialog, and true is returned whatever RemoveDSNConfig
                    // reports.
                    registryModel.RemoveDSNConfig(typeOfDSN, dsnName);
                    break;
            }

            return true;
        }

        private static bool ConfigWoGui(DmRequestType request, string attributes, string dsnName, DSNRegistryModel registryModel, string typeOfDSN)
        {
            bool result = true;
            //parse att
            string[] pairs = attributes.Split(new char[] { ';' });
            // Pieces are trimmed and empty ones skipped, which drops the one left by the trailing
            // ';'. A key with no '=' maps to null, and a repeated key overwrites the earlier
            // value. A value that contains another '=' throws ArgumentException.
            IDictionary<string, object> attrDict = new Dictionary<string, object>();
            foreach (string pair in pairs)
            {
                string tmp = pair.Trim();
                if (!string.IsNullOrEmpty(tmp))
                {
                    string[] kv = tmp.Split(new char[] { '=' });
                    if (kv.Length == 1)
                    {
                        attrDict[kv[0]] = null;

                    }
                    else if (kv.Length == 2)
                    {
                        attrDict[kv[0]] = kv[1];
                    }
                    else
                    {
                        throw new System.ArgumentException(String.Format("Wrong connection string: {0}.", tmp));
                    }
                }

            }
            switch (request)
            {
                case DmRequestType.ODBC_ADD_DSN:
                case DmRequestType.ODBC_ADD_SYS_DSN:
                    addDSN(dsnName, registryModel, attrDict, typeOfDSN);
                    break;
                case DmRequestType.ODBC_CONFIG_DSN:
                case DmRequestType.ODBC_CONFIG_SYS_DSN:
                    updateDSN(dsnName, registryModel, attrDict, typeOfDSN);
                    break;
                case DmRequestType.ODBC_REMOVE_DSN:
                case DmRequestType.ODBC_REMOVE_SYS_DSN:
                    result = registryModel.RemoveDSNConfig(typeOfDSN, dsnName);
                    break;
                // Request types not handled here make the silent path return false.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        private static void updateDSN(string dsnName, DSNRegistryModel registryModel, IDictionary<string, object> attrDict, string typeOfDSN)
        {
            // Stored settings are loaded first, so the dictionary is applied on top of the
            // existing DSN rather than on a fresh model before saving.
            registryModel.LoadDSNConfig(typeOfDSN, dsnName);
            registryModel.UpdateDSNConfigFromDictionary(attrDict);
            registryModel.SaveDSNConfig(typeOfDSN, dsnName);
        }

        private static void addDSN(string dsnName, DSNRegistryModel registryModel, IDictionary<string, object> attrDict, string typeOfDSN)
        {
            // Unlike updateDSN, nothing is loaded, so the saved DSN is built only from the new
            // model's starting state plus attrDict.
            registryModel.UpdateDSNConfigFromDictionary(attrDict);
            registryModel.SaveDSNConfig(typeOfDSN, dsnName);
        }


    }
}
