/*
 * Reads, edits, writes and deletes ODBC data source definitions in the Windows registry, and can
 * test one by connecting through the ODBC driver manager. The constructor fills a working table of
 * DSNAttribute objects, keyed by setting name, with defaults. LoadDSNConfig overwrites that table
 * from a DSN's registry key, callers change it through the Set methods or
 * UpdateDSNConfigFromDictionary, and SaveDSNConfig writes it back. A second table of defaults is
 * only read by getConnectionString, which uses it to leave out settings still at their default.
 * Passwords may be stored protected with Windows DPAPI as hex text and are unprotected on load, so
 * between calls the table holds the plain password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

using Microsoft.Win32;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;

using System.Runtime.InteropServices;

namespace GaldeNo
{
    /// <summary>
    /// One instance holds one DSN at a time. The constructor flags decide whether saves protect the
    /// password, and whether PreserveExistingDSN may ask and Unprotect may show a message box
    /// instead of throwing.
    /// </summary>
    public class DSNRegistryModel
    {
        /// <summary>
        /// Each setting has a name constant and a default. The name is used as the registry value
        /// name, the table key and the connection string keyword. Defaults typed bool are saved as
        /// "1" or "0", and the others are saved as text.
        /// </summary>
        public const string DSNAttr = "DSN";
        public const string DSNAttrDefault = "";

        public const string DriverAttr = "Driver";
        /// <summary>
        /// Besides being the Driver default, this text is written as the data of each name under
        /// ODBC Data Sources and is always emitted in braces as Driver in connection strings,
        /// whatever value is stored.
        /// </summary>
        public const string DriverAttrDefault = "Melnolia";

        public const string DatabaseAttr = "Database";
        public const string DatabaseAttrDefault = "";

        public const string ServernameAttr = "Servername";
        public const string ServernameDefault = "";

        public const string PortAttr = "Port";
        /// <summary>
        /// Kept as text. Because getConnectionString drops values equal to their defaults,
        /// TestConnection adds Port back itself when it is missing.
        /// </summary>
        public const string PortAttrDefault = "5433";

        public const string UIDAttr = "UID";
        public const string UIDAttrDefault = "";

        public const string PWDAttr = "PWD";
        public const string PWDAttrDefault = "";
        /// <summary>
        /// On every save that writes a password, a PWD_ value with the same text as PWD is written
        /// beside it, protected or not.
        /// </summary>
        public const string PWDCOPYAttr = "PWD_";

        public const string PromptOnNoPasswordAttr = "PromptOnNoPassword";
        /// <summary>
        /// When true, a save writes neither PWD nor PWD_ and forces IsPasswordEncrypted to false.
        /// getConnectionString leaves PWD out when it is empty.
        /// </summary>
        public const bool PromptOnNoPasswordAttrDefault = false;

        /// <summary>
        /// A save never keeps the caller's value for this flag. It is recomputed from
        /// PromptOnNoPassword, whether a password is present, and the constructor flag. After a
        /// load, isDSNEncryptPwd reads it to decide whether to unprotect PWD.
        /// </summary>
        public const string IsPasswordEncryptedAttr = "IsPasswordEncrypted";
        public const bool IsPasswordEncryptedAttrDefault = false;

        /// <summary>
        /// Only the display form of the connection string can contain AutoCommit; the form used for
        /// connecting always drops it.
        /// </summary>
        public const string AutoCommitAttr = "Autocommit";
        public const bool AutoCommitDefault = true;

        public const string BackupServerNodeAttr = "BackupServerNode";
        public const string BackupServerNodeDefault = "";

        public const string ConnSettingsAttr = "ConnSettings";
        public const string ConnSettingsAttrDefault = "";

        public const string ConnectionLoadBalanceAttr = "ConnectionLoadBalance";
        public const bool ConnectionLoadBalanceDefault = false;

        public const string DirectBatchInsertAttr = "DirectBatchInsert";
        public const bool DirectBatchInsertDefault = false;

        public const string PreferredAddressFamilyAttr = "PreferredAddressFamily";
        public const string PreferredAddressFamilyDefault = "none";

        public const string DriverStringConversionAttr = "DriverStringConversions";
        public const string DriverStringConversionDefault = "OUTPUT";

        public const string LocaleAttr = "Locale";
        public const string LocaleDefault = "en_US@collation=binary";

        public const string ReadOnlyAttr = "ReadOnly";
        public const bool ReadOnlyDefault = false;

        public const string ResultBufferSizeAttr = "ResultBufferSize";
        public const string ResultBufferSizeDefault = "131072";

        public const string TransactionIsolationAttr = "TransactionIsolation";
        public const string TransactionIsolationDefault = "Server Default";

        public const string DescriptionAttr = "Description";
        public const string DescriptionDefault = "";

        public const string SessionLabelAttr = "Label";
        public const string SessionLabelDefault = "";

        public const string KerberosHostNameAttr = "KerberosHostname";
        public const string KerberosHostDefault = "";

        public const string KerberosServiceNameAttr = "KerberosServiceName";
        public const string KerberosServiceNameDefault = "melnolia";

        public const string SSLModeAttr = "SSLMode";
        public const string SSLModeAttrDefault = "prefer";

        public const string SSLCaFileAttr = "SSLCaFile";
        public const string SSLCaFileAttrDefault = "";

        public const string SSLKeyFileAttr = "SSLKeyFile";
        public const string SSLKeyFileAttrDefault = "";

        public const string SSLCertFileAttr = "SSLCertFile";
        public const string SSLCertFileAttrDefault = "";

        public const string OAuthAccessTokenAttr = "OAuthAccessToken";
        public const string OAuthAccessTokenAttrDefault = "";

        public const string OAuthRefreshTokenAttr = "OAuthRefreshToken";
        public const string OAuthRefreshTokenAttrDefault = "";

        public const string OAuthClientIdAttr = "OAuthClientId";
        public const string OAuthClientIdAttrDefault = "";

        public const string OAuthClientSecretAttr = "OAuthClientSecret";
        public const string OAuthClientSecretAttrDefault = "";

        public const string OAuthTokenUrlAttr = "OAuthTokenUrl";
        public const string OAuthTokenUrlAttrDefault = "";

        public const string OAuthDiscoveryUrlAttr = "OAuthDiscoveryUrl";
        public const string OAuthDiscoveryUrlAttrDefault = "";

        public const string OAuthScopeAttr = "OAuthScope";
        public const string OAuthScopeAttrDefault = "";

        public const string ColumnAsCharAttr = "ColumnsAsChar";
        public const bool ColumnAsCharAttrDefault = false;

        public const string ThreePartNamingAttr = "ThreePartNaming";
        public const bool ThreePartNamingAttrDefault = true;

        public const string ConvertSquareBracketIdentifiersAttr = "ConvertSquareBracketIdentifiers";
        public const bool ConvertSquareBracketIdentifiersAttrDefault = false;

        public const string EnforceBatchInsertNullConstraintsAttr = "EnforceBatchInsertNullConstraints";
        public const bool EnforceBatchInsertNullConstraintsAttrDefault = false;

        public const string LogLevelAttr = "LogLevel";
        /// <summary>
        /// LogLevel and LogPath of a system DSN are read from and written to the driver key rather
        /// than the DSN key. A user DSN reads them from its own key but never saves them, and
        /// neither setting ever reaches a connection string.
        /// </summary>
        public const string LogLevelDefault = "0";

        public const string LogPathAttr = "LogPath";
        public const string LogPathDefault = "";

        public const string WindowsAuthenticationAttr = "WindowsAuthentication";
        /// <summary>
        /// When true, UID stops being required, and UID, PWD and PromptOnNoPassword are dropped
        /// from connection strings. The setting itself is never emitted.
        /// </summary>
        public const bool WindowsAuthenticationDefault = false;

        /// <summary>
        /// Set by TestConnection on failure and returned by getConnectionErrorMessage. A successful
        /// test leaves the previous text in place.
        /// </summary>
        private string errorMessage;

        /// <summary>
        /// On load the main name is tried first, then these alternate names in order. The first
        /// alternate with a non-blank value becomes the attribute's CurrentAlias, and
        /// SaveDSNToRegistry then writes under that name instead.
        /// </summary>
        private IList<string> SessionLabelAlias = new List<string> { "SessionLabel" };
        private IList<string> ResultBufferSizeAlias = new List<string> { "MaxMemoryCache" };
        private IList<string> UserNameAlias = new List<string> { "User", "Username" };
        private IList<string> PWDAlias = new List<string> { "Password" };
        private IList<string> ServenameAlias = new List<string> { "Host", "Server" };


        /// <summary>
        /// The working table that every load, edit and save goes through. DSNAttributeDictionary
        /// hands out Clone() copies of its entries in a fresh dictionary.
        /// </summary>
        private IDictionary<string, DSNAttribute> DSNAttributeTable = null;
        /// <summary>
        /// Built exactly like the working table but never loaded or edited. getConnectionString
        /// compares against its values.
        /// </summary>
        private IDictionary<string, DSNAttribute> DSNAttributeDefaultTable = null;

        /// <summary>
        /// Used only to build message text. A typeOfDSN other than these two keys throws
        /// KeyNotFoundException wherever a message is built from it.
        /// </summary>
        private Dictionary<string, string> DSNTypeDisplayName = new Dictionary<string, string> { { USER_DSN, "User" }, { SYS_DSN, "System" } };
        public const string USER_DSN = "USER_DSN";
        public const string SYS_DSN = "SYS_DSN";

        private const string ODBCRegistryPath = @"\Software\ODBC\ODBC.INI\";
        private const string UserRoot = "HKEY_CURRENT_USER";
        private const string LocalMachineRoot = "HKEY_LOCAL_MACHINE";
        /// <summary>
        /// Each DSN is a subkey named after it under this path, in HKEY_LOCAL_MACHINE for system
        /// DSNs and HKEY_CURRENT_USER for user DSNs. The ODBC Data Sources key lists each DSN name
        /// as a value whose data is the driver name.
        /// </summary>
        private const string ODBCINISubkey = @"Software\ODBC\ODBC.INI";
        private const string ODBCDataSourcePath = @"Software\ODBC\ODBC.INI\ODBC Data Sources";
        /// <summary>
        /// Opened in the same hive as the DSN. For system DSNs it holds the logging settings.
        /// </summary>
        public const string MelnoliaODBCDriverPath = @"Software\Melnolia\ODBC\Driver";
        public const string DriverEncryptedSetting = "EncryptPassword";
        private const int CONNECTION_TIME_OUT = 5000;
        /// <summary>
        /// Set once by the constructor and never changed.
        /// </summary>
        private bool m_bNoGUI;
        private bool m_shouldEncryptPassword;

        //
        // SQL Connect
        //
        IntPtr SQL_NULL_HANDLE = IntPtr.Zero;
        /// <summary>
        /// Standard ODBC handle types, the ODBC 3 version attribute, and the completion mode passed
        /// to SQLDriverConnect.
        /// </summary>
        const Int16 SQL_HANDLE_ENV = 1;
        const Int16 SQL_HANDLE_DBC = 2;
        const int SQL_OV_ODBC3 = 3;
        const int SQL_ATTR_ODBC_VERSION = 200;
        const int SQL_NTS = -3;
        const UInt16 SQL_DRIVER_COMPLETE = 1;
        /// <summary>
        /// Used both as the capacity of the returned connection string buffer and as the capacity
        /// of each diagnostic message buffer.
        /// </summary>
        public const Int16 MAX_CONN_STR_LEN = 1024;

        /// <summary>
        /// Each import returns the ODBC SQLRETURN code, which SQLSucceeded turns into a bool. With
        /// no CharSet given, strings are marshalled as ANSI.
        /// </summary>
        [DllImport("ODBC32.dll")]
        private static extern short SQLAllocHandle(short HandleType,
            IntPtr InputHandle, ref IntPtr OutputHandle);

        [DllImport("ODBC32.dll")]
        private static extern short SQLSetEnvAttr(IntPtr EnvironmentHandle,
                int Attribute, IntPtr Value, int StringLength);

        [DllImport("ODBC32.dll")]
        public static extern short SQLDriverConnect(IntPtr hdbc,
            IntPtr hwnd, string szConnStrIn, Int16 cbConnStrIn,
            StringBuilder szConnStrOut, Int16 cbConnStrOutMax,
            out Int16 pcbConnStrOut, UInt16 fDriverCompletion);

        [DllImport("ODBC32.dll")]
        public static extern short SQLDisconnect(IntPtr Handle);

        [DllImport("ODBC32.dll")]
        public static extern short SQLFreeHandle(short HandleType,
                IntPtr Handle);

        /// <summary>
        /// Unicode variant; the handle is passed as a 64-bit integer taken from the IntPtr.
        /// </summary>
        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        private static extern Int16 SQLGetDiagRec(Int16 handleType,
                Int64 statementHandle, Int16 record, StringBuilder sqlState,
                out Int32 nativeError, StringBuilder errorMsg,
                Int16 errorMsgMax, out Int16 errorMsgLength);
        //
        //
        //
        public DSNRegistryModel(bool isEncryptPassword = false, bool bNoGUI = false)
        {
            m_shouldEncryptPassword = isEncryptPassword;
            m_bNoGUI = bNoGUI;

            // Both tables are built by separate calls, so each holds its own DSNAttribute objects,
            // and changing a value in the working table leaves the defaults alone. The alias lists
            // are shared between them.
            InitializeDSNAttributeDefaultTable(ref DSNAttributeTable);
            InitializeDSNAttributeDefaultTable(ref DSNAttributeDefaultTable);
        }

        /* This func has to be on both side
         * for loading from string
         */
        private void InitializeDSNAttributeDefaultTable(ref IDictionary<string, DSNAttribute> table)
        {
            // The table is replaced, not cleared, so this method can be called again to start
            // over. Settings with a list of alternate names are Servername, UID, PWD,
            // ResultBufferSize and Label.
            table = new Dictionary<string, DSNAttribute>();

            table.Add(DSNAttr, new DSNAttribute(DSNAttr, LocalizationResources.DSNName_Description, DSNAttrDefault, true));

            table.Add(DriverAttr, new DSNAttribute(DriverAttr, LocalizationResources.Driver_Description, DriverAttrDefault));

            table.Add(DatabaseAttr, new DSNAttribute(DatabaseAttr, LocalizationResources.Database_Description, DatabaseAttrDefault, true));

            //
            // Servername alias
            //
            table.Add(ServernameAttr, new DSNAttribute(ServernameAttr, LocalizationResources.ServerName_Description, ServernameDefault, true, false, ServenameAlias));

            table.Add(PortAttr, new DSNAttribute(PortAttr, LocalizationResources.Port_Description, PortAttrDefault, false, true));

            // Username alias
            table.Add(UIDAttr, new DSNAttribute(UIDAttr, LocalizationResources.UID_Description, UIDAttrDefault, true, false, UserNameAlias));

            // PWD alias
            table.Add(PWDAttr, new DSNAttribute(PWDAttr, LocalizationResources.PWD_Description, PWDAttrDefault, false, false, PWDAlias));

            table.Add(PromptOnNoPasswordAttr, new DSNAttribute(PromptOnNoPasswordAttr, LocalizationResources.PromptOnNoPassword_Description, PromptOnNoPasswordAttrDefault));

            table.Add(IsPasswordEncryptedAttr, new DSNAttribute(IsPasswordEncryptedAttr, LocalizationResources.PasswordIsEncrypted_Description, IsPasswordEncryptedAttrDefault));

            table.Add(WindowsAuthenticationAttr, new DSNAttribute(WindowsAuthenticationAttr, LocalizationResources.WindowsAuthentication_Description, WindowsAuthenticationDefault));

            table.Add(AutoCommitAttr, new DSNAttribute(AutoCommitAttr, LocalizationResources.AutoCommit_Description, AutoCommitDefault));

            table.Add(BackupServerNodeAttr, new DSNAttribute(BackupServerNodeAttr, LocalizationResources.BackupServerNode_Description, BackupServerNodeDefault));

            table.Add(ConnectionLoadBalanceAttr, new DSNAttribute(ConnectionLoadBalanceAttr, LocalizationResources.ConnectionLoadBalance_Description, ConnectionLoadBalanceDefault));

            table.Add(PreferredAddressFamilyAttr, new DSNAttribute(PreferredAddressFamilyAttr, LocalizationResources.PreferredAddressFamily_Description, PreferredAddressFamilyDefault));

            table.Add(ConnSettingsAttr, new DSNAttribute(ConnSettingsAttr, LocalizationResources.ConnSettings_Description, ConnSettingsAttrDefault));

            table.Add(DirectBatchInsertAttr, new DSNAttribute(DirectBatchInsertAttr, LocalizationResources.DirectBatchInsert_Description, DirectBatchInsertDefault));

            table.Add(DriverStringConversionAttr, new DSNAttribute(DriverStringConversionAttr, LocalizationResources.DriverStringConversions_Description, DriverStringConversionDefault));

            table.Add(LocaleAttr, new DSNAttribute(LocaleAttr, LocalizationResources.Locale_Description, LocaleDefault));

            table.Add(ReadOnlyAttr, new DSNAttribute(ReadOnlyAttr, LocalizationResources.ReadOnly_Description, ReadOnlyDefault));

            //
            // MaxMemoryCache alias
            //
            table.Add(ResultBufferSizeAttr, new DSNAttribute(ResultBufferSizeAttr, LocalizationResources.ResultBufferSize_Description, ResultBufferSizeDefault, false, true, ResultBufferSizeAlias));

            table.Add(TransactionIsolationAttr, new DSNAttribute(TransactionIsolationAttr, LocalizationResources.TransactionIsolation_Description, TransactionIsolationDefault));

            table.Add(DescriptionAttr, new DSNAttribute(DescriptionAttr, LocalizationResources.Description_Description, DescriptionDefault));

            table.Add(SessionLabelAttr, new DSNAttribute(SessionLabelAttr, LocalizationResources.SessionLabel_Description, SessionLabelDefault, false, false, SessionLabelAlias));

            table.Add(KerberosHostNameAttr, new DSNAttribute(KerberosHostNameAttr, LocalizationResources.KerberosHostName_Description, KerberosHostDefault));

            table.Add(KerberosServiceNameAttr, new DSNAttribute(KerberosServiceNameAttr, LocalizationResources.KerberosServiceName_Description, KerberosServiceNameDefault));

            table.Add(SSLModeAttr, new DSNAttribute(SSLModeAttr, LocalizationResources.SSLMode_Description, SSLModeAttrDefault));

            table.Add(SSLCaFileAttr, new DSNAttribute(SSLCaFileAttr, LocalizationResources.SSLCaFile_Description, SSLCaFileAttrDefault));

            table.Add(SSLCertFileAttr, new DSNAttribute(SSLCertFileAttr, LocalizationResources.SSLCertFile_Description, SSLCertFileAttrDefault));
            
            table.Add(SSLKeyFileAttr, new DSNAttribute(SSLKeyFileAttr, LocalizationResources.SSLKeyFile_Description, SSLKeyFileAttrDefault));

            table.Add(OAuthAccessTokenAttr, new DSNAttribute(OAuthAccessTokenAttr, LocalizationResources.OAuthAccessToken_Description,
                OAuthAccessTokenAttrDefault));

            table.Add(OAuthRefreshTokenAttr, new DSNAttribute(OAuthRefreshTokenAttr, LocalizationResources.OAuthRefreshToken_Description,
                OAuthRefreshTokenAttrDefault));

            table.Add(OAuthClientIdAttr, new DSNAttribute(OAuthClientIdAttr, LocalizationResources.OAuthClientId_Description,
                OAuthClientIdAttrDefault));

            table.Add(OAuthClientSecretAttr, new DSNAttribute(OAuthClientSecretAttr, LocalizationResources.OAuthClientSecret_Description,
                OAuthClientSecretAttrDefault));

            table.Add(OAuthTokenUrlAttr, new DSNAttribute(OAuthTokenUrlAttr, LocalizationResources.OAuthTokenUrl_Description,
                OAuthTokenUrlAttrDefault));

            table.Add(OAuthDiscoveryUrlAttr, new DSNAttribute(OAuthDiscoveryUrlAttr, LocalizationResources.OAuthDiscoveryUrl_Description,
                OAuthDiscoveryUrlAttrDefault));

            table.Add(OAuthScopeAttr, new DSNAttribute(OAuthScopeAttr, LocalizationResources.OAuthScope_Description,
                OAuthScopeAttrDefault));

            table.Add(ColumnAsCharAttr, new DSNAttribute(ColumnAsCharAttr, LocalizationResources.ColumnAsChar_Description, ColumnAsCharAttrDefault));

            table.Add(ThreePartNamingAttr, new DSNAttribute(ThreePartNamingAttr, LocalizationResources.ThreePartNaming_Description, ThreePartNamingAttrDefault));

            table.Add(ConvertSquareBracketIdentifiersAttr, new DSNAttribute(ConvertSquareBracketIdentifiersAttr, LocalizationResources.ConvertSquareBracketIdentifiers_Description, ConvertSquareBracketIdentifiersAttrDefault));

            table.Add(EnforceBatchInsertNullConstraintsAttr, new DSNAttribute(EnforceBatchInsertNullConstraintsAttr, LocalizationResources.EnforceBatchInsertNullConstraints_Description, EnforceBatchInsertNullConstraintsAttrDefault));

            table.Add(LogLevelAttr, new DSNAttribute(LogLevelAttr, LocalizationResources.LogLevel_Description, LogLevelDefault));

            table.Add(LogPathAttr, new DSNAttribute(LogPathAttr, LocalizationResources.LogPath_Description, LogPathDefault));
        }

        /// <summary>
        /// Lookup order is the primary key, then each alias in list order, then the attribute's
        /// current value. Whitespace-only values count as absent. When an alias supplies the value,
        /// it is recorded as CurrentAlias on the loaded attribute, which then replaces the table's
        /// entry, so a save writes the value under that alias again.
        /// </summary>
        private object _HandleAliasOnLoad(RegistryKey registryPath, string DefaultKey, DSNAttribute dsnAttr)
        {
            // The loop leaves res holding the last alias's lookup, which is why the check below
            // tests res again before falling back.
            var alias = dsnAttr.AllAlias;
            object res = null;

            //
            // check default key
            //
            res = registryPath.GetValue(DefaultKey);
            // A blank main value does not end the search, so a non-blank alias wins over it. For
            // example, with Servername " " and Host "db1", the result is "db1" and CurrentAlias
            // becomes "Host".
            if (res != null && !(string.IsNullOrEmpty(res.ToString().Trim())))
            {
                return res;
            }

            //
            // check each alias
            //
            foreach (var a in alias)
            {
                res = registryPath.GetValue(a);
                if (res != null && !(string.IsNullOrEmpty(res.ToString().Trim())))
                {
                    dsnAttr.CurrentAlias = a;
                    return res;
                }
            }

            //
            // check default value
            //
            if (res == null || string.IsNullOrEmpty(res.ToString().Trim()))
            {
                // The fallback is the attribute's value at this moment. For a fresh model that is
                // the default, but after an earlier load it is the previously loaded DSN's value.
                res = dsnAttr.value;
            }
            return res;
        }

        /// <summary>
        /// CurrentAlias must be non-null, since its Length decides between the alias and the main
        /// name. SetValue chooses the registry value kind from the .NET type, which is why bools
        /// are first turned into the strings "1" and "0".
        /// </summary>
        private void SaveDSNToRegistry(RegistryKey registryPath, string key, DSNAttribute attr)
        {
            object cValue = attr.value;
            if (cValue != null && cValue.GetType() == typeof(bool))
            {
                cValue = ((bool)attr.value) ? "1" : "0";
            }

            //
            // use the alias
            //
            if (attr.CurrentAlias.Length > 0)
            {
                registryPath.SetValue(attr.CurrentAlias, cValue);
                return;
            }

            registryPath.SetValue(key, cValue);
        }

        #region Write/Read Windows Registry and with Encryption
        /// <summary>
        /// CreateSubKey opens the key for writing, creating it if absent. On any exception a
        /// message box is shown, even in no-GUI mode, and null is returned. An unknown typeOfDSN
        /// also returns null, without a message.
        /// </summary>
        private RegistryKey _ODBCConfigKeyWritable(string typeOfDSN, string infix)
        {
            try
            {
                switch (typeOfDSN)
                {
                    case SYS_DSN:
                        return Registry.LocalMachine.CreateSubKey(infix);

                    case USER_DSN:
                        return Registry.CurrentUser.CreateSubKey(infix);
                }
            }
            catch (SecurityException)
            {
                MessageBox.Show("Access to " + DSNTypeDisplayName[typeOfDSN] + " DSN " + infix + " denied");
            }
            catch (Exception e)
            {
                MessageBox.Show("Error reading " + DSNTypeDisplayName[typeOfDSN] + " DSN " + infix + ": " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Opens an existing key read-only, so that a user who may not write to the machine
        /// registry can still load a system DSN; an absent key is created as above.
        /// </summary>
        private RegistryKey _ODBCConfigKeyForLoad(string typeOfDSN, string infix)
        {
            // Any type other than SYS_DSN reads the current user's hive here, while the writable
            // fallback returns null for unknown types.
            RegistryKey hive = typeOfDSN.Equals(SYS_DSN) ? Registry.LocalMachine : Registry.CurrentUser;
            return hive.OpenSubKey(infix) ?? _ODBCConfigKeyWritable(typeOfDSN, infix);
        }

        /// <summary>
        /// Only checks that the subkey exists under ODBC.INI; its values and the ODBC Data Sources
        /// list are not looked at. Errors are reported in a message box and give false.
        /// </summary>
        private bool DSNExists(string typeOfDSN, string infix)
        {
            bool DSNfound = false;
            string regKey = ODBCINISubkey + @"\" + infix;

            try
            {
                RegistryKey key;
                switch (typeOfDSN)
                {
                    case SYS_DSN:
                        key =  Registry.LocalMachine.OpenSubKey(regKey);
                        if (key != null)
                        {
                            DSNfound = true;
                            key.Close();
                        }
                        break;

                    case USER_DSN:
                        key = Registry.CurrentUser.OpenSubKey(regKey);
                        if (key != null)
                        {
                            DSNfound = true;
                            key.Close();
                        }
                        break;
                }
            }
            catch (SecurityException)
            {
                MessageBox.Show("Access to " + DSNTypeDisplayName[typeOfDSN] + " DSN " + infix + " denied");
            }
            catch (Exception e)
            {
                MessageBox.Show("Error reading " + DSNTypeDisplayName[typeOfDSN] + " DSN " + infix + ": " + e.Message);
            }

            return DSNfound;
        }

        /** Give a user a chance to preserve an existing DSN under the same name.
         * Return true to skip writing or deleting.
         */
        private bool PreserveExistingDSN(string typeOfDSN, string newDSN)
        {
            // In no-GUI mode the user is never asked, so an existing DSN of that name is always
            // overwritten.
            if (!m_bNoGUI && DSNExists(typeOfDSN, newDSN))
            {
                DialogResult Res = MessageBox.Show("A " + DSNTypeDisplayName[typeOfDSN] + " DSN named " + newDSN + " already exists.\n\nDo you want to replace it?",
                    "DSN already exists", MessageBoxButtons.YesNo);
                if (Res == DialogResult.No)
                {
                    return true;
                }
            }
            return false;
        }//PreserveExistingDSN

        /// <summary>
        /// Requires the WindowsAuthentication value to be a bool, otherwise the cast throws. It
        /// changes the live table entry, so the UID requirement follows the current setting.
        /// </summary>
        private void CheckWindowsAuthentication()
        {
            bool useWinAuth = (bool)DSNAttributeTable[WindowsAuthenticationAttr].value;
            DSNAttributeTable[UIDAttr].IsRequired = !useWinAuth;
        }

        /// <summary>
        /// Produces a string of the same length, for example 5 gives "*****" and 0 gives "". The
        /// real length therefore shows in the display string.
        /// </summary>
        private string GeneratePasswordAsterisk(int len)
        {
            StringBuilder s = new StringBuilder();

            for (int i = 0; i < len; i++)
            {
                s.Append("*");
            }

            return s.ToString();
        }

        /// <summary>
        /// Names not present are ignored by Remove.
        /// </summary>
        private void RemoveDSNAttributeFromDict(IDictionary<string, DSNAttribute> dsnDictionary, IList<string> DSNAttributeList)
        {
            foreach(var attrName in DSNAttributeList)
            {
                dsnDictionary.Remove(attrName);
            }
        }

        /// <summary>
        /// A new dictionary is built on each call, so callers can add to or remove from it without
        /// touching the table's key set.
        /// </summary>
        public IDictionary<string, DSNAttribute> DSNAttributeDictionary()
        {
            IDictionary<string, DSNAttribute> dict = new Dictionary<string, DSNAttribute>();

            foreach (var attr in DSNAttributeTable)
            {
                dict.Add(attr.Key, attr.Value.Clone());
            }

            return dict;
        }

        public IDictionary<string, DSNAttribute> LoadDSNConfig(string typeOfDSN, string dsnName)
        {
            // The loop below reads each value with the table's current value as fallback. If the
            // DSN key has no "DSN" value, the name set here survives the load.
            SetDSNAttributeValue(DSNAttr, dsnName);

            // Iterates copies, then puts each loaded copy back into the table. The DSN key is
            // opened and closed once per attribute.
            foreach (var keyPair in DSNAttributeDictionary())
            {
                DSNAttribute attr = keyPair.Value;
                // A name that does not exist is created, so loading it leaves an empty DSN key
                // behind.
                RegistryKey registryPath = _ODBCConfigKeyForLoad(typeOfDSN, ODBCINISubkey + @"\" + dsnName);
                object value = null;

                // For a user DSN, LogLevel and LogPath skip this branch and are read from the DSN
                // key like any other plain setting.
                if ((typeOfDSN.Equals(SYS_DSN) && keyPair.Key.Equals(LogLevelAttr))
                    || (typeOfDSN.Equals(SYS_DSN) && keyPair.Key.Equals(LogPathAttr))) {
                    //
                    // logging settings of a system DSN live under the driver key
                    //
                    RegistryKey driverPath = _ODBCConfigKeyForLoad(typeOfDSN, MelnoliaODBCDriverPath);
                    value = _HandleAliasOnLoad(driverPath, keyPair.Key, attr);
                    driverPath.Close();

                } else if (attr.AllAlias.Count > 0) {
                    //
                    // check every alias, also default key
                    //
                    value = _HandleAliasOnLoad(registryPath, keyPair.Key, attr);

                } else {
                    // Settings without aliases fall back to the table's current value when the
                    // registry has none.
                    value = registryPath.GetValue(keyPair.Key, keyPair.Value.value);
                }

                // Registry text is turned back into the attribute's own type by the same
                // StringToObjectConversion that UpdateDSNConfigFromDictionary uses.
                if (value != null)
                {
                    value = attr.StringToObjectConversion(value.ToString());
                    attr.value = value;
                }

                if (value == null)
                {
                    // Reached only when neither the registry nor the fallback supplied a value;
                    // the parameter name carries the attribute's name.
                    throw new System.ArgumentException("value can be null", "At" + attr.name);
                }

                // The loaded copy, including any CurrentAlias set during lookup, replaces the
                // table entry. A later save therefore writes back under the same alias.
                DSNAttributeTable[attr.name] = attr;
                registryPath.Close();
            }

            // Decryption runs after every setting is loaded, since it needs both the flag and PWD.
            // The DPAPI scope is chosen by DSN type exactly as Protect chose it on save, so a user
            // DSN's password only unprotects for the same Windows user.
            if (isDSNEncryptPwd())
            {
                bool isUser = typeOfDSN.Equals(USER_DSN);
                string pass = (string)DSNAttributeTable[PWDAttr].value;
                string unprotectedPass = Unprotect(pass, isUser);
                SetDSNAttributeValue(PWDAttr, unprotectedPass);
            }
            return DSNAttributeDictionary();
        }

        /// <summary>
        /// The flag may be a bool or text. For example, bool true gives "true" and "T" gives "t",
        /// and both count; "yes" or "0" give false.
        /// </summary>
        private bool isDSNEncryptPwd() {
            object flag = DSNAttributeTable[IsPasswordEncryptedAttr].value;

            if (flag == null) {
                return false;
            }

            string flagStr = flag.ToString().Trim().ToLower();

            if (flagStr.Equals("1") || flagStr.Equals("true") || flagStr.Equals("t")) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every key must already exist in the table. Text goes through the attribute's
        /// StringToObjectConversion as on load, so "1" given silently for a bool setting becomes
        /// true; other values are stored as given. Nothing is validated.
        /// </summary>
        public void UpdateDSNConfigFromDictionary(IDictionary<string, object> dict)
        {
            // Every key must already be in the table. A string value for an unknown key throws
            // KeyNotFoundException at the lookup, and any other value throws it in
            // SetDSNAttributeValue.
            foreach (var keypair in dict)
            {
                object value = keypair.Value;
                if (value is string)
                {
                    value = DSNAttributeTable[keypair.Key].StringToObjectConversion((string)value);
                }
                SetDSNAttributeValue(keypair.Key, value);
            }
        }

        /// <summary>
        /// The password is UTF-8 encoded, protected with DPAPI without extra entropy, and returned
        /// as uppercase hex, two characters per protected byte. CurrentUser scope is used for user
        /// DSNs and LocalMachine for system ones.
        /// </summary>
        public static string Protect(string pswd, bool isUser)
        {
            byte[] encrypted = System.Text.Encoding.UTF8.GetBytes(pswd);

            if (isUser)
            {
                encrypted = ProtectedData.Protect(encrypted, null, DataProtectionScope.CurrentUser);
            }
            else
            {
                encrypted = ProtectedData.Protect(encrypted, null, DataProtectionScope.LocalMachine);
            }
            return ByteArrayToString(encrypted);
        }

        /// <summary>
        /// Reverses Protect. When DPAPI fails, no-GUI mode throws ArgumentException with the
        /// reason; otherwise a message box is shown and an empty password is returned. An empty
        /// result also becomes string.Empty.
        /// </summary>
        public string Unprotect(string pswd, bool isUser)
        {
            byte[] encrypted = StringToByteArray(pswd);
            byte[] unprotected = null;

            try
            {
                if (isUser)
                {
                    unprotected = ProtectedData.Unprotect(encrypted, null, DataProtectionScope.CurrentUser);
                }
                else
                {
                    unprotected = ProtectedData.Unprotect(encrypted, null, DataProtectionScope.LocalMachine);
                }
            }
            catch (Exception ex)
            {
                string err = "Cannot decrypt password. Error: " + ex.Message;
                unprotected = null;
                if (m_bNoGUI)
                {
                    throw new ArgumentException(err);
                }
                MessageBox.Show(err);
            }

            if (unprotected == null || unprotected.Length == 0)
            {
                return string.Empty;
            }

            return System.Text.Encoding.UTF8.GetString(unprotected);
        }

        /// <summary>
        /// BitConverter gives "0A-FF" for the bytes 10 and 255; removing the dashes gives "0AFF".
        /// </summary>
        public static string ByteArrayToString(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// Reads the text two characters at a time as base-16, so "0AFF" gives the bytes 10 and
        /// 255. An odd length makes the last Substring call throw, and a non-hex pair makes
        /// Convert.ToByte throw.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            int numberChars = hex.Length;
            byte[] bytes = new byte[numberChars / 2];
            for (int i = 0; i < numberChars; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return bytes;
        }

        public void SaveDSNConfig(string typeOfDSN, string dsnName)
        {
            // dsnName is the name the DSN had when loaded, or empty for a new one. The name to
            // write comes from the table, so a rename is a change of the DSN setting.
            string newDSNName = DSNAttributeTable[DSNAttr].value.ToString();
            bool isUser = typeOfDSN.Equals(USER_DSN);

            //
            // if DSN name is empty, assume new entry.
            //
            if (dsnName.Length > 0)
            {
                // Saving under the unchanged name never asks. Renaming onto an existing name asks
                // first, and declining leaves both DSNs untouched.
                if (!dsnName.Equals(newDSNName)
                    && PreserveExistingDSN(typeOfDSN, newDSNName))
                {
                    //
                    // Skip writing data.
                    //
                    return;
                }
                // The old key and its data-source entry are deleted before rewriting. Settings
                // that are no longer written, or that move to a different alias, therefore do not
                // linger. A false result is turned into an exception before anything new is
                // written.
                if (!RemoveDSNConfig(typeOfDSN, dsnName))
                {
                    throw new Exception(string.Format("Current user doesn't have permission to access {0} DSN {1} : ", DSNTypeDisplayName[typeOfDSN], dsnName));
                }
            }
            else if (PreserveExistingDSN(typeOfDSN, newDSNName))
            {
                return;
            }

            // Registers the name in the ODBC Data Sources list, with the driver name as data.
            RegistryKey DSNDataSources = _ODBCConfigKeyWritable(typeOfDSN, ODBCDataSourcePath);
            DSNDataSources.SetValue(newDSNName, DriverAttrDefault);
            DSNDataSources.Close();

            RegistryKey outRegistry = _ODBCConfigKeyWritable(typeOfDSN, ODBCINISubkey + @"\" + newDSNName);

            /* store logging to the same position */
            RegistryKey outRegistryForLogging = null;

            // Entries are the table's own objects, and SetDSNAttributeValue changes their value in
            // place. That is why the IsPasswordEncrypted value computed here is the one written at
            // the end of the same pass.
            foreach (var attr in DSNAttributeTable)
            {
                //
                // logging write to diff regpath
                //
                if (attr.Key.Equals(LogLevelAttr) || attr.Key.Equals(LogPathAttr))
                {
                    // Logging settings of a user DSN are not saved anywhere.
                    if (!typeOfDSN.Equals(SYS_DSN))
                    {
                        continue;
                    }
                    // The driver key is opened lazily, at most once per save, and closed after the
                    // loop.
                    if (outRegistryForLogging == null)
                    {
                        outRegistryForLogging = _ODBCConfigKeyWritable(typeOfDSN, MelnoliaODBCDriverPath);
                    }
                    if (outRegistryForLogging != null)
                    {
                        SaveDSNToRegistry(outRegistryForLogging, attr.Key, attr.Value);
                    }
                    continue;
                }

                string pwd = null;
                if (attr.Key.Equals(IsPasswordEncryptedAttr))
                {
                    // No password will be stored, so nothing is marked as protected.
                    if ((bool)DSNAttributeTable[PromptOnNoPasswordAttr].value)
                    {
                        SetDSNAttributeValue(IsPasswordEncryptedAttr, false);
                    }
                    else
                    {
                        var rawPwd = DSNAttributeTable[PWDAttr].value;

                        //
                        // if it does not have password
                        //
                        if (rawPwd != null && rawPwd is string && !string.IsNullOrEmpty((string)rawPwd))
                        {
                            // With a password, the flag follows the constructor setting, which is
                            // the same test the PWD branch uses to decide whether to protect it.
                            SetDSNAttributeValue(IsPasswordEncryptedAttr, m_shouldEncryptPassword);
                        }
                        else
                        {
                            SetDSNAttributeValue(IsPasswordEncryptedAttr, false);
                        }
                    }
                    // will be handle at PWDAttr
                }
                else if (attr.Key.Equals(PWDAttr))
                {
                    // The plain password is captured before it may be replaced by protected text,
                    // so it can be put back after writing.
                    pwd = (string)DSNAttributeTable[PWDAttr].value;

                    if ((bool)DSNAttributeTable[PromptOnNoPasswordAttr].value)
                    {
                        // Skips both PWD and PWD_ as well as the final write for this entry.
                        continue;
                    }

                    if (!string.IsNullOrEmpty(pwd))
                    {
                        if (m_shouldEncryptPassword)
                        {
                            string encrpytedPWD = Protect(pwd, isUser);
                            // Until PWD is written below, the table holds the protected hex
                            // string; the plain password is then put back.
                            SetDSNAttributeValue(PWDAttr, encrpytedPWD);
                        }
                    }
                    else
                    {
                        // A null password becomes "", so the ToString call below works and an
                        // empty PWD is written.
                        SetDSNAttributeValue(PWDAttr, "");
                    }

                    // PWD_ always gets the same text that PWD is about to receive, protected hex
                    // or plain.
                    DSNAttribute PWDCopyAttr = new DSNAttribute(PWDCOPYAttr, "", DSNAttributeTable[PWDAttr].value.ToString());
                    SaveDSNToRegistry(outRegistry, PWDCopyAttr.name, PWDCopyAttr);
                }

                // Every other setting is written to the DSN key, under its alias if one was used
                // on load.
                SaveDSNToRegistry(outRegistry, attr.Key, attr.Value);
                if (!string.IsNullOrEmpty(pwd))
                {
                    // A later save or test starts again from the plain password.
                    SetDSNAttributeValue(PWDAttr, pwd);
                }
            }

            if (outRegistry != null)
            {
                outRegistry.Close();
            }

            if (outRegistryForLogging != null)
            {
                outRegistryForLogging.Close();
            }
        }

        /// <summary>
        /// Used both by SaveDSNConfig before a rewrite and directly by callers. The subkey tree
        /// goes first, then the data-source value.
        /// </summary>
        public bool RemoveDSNConfig(string typeOfDSN, string dsnName)
        {
            bool removeStatus = true;
            RegistryKey ODBCINIRegistry = _ODBCConfigKeyWritable(typeOfDSN, ODBCINISubkey);
            RegistryKey ODBCDataSources = _ODBCConfigKeyWritable(typeOfDSN, ODBCDataSourcePath);
            try
            {
                ODBCINIRegistry.DeleteSubKeyTree(dsnName);
                ODBCDataSources.DeleteValue(dsnName, true);
            }
            catch (ArgumentException)
            {
                // DeleteSubKeyTree and DeleteValue throw ArgumentException when the key or value
                // is absent, so an absent DSN counts as removed. A missing subkey also means the
                // data-source value is not reached.
                removeStatus = true;
            }
            catch
            {
                // Any other failure gives false, including a null key from a failed open.
                // SaveDSNConfig reports a false result as a permission error.
                removeStatus = false;
            }
            finally
            {
                if (ODBCINIRegistry != null)
                {
                    ODBCINIRegistry.Close();
                }
                if (ODBCDataSources != null)
                {
                    ODBCDataSources.Close();
                }
            }

            return removeStatus;
        }

        /// <summary>
        /// Refreshes the UID requirement from WindowsAuthentication first. Every required setting
        /// must then have non-empty text, and each value must be non-null for ToString.
        /// </summary>
        public bool ValidateRequireField()
        {
            CheckWindowsAuthentication();

            foreach (var KV in DSNAttributeDictionary())
            {
                if (KV.Value.IsRequired && KV.Value.value.ToString().Length == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Connects with the current table through the ODBC driver manager and disconnects at once.
        /// Handles are allocated environment first, then connection, and freed in reverse order on
        /// every path. Failure details are left in errorMessage.
        /// </summary>
        public bool TestConnection()
        {

            IntPtr HENV = IntPtr.Zero;
            IntPtr HDBC = IntPtr.Zero;
            IntPtr windowsHandle = IntPtr.Zero;
            StringBuilder OutConnectionString = new StringBuilder(MAX_CONN_STR_LEN);
            Int16 OutStringLength;

            // Values equal to their defaults are left out of the connection string, so the default
            // port 5433 would be missing, and it is added back here. Driver is always emitted, so
            // the string already ends with ';', e.g. "Driver={Melnolia};Servername=h;" +
            // "Port=5433".
            string ConnectionString = getConnectionString(false);
            if (!ConnectionString.Contains("Port="))
            {
                IDictionary<string, DSNAttribute> DSNAttributeDict = DSNAttributeDictionary();
                ConnectionString += "Port=" + DSNAttributeDict[PortAttr].value.ToString();
            }

            // Allocate an environment handle
            Int16 ReturnCode = SQLAllocHandle(SQL_HANDLE_ENV, SQL_NULL_HANDLE, ref HENV);
            if (!SQLSucceeded(ReturnCode))
            {
                errorMessage = "Failed to allocate environment handle for test connection";
                return false;
            }

            // The ODBC version must be set on the environment before a connection handle can be
            // allocated from it.
            ReturnCode = SQLSetEnvAttr(HENV,
                SQL_ATTR_ODBC_VERSION,
                (IntPtr)SQL_OV_ODBC3, 0);

            ReturnCode = SQLAllocHandle(SQL_HANDLE_DBC, HENV, ref HDBC);
            if (!SQLSucceeded(ReturnCode))
            {
                // The environment handle carries the diagnostics for a failed connection handle
                // allocation.
                this.GetSQLDiagnostics(SQL_HANDLE_ENV, HENV);
                SQLFreeHandle(SQL_HANDLE_ENV, HENV);
                return false;
            }

            // The string length is passed explicitly rather than as SQL_NTS. The null window
            // handle means no parent window is given to the driver.
            ReturnCode = SQLDriverConnect(HDBC,
                windowsHandle,
                ConnectionString,
                (System.Int16)ConnectionString.Length,
                OutConnectionString, MAX_CONN_STR_LEN,
                out OutStringLength,
                SQL_DRIVER_COMPLETE);
            if (!SQLSucceeded(ReturnCode)) {
                GetSQLDiagnostics(SQL_HANDLE_DBC, HDBC);
                SQLFreeHandle(SQL_HANDLE_DBC, HDBC);
                SQLFreeHandle(SQL_HANDLE_ENV, HENV);
                return false;
            }

            // The connection was only a probe, so it is closed at once and its handles freed.
            ReturnCode = SQLDisconnect(HDBC);
            SQLFreeHandle(SQL_HANDLE_DBC, HDBC);
            SQLFreeHandle(SQL_HANDLE_ENV, HENV);

            return true;
        }

        /// <summary>
        /// Diagnostic records are numbered from 1. The loop asks for the next one until
        /// SQLGetDiagRec stops succeeding, which happens once the records run out. Each record adds
        /// three lines to errorMessage, which is cleared first.
        /// </summary>
        private void GetSQLDiagnostics(short handleType, IntPtr Handle)
        {
            Int16 Result = 0;
            Int16 i = 1;
            Int16 MsgLength = 0;
            Int32 ErrorCode = 0;
            StringBuilder State = new StringBuilder(256);
            StringBuilder Msg = new StringBuilder(MAX_CONN_STR_LEN);
            errorMessage = "";

            do
            {
                Result = SQLGetDiagRec(handleType, Handle.ToInt64(), i++,
                    State, out ErrorCode, Msg, MAX_CONN_STR_LEN, out MsgLength);

                if (SQLSucceeded(Result))
                {
                    errorMessage = errorMessage+("\nSQLState: " + State.ToString() +
                               "\nNative Error: " + ErrorCode +
                               "\nError Message: " + Msg);
                }
            } while (SQLSucceeded(Result));
        }

        #endregion

        /// <summary>
        /// In ODBC, 0 is SQL_SUCCESS and 1 is SQL_SUCCESS_WITH_INFO; every other code, including
        /// SQL_NO_DATA, counts as failure.
        /// </summary>
        private bool SQLSucceeded(short rc)
        {
            if (rc != 0 && rc != 1)
                return false;

            return true;
        }
        #region others

        public string getConnectionErrorMessage()
        {
            return errorMessage;
        }

        //
        // replace DSN Attribute
        //
        public void SetDSNAttribute(string DSNAttributeName, DSNAttribute attribute)
        {
            // Replaces the whole object, with its flags and aliases. An unknown name adds a new
            // entry, which saves and connection strings then include.
            DSNAttributeTable[DSNAttributeName] = attribute;
        }

        //
        // replace DSN value
        //
        public void SetDSNAttributeValue(string DSNAttributeName, object value)
        {
            // Throws KeyNotFoundException for an unknown name. No type conversion happens here,
            // unlike UpdateDSNConfigFromDictionary.
            DSNAttributeTable[DSNAttributeName].value = value;
        }

        /// <summary>
        /// Returns the live table object, not a copy, so changing it changes the model.
        /// </summary>
        public DSNAttribute GetDSNAttribute(string DSNAttributeName)
        {
            if (DSNAttributeName == null)
                return null;

            if (DSNAttributeTable.ContainsKey(DSNAttributeName))
            {
                return DSNAttributeTable[DSNAttributeName];
            }
            return null;
        }

        /// <summary>
        /// The name must be in the table, because a null attribute is dereferenced. An empty value
        /// always passes; required settings are checked by ValidateRequireField instead. Each
        /// non-empty setting is checked by at most one rule below.
        /// </summary>
        public bool ValidateForm(string registryKeyName)
        {
            DSNAttribute attr = GetDSNAttribute(registryKeyName);

            string attrValue = attr.value.ToString();
            if (attrValue.Length > 0)
            {
                if (attr.IsNumeric)
                {
                    int i_out;
                    // int.TryParse decides. For example, "5433" passes, while "54a" and
                    // "3000000000" (beyond Int32) fail.
                    return int.TryParse(attrValue, out i_out);
                }
                else if (registryKeyName == DSNAttr)
                {
                    // A DSN name may contain none of these characters and at most 32 characters.
                    // For example, "Sales DB" fails on the space.
                    if (attrValue.IndexOfAny(new char[] { ' ', '[', ']', '{', '}', ',', ';', '?', '*', '=', '!', '@', '\\' }) != -1)
                    {
                        return false;
                    }
                    if (attrValue.Length > 32)
                        return false;
                }
                else if (registryKeyName == LogPathAttr)
                {
                    // The directory must exist when the form is checked; files inside it are not
                    // checked.
                    if (!Directory.Exists(attrValue))
                    { return false; }
                }
                else if (registryKeyName == SSLCertFileAttr || registryKeyName == SSLKeyFileAttr || registryKeyName == SSLCaFileAttr)
                {
                    if (!File.Exists(attrValue))
                    { return false; }
                }
                else if (registryKeyName == OAuthTokenUrlAttr || registryKeyName == OAuthDiscoveryUrlAttr)
                {
                    const string urlRegEx = @"^(http|https)?://(\S+)";  // no spaces allowed
                    var regexp = new Regex(urlRegEx);
                    if (!regexp.IsMatch(attrValue))
                    { return false; }
                }
                else if (registryKeyName == OAuthScopeAttr)
                {
                    // The first character must be printable ASCII other than space, '"' or '\'.
                    // Later ones may also be whitespace. For example, "openid profile" passes and
                    // " openid" fails.
                    const string scopeRegEx = @"^[\x21\x23-\x5B\x5D-\x7E][\x21\x23-\x5B\x5D-\x7E\s]*$";  // character allowed based on RFC 6749
                    var regexp = new Regex(scopeRegEx);
                    if (!regexp.IsMatch(attrValue))
                    { return false; }
                }
            }
            return true;
        }

        /// <summary>
        /// With isForDisplay true the string is for showing: secrets become asterisks, AutoCommit
        /// is kept and a space follows each pair. With false it is meant for SQLDriverConnect.
        /// </summary>
        public string getConnectionString(bool isForDisplay)
        {
            StringBuilder line = new StringBuilder();
            var connAttrDict = DSNAttributeDictionary();

            // These never reach a connection string in either mode.
            IList<string> attrToIgnore = new List<string>
            {
                DSNAttr,
                WindowsAuthenticationAttr,
                LogLevelAttr,
                LogPathAttr,
                DescriptionAttr
            };


            if (isForDisplay)
            {
                //
                // Hide the password with stars
                //
                int pwdLen = connAttrDict[PWDAttr].value.ToString().Length;
                // Masking happens before the empty-password check below, and an empty password
                // stays "", so that check gives the same outcome in both modes.
                connAttrDict[PWDAttr].value = GeneratePasswordAsterisk(pwdLen);

                int clientSecretLen = connAttrDict[OAuthClientSecretAttr].value.ToString().Length;
                connAttrDict[OAuthClientSecretAttr].value = GeneratePasswordAsterisk(clientSecretLen);
            }
            else
            {
                attrToIgnore.Add(AutoCommitAttr);
            }

            // The value must be a bool for this cast.
            if ((bool)connAttrDict[WindowsAuthenticationAttr].value)
            {
                attrToIgnore.Add(UIDAttr);
                attrToIgnore.Add(PWDAttr);
                attrToIgnore.Add(PromptOnNoPasswordAttr);
            }
            else
            {
                // An empty password with prompting on is left out entirely, not sent as "PWD=;".
                if (String.IsNullOrEmpty((string)connAttrDict[PWDAttr].value)
                    && (bool)connAttrDict[PromptOnNoPasswordAttr].value)
                {
                    attrToIgnore.Add(PWDAttr);
                }
            }

            RemoveDSNAttributeFromDict(connAttrDict, attrToIgnore);

            foreach (var keyPair in connAttrDict)
            {
                // Empty values are never emitted. Driver is always emitted, as "{Melnolia}"
                // whatever its stored value; every other attribute only when its text differs from
                // the default. Booleans compare and print as "True"/"False", so ReadOnly true
                // gives "ReadOnly=True;" while AutoCommit true is omitted.
                if (keyPair.Value.value.ToString().Length > 0)
                {
                    string attrName = keyPair.Key;
                    DSNAttribute defaultValue = null;
                    string connectionKeyVal = string.Empty;

                    // Driver (special case)
                    if ((attrName == DriverAttr)
                        || (DSNAttributeDefaultTable.TryGetValue(attrName, out defaultValue) == false)
                        || (defaultValue.value.ToString().Equals(keyPair.Value.value.ToString()) == false))
                    {
                        if (attrName == DriverAttr)
                        {
                            connectionKeyVal = "{" + DriverAttrDefault + "}";
                        }
                        else
                        {
                            connectionKeyVal = keyPair.Value.value.ToString();
                            // Braces keep a value with ';' or '=' whole, with any '}' in it doubled.
                            if (connectionKeyVal.IndexOfAny(new char[] { ';', '=' }) != -1)
                            {
                                // For example, "a;b}c" becomes "{a;b}}c}".
                                connectionKeyVal = "{" + connectionKeyVal.Replace("}", "}}") + "}";
                            }
                        }
                        line.AppendFormat("{0}={1};", keyPair.Key, connectionKeyVal);
                        if (isForDisplay)
                        {
                            // The space only separates pairs for reading, giving for example
                            // "Servername=h; Port=5434; ".
                            line.Append(" ");
                        }
                    }
                }
            }

            return line.ToString();
        }
        #endregion
    }
}
