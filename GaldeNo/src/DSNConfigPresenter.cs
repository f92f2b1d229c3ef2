/*
 * Connects a DSN setup form to its model: Init records the driver, DSN name and DSN type, and Load
 * must follow to read the stored attributes, turn a few stored values into display text, fill the
 * form and subscribe to the form's events. Each view event first copies every form field into the
 * model, converting some to their stored form, and then asks the model to validate, save, test or
 * build a connection string, reporting the outcome through the view or message boxes. A snapshot
 * of the loaded attributes is kept so that cancelling can tell whether the form was changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GaldeNo
{
    public class DSNConfigPresenter
    {
        private DSNSetupView DSNConfigView;
        private DSNRegistryModel DSNConfigModel;
        private string driver;
        private string dsnName;
        private string typeOfDSN;
        /// <summary>
        /// Snapshot of the model's attributes taken right after loading; Cancel compares it with
        /// the model's attributes after the form has been pushed back in.
        /// </summary>
        private IDictionary<string , DSNAttribute> initialDictionary;
        /// <summary>
        /// Last description shown in the tooltip area; it is returned again when the tooltip or
        /// connection string box itself gets focus.
        /// </summary>
        private string currentDescription = "";

        /// <summary>
        /// Maps each localized log level label to the stored number 0 to 6; the labels must be
        /// distinct, because the collection initializer adds each one with Add, which throws on a
        /// repeated key.
        /// </summary>
        private IDictionary<string, int> LogLevelConversionDic = new Dictionary<string, int>() { { LocalizationResources.LogLabel_NoLogging, 0 }, { LocalizationResources.LogLabel_FatalError, 1 }, { LocalizationResources.LogLabel_Errors, 2 }, { LocalizationResources.LogLabel_Warnings, 3 }, { LocalizationResources.LogLabel_Info, 4 }, { LocalizationResources.LogLabel_Debug, 5 }, { LocalizationResources.LogLabel_Trace, 6 } };
        public DSNConfigPresenter(DSNSetupView View, DSNRegistryModel Model)
        {
            // The view and model are only stored here; nothing is read from either until Init and
            // Load run.
            DSNConfigView = View;
            DSNConfigModel = Model;
        }
        /// <summary>
        /// Must run before Load: the stored DSN type and name choose what the model loads and
        /// saves, and the type decides whether logging can be edited.
        /// </summary>
        public void Init(string driver, string dsnName, string typeOfDSN)
        {
            this.driver = driver;
            this.dsnName = dsnName;
            this.typeOfDSN = typeOfDSN;
        }
        private IDictionary<string, DSNAttribute> getModelToViewDictionary()
        {
            // Reads the stored attributes for this DSN type and name, then snapshots the model's
            // dictionary for the later cancel check.
            IDictionary <string,DSNAttribute> updatedDictionary = DSNConfigModel.LoadDSNConfig(typeOfDSN, dsnName);
            initialDictionary = DSNConfigModel.DSNAttributeDictionary();
            foreach (KeyValuePair<string, DSNAttribute> entry in updatedDictionary)
            {
                // Each stored value is turned to text first; for LogLevel a stored 3 becomes "3",
                // which ModelToViewConversion matches to the Warnings label.
                String returnValue = ModelToViewConversion(entry.Key, entry.Value.value.ToString());

                if (returnValue != null)
                {
                    // Only the attribute object's value field changes, not the dictionary entry,
                    // so the enumeration stays valid; a null return means there is no conversion,
                    // and the stored value is kept.
                    updatedDictionary[entry.Key].value = returnValue;
                }

            }

            return updatedDictionary;
        }
        public void Load()
        {
            IDictionary<string, DSNAttribute> updatedDictionary = getModelToViewDictionary();

            // LoadForm runs before any handler is bound, so view events raised while the form
            // fills reach no presenter handler yet.
            DSNConfigView.LoadForm(updatedDictionary);
            // Each call subscribes the handlers again, so a second Load would make each event run
            // its handler twice.
            DynamicSetupWrapper();

        }
        private void BindEventHandler()
        {
            // All subscriptions use +=, so they add to any handlers the view already has.
            DSNConfigView.Saved += new EventHandler(Save);
            DSNConfigView.TestConnection += new EventHandler(TestConnection);
            DSNConfigView.ShowDescriptions += new EventHandler(UpdateDescriptionOnFocus);
            // Canceled uses BoolResultEventHandler so that Cancel's true or false result goes back
            // to the view.
            DSNConfigView.Canceled += new BoolResultEventHandler(Cancel);
            // DisableSaveButton is wired to ValidateRequiredField, which can turn the OK button on
            // as well as off.
            DSNConfigView.DisableSaveButton += new EventHandler(ValidateRequiredField);
            DSNConfigView.ValidateField += new EventHandler(ValidateField);
            DSNConfigView.ShowConnectionStrings += new EventHandler(UpdateConnectionStringOnChanges);
        }
        /// <summary>
        /// Logging can be edited for SYS_DSN, whose logging the model saves, and not for USER_DSN;
        /// any other type leaves the logging state as it was. The form is pushed into the model
        /// before the OK button and connection string are worked out from it.
        /// </summary>
        private void DynamicSetup()
        {
            // typeOfDSN is compared exactly, so any other text, including a lower-case spelling,
            // matches neither case.
            switch (typeOfDSN) {
                case "USER_DSN":
                    DSNConfigView.EnableLogging(false);
                    break;
                case "SYS_DSN":
                    DSNConfigView.EnableLogging(true);
                    break;
            }
            UpdateDSNAttributeDict();
            DSNConfigView.EnableOKButton(DSNConfigModel.ValidateRequireField());
            DSNConfigView.ConnectionString = DSNConfigModel.getConnectionString(true);
        }
        private void DynamicSetupWrapper()
        {
            // Setup runs before binding: the first model update and OK check come from here, and
            // later ones come only from view events.
            DynamicSetup();
            BindEventHandler();
        }

        //internal to external = ViewToModel
        //external to adapter = ModelToView
        private object ViewToModelConversion(string Key, string view)
        {
            // Returns the stored form of a display value for the keys below and null for any other
            // key; the non-LogLevel cases call string methods on view, so view must be non-null.
            switch (Key)
            {
                case "LogLevel":
                    // Throws KeyNotFoundException for a label not in the table.
                    // ViewToModelDictionary skips this call when the text is empty.
                    return LogLevelConversionDic[view];
                // Stored in upper case; on load, ModelToViewConversion title-cases the stored text
                // for display.
                case "DriverStringConversions":
                    return view.ToUpper();
                // SSLMode is stored in lower case, so "Require" becomes "require", and it is
                // title-cased back to "Require" on load.
                case "SSLMode":
                    return view.ToLower();
                // "IPv4" becomes "ipv4", which ModelToViewConversion maps back exactly, while
                // "None" is stored as "none".
                case "PreferredAddressFamily":
                    return view.ToLower();
                case "ConnSettings":
                    // Plus signs become %2B, then spaces become + and semicolons become %3B. For
                    // example, "SET a = 1;" becomes "SET+a+=+1%3B". ModelToViewConversion undoes
                    // this on load.
                    return view.Replace("+", "%2B").Replace(" ", "+").Replace(";" , "%3B");

            }
            return null;
        }
       
        /// <summary>
        /// Uses the current thread's culture, so the casing result can vary with the user's locale
        /// settings.
        /// </summary>
        private string ToTitleCase(string modelToView) {
            return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(modelToView);
        }
        /// <summary>
        /// Returns display text for the listed keys, or null so that the caller keeps the stored
        /// value; LogLevel also gives null when no number in the table matches.
        /// </summary>
        private string ModelToViewConversion(string Key, string model)
        {
            switch (Key)
            {
                case "LogLevel":
                    // Reverse lookup by linear search: each number is turned into its decimal text
                    // and compared with the stored text, so "05" would not match 5.
                    foreach (KeyValuePair<string, int> entry in LogLevelConversionDic)
                    {
                        if ((entry.Value).ToString().Equals(model))
                        {
                            return entry.Key;
                        }
                    }
                    break;
                case "DriverStringConversions":
                case "SSLMode":
                    return ToTitleCase(model);
                case "PreferredAddressFamily":
                    // Exact, case-sensitive match: only "ipv4" and "ipv6" map to their labels, and
                    // any other stored text, even "IPV4", is shown as None.
                    if (model == "ipv4") {
                        return "IPv4";
                    }
                    else if (model == "ipv6") {
                        return "IPv6";
                    }
                    return "None";
                case "ConnSettings":
                    // Decoding runs in the reverse order of encoding, with plus becoming space
                    // first and %2B becoming plus last, so a restored plus is not turned into a
                    // space; "a%2Bb+c" shows as "a+b c".
                    return model.Replace("+" ," ").Replace("%3B" , ";").Replace("%2B", "+");
            }
            return null;
        }
        //name of the element used as the key, description of the element as the value

        private IDictionary<string, string> ToolTipsDictionary()
        {
            // A new dictionary is built on each getDescription call; Add throws ArgumentException
            // if a control name appears twice.
            Dictionary<string, string> toolTipDictionaty = new Dictionary<string, string>();
            toolTipDictionaty.Add("DSNNameField",LocalizationResources.DSNName_Description);
            toolTipDictionaty.Add("DescriptionField", LocalizationResources.Description_Description);
            toolTipDictionaty.Add("ServerNameField", LocalizationResources.ServerName_Description);
            toolTipDictionaty.Add("PortField", LocalizationResources.Port_Description);
            toolTipDictionaty.Add("DatabaseField" , LocalizationResources.Database_Description);
            toolTipDictionaty.Add("UserNameField" , LocalizationResources.UID_Description);
            toolTipDictionaty.Add("PasswordField" , LocalizationResources.PWD_Description);
            toolTipDictionaty.Add("WindowsAuthenticationField" , LocalizationResources.WindowsAuthentication_Description);
            toolTipDictionaty.Add("PasswordPromptField", LocalizationResources.PromptOnNoPassword_Description);
            toolTipDictionaty.Add("KerberosHostNameField" , LocalizationResources.KerberosHostName_Description);
            toolTipDictionaty.Add("KerberosServiceNameField" , LocalizationResources.KerberosServiceName_Description);
            toolTipDictionaty.Add("SSLModeField", LocalizationResources.SSLMode_Description);
            toolTipDictionaty.Add("SSLCaFileField", LocalizationResources.SSLCaFile_Description);
            toolTipDictionaty.Add("SSLCertFileField", LocalizationResources.SSLCertFile_Description);
            toolTipDictionaty.Add("SSLKeyFileField", LocalizationResources.SSLKeyFile_Description);
            toolTipDictionaty.Add("OAuthAccessTokenField", LocalizationResources.OAuthAccessToken_Description);
            toolTipDictionaty.Add("OAuthRefreshTokenField", LocalizationResources.OAuthRefreshToken_Description);
            toolTipDictionaty.Add("OAuthClientIdField", LocalizationResources.OAuthClientId_Description);
            toolTipDictionaty.Add("OAuthClientSecretField", LocalizationResources.OAuthClientSecret_Description);
            toolTipDictionaty.Add("OAuthTokenUrlField", LocalizationResources.OAuthTokenUrl_Description);
            toolTipDictionaty.Add("OAuthDiscoveryUrlField", LocalizationResources.OAuthDiscoveryUrl_Description);
            toolTipDictionaty.Add("OAuthScopeField", LocalizationResources.OAuthScope_Description);
            toolTipDictionaty.Add("PreferredAddressFamilyField", LocalizationResources.PreferredAddressFamily_Description);
            toolTipDictionaty.Add("BackupServersField", LocalizationResources.BackupServerNode_Description);
            toolTipDictionaty.Add("ConnectionLoadBalanceField" , LocalizationResources.ConnectionLoadBalance_Description);
            toolTipDictionaty.Add("DirectBatchInsertField", LocalizationResources.DirectBatchInsert_Description);
            toolTipDictionaty.Add("AutoCommitField", LocalizationResources.AutoCommit_Description);
            toolTipDictionaty.Add("DriverStringConversionsField", LocalizationResources.DriverStringConversions_Description);
            toolTipDictionaty.Add("ResultBufferSizeField", LocalizationResources.ResultBufferSize_Description);
            toolTipDictionaty.Add("LogLevelField", LocalizationResources.LogLevel_Description);
            toolTipDictionaty.Add("LogPathField", LocalizationResources.LogPath_Description);
            toolTipDictionaty.Add("ColumnAsCharField", LocalizationResources.ColumnAsChar_Description);
            toolTipDictionaty.Add("ThreePartNamingField", LocalizationResources.ThreePartNaming_Description);
            toolTipDictionaty.Add("ConvertSquareBracketIdentifiersField", LocalizationResources.ConvertSquareBracketIdentifiers_Description);
            toolTipDictionaty.Add("EnforceBatchInsertNullConstraintsField", LocalizationResources.EnforceBatchInsertNullConstraints_Description);
            toolTipDictionaty.Add("TransactionIsolationField", LocalizationResources.TransactionIsolation_Description);
            toolTipDictionaty.Add("ReadOnlyField" , LocalizationResources.ReadOnly_Description);
            toolTipDictionaty.Add("LocaleField", LocalizationResources.Locale_Description);
            toolTipDictionaty.Add("SessionLabelField", LocalizationResources.SessionLabel_Description);
            toolTipDictionaty.Add("SessionInitializeSQLField", LocalizationResources.ConnSettings_Description);
            // These two entries give empty text but are never read, because getDescription returns
            // currentDescription for both before the lookup.
            toolTipDictionaty.Add("ToolTipsField", "");
            toolTipDictionaty.Add("ConnectionStringField", "");
            return toolTipDictionaty;
        }

        /// <summary>
        /// Builds the model's view of the whole form, keyed by model attribute names, which differ
        /// from view property names in places: UserName goes to UID, BackupServer to
        /// BackupServerNode and SessionLabel to Label.
        /// </summary>
        private IDictionary<string, object> ViewToModelDictionary()
        {
            IDictionary<string, object> modelToDictionary = new Dictionary<string, object>();
            modelToDictionary.Add("DSN", DSNConfigView.DSNName);
            modelToDictionary.Add("Description", DSNConfigView.Description);
            modelToDictionary.Add("Servername" , DSNConfigView.ServerName);
            modelToDictionary.Add("Port", DSNConfigView.Port);
            modelToDictionary.Add("Database", DSNConfigView.Database);
            modelToDictionary.Add("UID", DSNConfigView.UserName);
            modelToDictionary.Add("PWD", DSNConfigView.Password);
            modelToDictionary.Add("PromptOnNoPassword", DSNConfigView.PasswordPrompt);
            modelToDictionary.Add("WindowsAuthentication" , DSNConfigView.WinAuthentication);
            modelToDictionary.Add("KerberosHostname" , DSNConfigView.KerberosHostName);
            modelToDictionary.Add("KerberosServiceName" , DSNConfigView.KerberosServiceName);
            // Only SSLMode, PreferredAddressFamily, DriverStringConversions, LogLevel and
            // ConnSettings pass through ViewToModelConversion; every other field is stored exactly
            // as the view gives it.
            modelToDictionary.Add("SSLMode", ViewToModelConversion("SSLMode", DSNConfigView.SSLMode));
            modelToDictionary.Add("SSLCaFile", DSNConfigView.SSLCaFile);
            modelToDictionary.Add("SSLCertFile", DSNConfigView.SSLCertFile);
            modelToDictionary.Add("SSLKeyFile", DSNConfigView.SSLKeyFile);
            modelToDictionary.Add("PreferredAddressFamily", ViewToModelConversion("PreferredAddressFamily", DSNConfigView.PreferredAddressFamily));
            modelToDictionary.Add("OAuthAccessToken", DSNConfigView.OAuthAccessToken);
            modelToDictionary.Add("OAuthRefreshToken", DSNConfigView.OAuthRefreshToken);
            modelToDictionary.Add("OAuthClientId", DSNConfigView.OAuthClientId);
            modelToDictionary.Add("OAuthClientSecret", DSNConfigView.OAuthClientSecret);
            modelToDictionary.Add("OAuthTokenUrl", DSNConfigView.OAuthTokenUrl);
            modelToDictionary.Add("OAuthDiscoveryUrl", DSNConfigView.OAuthDiscoveryUrl);
            modelToDictionary.Add("OAuthScope", DSNConfigView.OAuthScope);
            modelToDictionary.Add("BackupServerNode", DSNConfigView.BackupServer);
            modelToDictionary.Add("ConnectionLoadBalance" , DSNConfigView.ConnectionLoadBalance);
            modelToDictionary.Add("DirectBatchInsert", DSNConfigView.DirectBatchInsert);
            modelToDictionary.Add("Autocommit", DSNConfigView.AutoCommit);
            modelToDictionary.Add("DriverStringConversions", ViewToModelConversion("DriverStringConversions", DSNConfigView.DriverStringConversions));
            modelToDictionary.Add("ResultBufferSize", DSNConfigView.ResultBufferSize);
            // An empty log level is stored as empty text, because the lookup table has no entry
            // for an empty label.
            if (DSNConfigView.LogLevel.Length > 0)
            {
                modelToDictionary.Add("LogLevel", ViewToModelConversion("LogLevel", DSNConfigView.LogLevel));
            }
            else
            {
                modelToDictionary.Add("LogLevel", DSNConfigView.LogLevel);
            }

            modelToDictionary.Add("LogPath", DSNConfigView.LogPath);
            modelToDictionary.Add("ColumnsAsChar", DSNConfigView.ColumnAsChar);
            modelToDictionary.Add("ThreePartNaming", DSNConfigView.ThreePartNaming);
            modelToDictionary.Add("ConvertSquareBracketIdentifiers", DSNConfigView.ConvertSquareBracketIdentifiers);
            modelToDictionary.Add("EnforceBatchInsertNullConstraints", DSNConfigView.EnforceBatchInsertNullConstraints);
            modelToDictionary.Add("TransactionIsolation", DSNConfigView.TransactionIsolation);
            modelToDictionary.Add("ReadOnly", DSNConfigView.ReadOnly);
            modelToDictionary.Add("Locale", DSNConfigView.Locale);
            modelToDictionary.Add("Label", DSNConfigView.SessionLabel);
            // Encoded with the ConnSettings scheme, so "SET x;" is stored as "SET+x%3B".
            modelToDictionary.Add("ConnSettings", ViewToModelConversion("ConnSettings", DSNConfigView.SessionInitializeSQL));

            return modelToDictionary;
        }


        private void UpdateDescriptionOnFocus(object sender, EventArgs e)
        {
            // sender must be a Control whose name is in ToolTipsDictionary or is one of the two
            // boxes that getDescription handles itself; otherwise the call throws.
            DSNConfigView.Tooltips = getDescription(sender);
        }

        private string getDescription(object sender) {
            IDictionary<string, string> toolTipDictionaty = ToolTipsDictionary();
            string elementName = ((Control)sender).Name;
            
            //update description
            if (elementName.Equals("ToolTipsField") || elementName.Equals("ConnectionStringField")) {
                return currentDescription;
            }
      
            //if got the name, update description on the tooltipsField
            if (toolTipDictionaty.ContainsKey(elementName)) {
                // Remembered so that moving focus into the tooltip box later still shows this
                // text.
                currentDescription = toolTipDictionaty[elementName];
                return toolTipDictionaty[elementName];
            }
            // An unknown control name throws KeyNotFoundException, which passes up through the
            // ShowDescriptions event to the code that raised it.
            throw new KeyNotFoundException(); //fail in showing the description
        }
        private void UpdateConnectionStringOnChanges(object sender, EventArgs e)
        {
            // The form is pushed into the model first so that the connection string reflects the
            // edit that raised the event.
            UpdateDSNAttributeDict();
            DSNConfigView.ConnectionString = DSNConfigModel.getConnectionString(true);
        }
        private void UpdateDSNAttributeDict() {
            DSNConfigModel.UpdateDSNConfigFromDictionary(ViewToModelDictionary());
        }
        private void Save(object sender, EventArgs e)
        {
            UpdateDSNAttributeDict();
            // Saves under the DSN type and name given to Init; the edited name reaches the model
            // only through the "DSN" entry pushed just before.
            DSNConfigModel.SaveDSNConfig(typeOfDSN ,dsnName);
        }
        private void TestConnection(object sender, EventArgs e) {
            // Pushing first makes the model's attributes match the form before TestConnection
            // runs.
            UpdateDSNAttributeDict();
            if (DSNConfigModel.TestConnection())
            {
                MessageBox.Show("  " + LocalizationResources.TestConnectionSuccessfulMessage+ "  ", LocalizationResources.TestConnectionSuccessfulMessage);
            }
            else {
                // On failure, the model's error message is appended to the localized failure text.
                MessageBox.Show(LocalizationResources.TestConnectionFailMessage + " " + DSNConfigModel.getConnectionErrorMessage(), LocalizationResources.TestConnectionFailMessage);
            }
        }
        /// <summary>
        /// Returns false only when the form differs from the snapshot and the user answers No; in
        /// every other case it returns true.
        /// </summary>
        private bool Cancel(object sender, EventArgs e)
        {
            // to check if the DSNconfigviwev has the same values as in the sender
            UpdateDSNAttributeDict();

            // if the value is changed show the warning the message box 
            if (isDifferent(initialDictionary , DSNConfigModel.DSNAttributeDictionary()) && MessageBox.Show(LocalizationResources.CancelationMessage, LocalizationResources.CancelationMessageCaption, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                return false;
            }
            return true;
            
 
        }
        /// <summary>
        /// Returns true only when both dictionaries have the same count and some key of original
        /// maps, in final, to an attribute that is not Equals to it, meaning a different name or
        /// value; different counts, or a key missing from final before a change is found, give
        /// false.
        /// </summary>
        private bool isDifferent(IDictionary<string , DSNAttribute> original, IDictionary<string , DSNAttribute> final) {

            if (original.Count != final.Count)
            {
                return false;
            }
            foreach (KeyValuePair<string, DSNAttribute> entry in original)
            {
                if (final.ContainsKey(entry.Key))
                {
                    if (final[entry.Key].Equals(entry.Value) == false)
                    {
                        return true;
                    }
                }
                else {
                    return false;
                }
            }
            return false;
        }
        private void ValidateRequiredField(object sender, EventArgs e) {
            // OK is enabled only when the model, after this push, reports that the required fields
            // pass its check.
            UpdateDSNAttributeDict();
            DSNConfigView.EnableOKButton(DSNConfigModel.ValidateRequireField());
        }
        private void ValidateField(object sender, EventArgs e)
        {
            UpdateDSNAttributeDict();
            // Picks the check by the sender's control name; for a name not listed here, the event
            // only updates the model.
            switch (((Control)sender).Name)
            {
                case "PortField":
                    // Port and ResultBufferSize handle a failure by clearing the box after the
                    // message, while the other cases keep the text and return focus to the
                    // control.
                    if ( DSNConfigModel.ValidateForm("Port") == false) { 
                        MessageBox.Show(LocalizationResources.NumericaBoxValidation_Message);
                        DSNConfigView.Port = "";
                    }
                    break;
                case "ResultBufferSizeField":
                    if (DSNConfigModel.ValidateForm("ResultBufferSize") == false)
                    {
                        MessageBox.Show(LocalizationResources.NumericaBoxValidation_Message);
                        DSNConfigView.ResultBufferSize = "";
                    }
                    break;
                case "DSNNameField":
                    if (DSNConfigModel.ValidateForm("DSN") == false){
                        MessageBox.Show(LocalizationResources.InvalidDSNNameMessage);
                        DSNConfigView.DSNName = DSNConfigView.DSNName;
                        ((Control)sender).Focus();
                    }
                    break;
                case "SSLCaFileField":
                    if (DSNConfigModel.ValidateForm("SSLCaFile") == false)
                    {
                        MessageBox.Show(LocalizationResources.InvalidSSLCaFileMessage);
                        DSNConfigView.SSLCaFile = DSNConfigView.SSLCaFile;
                        ((Control)sender).Focus();
                    }
                    break;
                case "SSLCertFileField":
                    if (DSNConfigModel.ValidateForm("SSLCertFile") == false)
                    {
                        MessageBox.Show(LocalizationResources.InvalidSSLCertFileMessage);
                        DSNConfigView.SSLCertFile = DSNConfigView.SSLCertFile;
                        ((Control)sender).Focus();
                    }
                    break;
                case "SSLKeyFileField":
                    if (DSNConfigModel.ValidateForm("SSLKeyFile") == false)
                    {
                        MessageBox.Show(LocalizationResources.InvalidSSLKeyFileMessage);
                        DSNConfigView.SSLKeyFile = DSNConfigView.SSLKeyFile;
                        ((Control)sender).Focus();
                    }
                    break;
                case "OAuthTokenUrlField":
                    if (DSNConfigModel.ValidateForm("OAuthTokenUrl") == false)
                    {
                        MessageBox.Show(LocalizationResources.InvalidOAuthTokenUrlMessage);
                        DSNConfigView.OAuthTokenUrl = DSNConfigView.OAuthTokenUrl;
                        ((Control)sender).Focus();
                    }
                    break;
                case "OAuthDiscoveryUrlField":
                    if (DSNConfigModel.ValidateForm("OAuthDiscoveryUrl") == false)
                    {
                        MessageBox.Show(LocalizationResources.InvalidOAuthDiscoveryUrlMessage);
                        DSNConfigView.OAuthDiscoveryUrl = DSNConfigView.OAuthDiscoveryUrl;
                        ((Control)sender).Focus();
                    }
                    break;
                case "OAuthScopeField":
                    if (DSNConfigModel.ValidateForm("OAuthScope") == false)
                    {
                        MessageBox.Show(LocalizationResources.InvalidOAuthScopeMessage);
                        DSNConfigView.OAuthScope = DSNConfigView.OAuthScope;
                        ((Control)sender).Focus();
                    }
                    break;
                case "LogPathField":
                    if (DSNConfigModel.ValidateForm("LogPath") == false)
                    {
                        MessageBox.Show(LocalizationResources.InvalidLogPathMessage);
                        DSNConfigView.LogPath = DSNConfigView.LogPath;
                        ((Control)sender).Focus();
                    }
                    break;
                //BackupServerNode,SessionInitializeSQL save the connection string to attribute dictionary then get the connection string from the dictionary to check the size
                case "BackupServersField":
                case "SessionInitializeSQLField":
                    // Both fields are judged by the length of the whole connection string against
                    // MAX_CONN_STR_LEN, not by their own length.
                    if (DSNConfigModel.getConnectionString(true).Length > DSNRegistryModel.MAX_CONN_STR_LEN)
                    {
                        MessageBox.Show(LocalizationResources.FieldValueTooLongMessage);
                        DSNConfigView.BackupServer = DSNConfigView.BackupServer;
                        ((Control)sender).Focus();
                    }
                    break;
            } 
        }
    }
}
