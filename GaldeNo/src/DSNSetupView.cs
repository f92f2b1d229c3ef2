namespace GaldeNo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// The DNS Setup Window to interact with front-end as View in MVC design pattern.
    /// </summary>
    public partial class DSNSetupView : Form
    {
        /// <summary>
        /// True when user click the right arrow to expand, false when user click left arrow to collapse.
        /// </summary>
        private bool isExpanded = false;

        /// <summary>
        /// Expand the dialogue to show the right panel
        /// </summary>
        private const int ExpandedSize = 818;

        /// <summary>
        /// Collapse the dialogue to show nothing of the right panel
        /// </summary>
        private const int CollapsedSize = 418;

        /// <summary>
        /// DSN name can have at most 255 characters
        /// </summary>
        private const int DSNNameMaxLength = 255;

        /// <summary>
        /// DSN attributes can have at most 16383 characters
        /// </summary>
        private const int DSNAttributeMaxLength = 16383;

        /// <summary>
        /// DSN registry model to access persistent store.
        /// </summary>
        private DSNRegistryModel RegistryModel;

        /// <summary>
        /// Initializes a new instance of the DSNSetupView class.
        /// </summary>
        /// <param name="registryModel">The registry model to query and update persistent store.</param>
        public DSNSetupView(DSNRegistryModel registryModel)
        {
            // The model must be set before InitializeComponent and the bindings, because
            // ValidateOneField reads it whenever validation runs.
            this.RegistryModel = registryModel;

            // Initialize GUI components defined in .designer.cs
            this.InitializeComponent();
            // All of these steps use controls created by InitializeComponent, so they must follow
            // it.
            this.SetupTabValidation();
            // Handlers are bound here, so later programmatic changes, including LoadForm, raise
            // the view events.
            this.BindComponent();
            // Runs after BindExpandingBttnClick has collapsed Panel2, so the collapsed width
            // matches the hidden right panel.
            this.PositionDialog();
            this.LimitTextBoxLength();
            this.ChangeAboutLabel();

            // DSN name field owns the initial focus.
            this.ActiveControl = this.DSNNameField;
        }

        /// <summary>
        /// Raised when click Cancel button to close dialog window.
        /// </summary>
        public event BoolResultEventHandler Canceled;

        /// <summary>
        /// Raised when click OK button to perform save.
        /// </summary>
        public event EventHandler Saved;

        /// <summary>
        /// Raised when click Test button to check connection with a DSN.
        /// </summary>
        public event EventHandler TestConnection;

        /// <summary>
        /// Raised when user focus on required field, OK button supposed to be disabled.
        /// </summary>
        public event EventHandler DisableSaveButton;

        /// <summary>
        /// Raised when focus on certain text box component, component description is displayed.
        /// </summary>
        public event EventHandler ShowDescriptions;

        /// <summary>
        /// Raised when user modifies any of the fields used to generate corresponding connection string.
        /// </summary>
        public event EventHandler ShowConnectionStrings;

        /// <summary>
        /// Raised when afterleaving fields that requires and validation.
        /// </summary>
        public event EventHandler ValidateField;

        /// <summary>
        /// Property to enable/disable the form closing event in designer
        /// This control is used in the call back function for Form Cancelled Event
        /// </summary>
        private bool isFormClosing = true;

        /// <summary>
        /// Setup Form Tab event handling for leaving the tab.
        /// </summary>
        private void SetupTabValidation()
        {
            // Deselecting can be cancelled, which lets invalid input keep the user on the current
            // tab.
            this.DSNSetupTabControl.Deselecting += new TabControlCancelEventHandler(this.OnTabPageValidating);
        }

        /// <summary>
        /// Validate the Fields in the tabs
        /// </summary>
        /// <param name="sender">Object that raised the event</param>
        /// <param name="e">Event Arguments</param>
        private void OnTabPageValidating(object sender, TabControlCancelEventArgs e)
        {
            // Cases match the Name values the designer assigns. A renamed tab falls through with
            // no validation, and AboutTab is never checked.
            switch (e.TabPage.Name)
            {
                case "BasicSettingsTab":
                    // Each field is validated again on tab change. The message box is suppressed
                    // only for the field that still has focus. Setting e.Cancel keeps the user on
                    // this page, and the first failure ends the checks.
                    if (!this.ValidateOneField(this.DSNNameField.Name, !this.DSNNameField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.PortField.Name, !this.PortField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    break;
                case "ClientSettingsTab":
                    if (!this.ValidateOneField(this.ResultBufferSizeField.Name, !this.ResultBufferSizeField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.LogPathField.Name, !this.LogPathField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.BackupServersField.Name, !this.BackupServersField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.SSLCaFileField.Name, !this.SSLCaFileField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.SSLCertFileField.Name, !this.SSLCertFileField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.SSLKeyFileField.Name, !this.SSLKeyFileField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.OAuthTokenUrlField.Name, !this.OAuthTokenUrlField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.OAuthDiscoveryUrlField.Name, !this.OAuthDiscoveryUrlField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (!this.ValidateOneField(this.OAuthScopeField.Name, !this.OAuthScopeField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    break;
                case "ServerSettingsTab":
                    if (!this.ValidateOneField(this.SessionInitializeSQLField.Name, !this.SessionInitializeSQLField.Focused))
                    {
                        e.Cancel = true;
                        return;
                    }

                    break;
            }
        }

        /// <summary>
        /// Show the driver version on the about tab.
        /// </summary>
        private void ChangeAboutLabel()
        {
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.driverVersionLabel.Text = $"Driver Version: {version}";
        }

        #region Components
        #region Getter Setter

        /// <summary>
        /// Gets or sets value of DSN name control.
        /// </summary>
        public string DSNName
        {
            get
            {
                return this.DSNNameField.Text;
            }

            set
            {
                this.DSNNameField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of database description text control.
        /// </summary>
        public string Description
        {
            get
            {
                return this.DescriptionField.Text;
            }

            set
            {
                this.DescriptionField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of database name control.
        /// </summary>
        public string Database
        {
            get
            {
                return this.DatabaseField.Text;
            }

            set
            {
                this.DatabaseField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of server name text control.
        /// </summary>
        public string ServerName
        {
            get
            {
                return this.ServerNameField.Text;
            }

            set
            {
                this.ServerNameField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of port number text control.
        /// </summary>
        public string Port
        {
            get
            {
                return this.PortField.Text;
            }

            set
            {
                this.PortField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of username text control.
        /// </summary>
        public string UserName
        {
            get
            {
                return this.UserNameField.Text;
            }

            set
            {
                this.UserNameField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of password text control.
        /// </summary>
        public string Password
        {
            get
            {
                return this.PasswordField.Text;
            }

            set
            {
                this.PasswordField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Windows authentication check box control.
        /// </summary>
        public bool WinAuthentication
        {
            get
            {
                return this.WindowsAuthenticationField.Checked;
            }

            set
            {
                this.WindowsAuthenticationField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of server settings text control.
        /// </summary>
        public string SessionInitializeSQL
        {
            get
            {
                return this.SessionInitializeSQLField.Text;
            }

            set
            {
                this.SessionInitializeSQLField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of result buffer size text control
        /// </summary>
        public string ResultBufferSize
        {
            get
            {
                return this.ResultBufferSizeField.Text;
            }

            set
            {
                this.ResultBufferSizeField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of locale number text control.
        /// </summary>
        public string Locale
        {
            get
            {
                return this.LocaleField.Text;
            }

            set
            {
                this.LocaleField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of kerberos host name text control
        /// </summary>
        public string KerberosHostName
        {
            get
            {
                return this.KerberosHostNameField.Text;
            }

            set
            {
                this.KerberosHostNameField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of kerberos service name text control
        /// </summary>
        public string KerberosServiceName
        {
            get
            {
                return this.KerberosServiceNameField.Text;
            }

            set
            {
                this.KerberosServiceNameField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of session label text control.
        /// </summary>
        public string SessionLabel
        {
            get
            {
                return this.SessionLabelField.Text;
            }

            set
            {
                this.SessionLabelField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of driver string conversations control
        /// </summary>
        public string DriverStringConversions
        {
            get
            {
                return this.DriverStringConversionsField.Text;
            }

            set
            {
                this.DriverStringConversionsField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of transaction isolation control
        /// </summary>
        public string TransactionIsolation
        {
            get
            {
                return this.TransactionIsolationField.Text;
            }

            set
            {
                this.TransactionIsolationField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of ssl mode control
        /// </summary>
        public string SSLMode
        {
            get
            {
                return this.SSLModeField.Text;
            }

            set
            {
                this.SSLModeField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of ssl ca file control
        /// </summary>
        public string SSLCaFile
        {
            get
            {
                return this.SSLCaFileField.Text;
            }

            set
            {
                this.SSLCaFileField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of ssl cert file control
        /// </summary>
        public string SSLCertFile
        {
            get
            {
                return this.SSLCertFileField.Text;
            }

            set
            {
                this.SSLCertFileField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of ssl key file control
        /// </summary>
        public string SSLKeyFile
        {
            get
            {
                return this.SSLKeyFileField.Text;
            }

            set
            {
                this.SSLKeyFileField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of preferred address family control
        /// </summary>
        public string PreferredAddressFamily
        {
            get
            {
                return this.PreferredAddressFamilyField.Text;
            }

            set
            {
                this.PreferredAddressFamilyField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of OAuth Access Token control
        /// </summary>
        public string OAuthAccessToken
        {
            get
            {
                return this.OAuthAccessTokenField.Text;
            }

            set
            {
                this.OAuthAccessTokenField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of OAuth Refresh Token control
        /// </summary>
        public string OAuthRefreshToken
        {
            get
            {
                return this.OAuthRefreshTokenField.Text;
            }

            set
            {
                this.OAuthRefreshTokenField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of OAuth Client ID control
        /// </summary>
        public string OAuthClientId
        {
            get
            {
                return this.OAuthClientIdField.Text;
            }

            set
            {
                this.OAuthClientIdField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of OAuth Client Secret control
        /// </summary>
        public string OAuthClientSecret
        {
            get
            {
                return this.OAuthClientSecretField.Text;
            }

            set
            {
                this.OAuthClientSecretField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of OAuth Token Url control
        /// </summary>
        public string OAuthTokenUrl
        {
            get
            {
                return this.OAuthTokenUrlField.Text;
            }

            set
            {
                this.OAuthTokenUrlField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of OAuth Discovery Url control
        /// </summary>
        public string OAuthDiscoveryUrl
        {
            get
            {
                return this.OAuthDiscoveryUrlField.Text;
            }

            set
            {
                this.OAuthDiscoveryUrlField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of OAuth Scope control
        /// </summary>
        public string OAuthScope
        {
            get
            {
                return this.OAuthScopeField.Text;
            }

            set
            {
                this.OAuthScopeField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of auto commit check box control.
        /// </summary>
        public bool AutoCommit
        {
            get
            {
                return this.AutoCommitField.Checked;
            }

            set
            {
                this.AutoCommitField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Direct Batch Insert check box control
        /// </summary>
        public bool DirectBatchInsert
        {
            get
            {
                return this.DirectBatchInsertField.Checked;
            }

            set
            {
                this.DirectBatchInsertField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of password prompt check box control.
        /// </summary>
        public bool PasswordPrompt
        {
            get
            {
                return this.PasswordPromptField.Checked;
            }

            set
            {
                this.PasswordPromptField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of read only check box control
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.ReadOnlyField.Checked;
            }

            set
            {
                this.ReadOnlyField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Connection Load Balance check box control.
        /// </summary>
        public bool ConnectionLoadBalance
        {
            get
            {
                return this.ConnectionLoadBalanceField.Checked;
            }

            set
            {
                this.ConnectionLoadBalanceField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Log Level combo box control.
        /// </summary>
        public string LogLevel
        {
            get
            {
                return this.LogLevelField.Text;
            }

            set
            {
                this.LogLevelField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Log Path text control.
        /// </summary>
        public string LogPath
        {
            get
            {
                return this.LogPathField.Text;
            }

            set
            {
                this.LogPathField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Three Part Naming check box control.
        /// </summary>
        public bool ThreePartNaming
        {
            get
            {
                return this.ThreePartNamingField.Checked;
            }

            set
            {
                this.ThreePartNamingField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Convert Square Bracket check box control.
        /// </summary>
        public bool ConvertSquareBracketIdentifiers
        {
            get
            {
                return this.ConvertSquareBracketIdentifiersField.Checked;
            }

            set
            {
                this.ConvertSquareBracketIdentifiersField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Enforce Batch Insert Null Constraint check box control.
        /// </summary>
        public bool EnforceBatchInsertNullConstraints
        {
            get
            {
                return this.EnforceBatchInsertNullConstraintsField.Checked;
            }

            set
            {
                this.EnforceBatchInsertNullConstraintsField.Checked = value;
            }
        }

        /// <summary>
        /// Gets or sets value of Column As Char check box control.
        /// </summary>
        public bool ColumnAsChar
        {
            get
            {
                return this.ColumnAsCharField.Checked;
            }

            set
            {
                this.ColumnAsCharField.Checked = value;
            }
        }

        /// <summary>
        /// Sets value of tool tips to be displayed in specific certain case.
        /// </summary>
        public string Tooltips
        {
            set
            {
                this.ToolTipsField.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets value of backup-server-node connection property.
        /// </summary>
        public string BackupServer
        {
            get
            {
                return this.BackupServersField.Text;
            }

            set
            {
                this.BackupServersField.Text = value;
            }
        }

        /// <summary>
        /// Sets value of connection string based off the connection properties and
        /// their corresponding values.
        /// </summary>
        public string ConnectionString
        {
            set
            {
                this.ConnectionStringField.Text = value;
            }
        }
        #endregion

        #region Other UI Helpers
        /// <summary>
        /// Initialize GUI form with mapping dictionary of attribute.
        /// </summary>
        /// <param name="DSNAttributeConfig">Map dictionary between registry key and DSN attribute.</param>
        public void LoadForm(IDictionary<string, DSNAttribute> DSNAttributeConfig)
        {
            // Keys are registry attribute names and several differ from the property names:
            // "Servername", "UID", "PWD", "PromptOnNoPassword", "BackupServerNode", "Autocommit",
            // "ColumnsAsChar", "ConnSettings" and "Label". Every key must be present, or the
            // indexer throws KeyNotFoundException. The handlers are already bound when this runs.
            // Each assignment that changes a control therefore raises ShowConnectionStrings, and
            // the required fields raise DisableSaveButton.
            this.DSNName = (string)DSNAttributeConfig["DSN"].value;
            this.Description = (string)DSNAttributeConfig["Description"].value;
            this.Database = (string)DSNAttributeConfig["Database"].value;
            this.ServerName = (string)DSNAttributeConfig["Servername"].value;
            this.UserName = (string)DSNAttributeConfig["UID"].value;
            this.Password = (string)DSNAttributeConfig["PWD"].value;
            // Port and ResultBufferSize go through ToString, so the stored value may be a number
            // or a string. Any value other than null works.
            this.Port = DSNAttributeConfig["Port"].value.ToString();
            // Boolean attributes are unboxed. A stored value that is not a bool throws
            // InvalidCastException.
            this.PasswordPrompt = (bool)DSNAttributeConfig["PromptOnNoPassword"].value;
            // Setting this to true raises CheckedChanged, which disables the user name, password
            // and prompt fields.
            this.WinAuthentication = (bool)DSNAttributeConfig["WindowsAuthentication"].value;
            this.KerberosHostName = (string)DSNAttributeConfig["KerberosHostname"].value;
            this.KerberosServiceName = (string)DSNAttributeConfig["KerberosServiceName"].value;
            this.SSLMode = (string)DSNAttributeConfig["SSLMode"].value;
            this.SSLCaFile = (string)DSNAttributeConfig["SSLCaFile"].value;
            this.SSLCertFile = (string)DSNAttributeConfig["SSLCertFile"].value;
            this.SSLKeyFile = (string)DSNAttributeConfig["SSLKeyFile"].value;
            this.PreferredAddressFamily = (string)DSNAttributeConfig["PreferredAddressFamily"].value;
            this.OAuthAccessToken = (string)DSNAttributeConfig["OAuthAccessToken"].value;
            this.OAuthRefreshToken = (string)DSNAttributeConfig["OAuthRefreshToken"].value;
            this.OAuthClientId = (string)DSNAttributeConfig["OAuthClientId"].value;
            this.OAuthClientSecret = (string)DSNAttributeConfig["OAuthClientSecret"].value;
            this.OAuthTokenUrl = (string)DSNAttributeConfig["OAuthTokenUrl"].value;
            this.OAuthDiscoveryUrl = (string)DSNAttributeConfig["OAuthDiscoveryUrl"].value;
            this.OAuthScope = (string)DSNAttributeConfig["OAuthScope"].value;
            this.BackupServer = (string)DSNAttributeConfig["BackupServerNode"].value;
            this.ConnectionLoadBalance = (bool)DSNAttributeConfig["ConnectionLoadBalance"].value;
            this.AutoCommit = (bool)DSNAttributeConfig["Autocommit"].value;
            this.DirectBatchInsert = (bool)DSNAttributeConfig["DirectBatchInsert"].value;
            this.DriverStringConversions = (string)DSNAttributeConfig["DriverStringConversions"].value;
            this.ResultBufferSize = DSNAttributeConfig["ResultBufferSize"].value.ToString();
            this.ThreePartNaming = (bool)DSNAttributeConfig["ThreePartNaming"].value;
            this.ConvertSquareBracketIdentifiers = (bool)DSNAttributeConfig["ConvertSquareBracketIdentifiers"].value;
            this.EnforceBatchInsertNullConstraints = (bool)DSNAttributeConfig["EnforceBatchInsertNullConstraints"].value;
            this.ColumnAsChar = (bool)DSNAttributeConfig["ColumnsAsChar"].value;
            this.LogLevel = (string)DSNAttributeConfig["LogLevel"].value;
            this.LogPath = (string)DSNAttributeConfig["LogPath"].value;
            this.TransactionIsolation = (string)DSNAttributeConfig["TransactionIsolation"].value;
            this.SessionInitializeSQL = (string)DSNAttributeConfig["ConnSettings"].value;
            this.ReadOnly = (bool)DSNAttributeConfig["ReadOnly"].value;
            // MaxLength limits only what the user types. Values loaded here may exceed 255 or
            // 16383 characters.
            this.Locale = (string)DSNAttributeConfig["Locale"].value;
            this.SessionLabel = (string)DSNAttributeConfig["Label"].value;
        }

        /// <summary>
        /// Enable set of controls related to client logging.
        /// </summary>
        /// <param name="isEnable">True when enable, false when disable.</param>
        public void EnableLogging(bool isEnable)
        {
            if (isEnable)
                this.LoggingGroup.Show();
            else
                this.LoggingGroup.Hide();
        }

        /// <summary>
        /// Enable OK button control with parameter.
        /// </summary>
        /// <param name="isEnable">True when enable, false when disable.</param>
        public void EnableOKButton(bool isEnable)
        {
            this.OKBttn.Enabled = isEnable;
        }
        #endregion

        #region Component-Method Binding
        /// <summary>
        /// Position the dialog window and set border for better view.
        /// </summary>
        private void PositionDialog()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            // FixedDialog keeps the user from resizing, so AdjustWindowSize is the only code that
            // changes the width.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            // By default form opened collapsed.
            this.AdjustWindowSize(expand: false);
        }

        /// <summary>
        /// Limit maximize length for editable textbox.
        /// </summary>
        private void LimitTextBoxLength()
        {
            this.DSNNameField.MaxLength = DSNNameMaxLength;
            // DSNNameField is skipped so it keeps the 255-character limit set above. Every other
            // TextBox in the list gets 16383 characters. ConnectionStringField is a RichTextBox,
            // not a TextBox, so it gets no limit.
            foreach (var elem in this._GetAllDSNControl())
            {
                if (elem is TextBox && !elem.Name.Equals("DSNNameField"))
                {
                    (elem as TextBox).MaxLength = DSNAttributeMaxLength;
                }
            }
        }

        /// <summary>
        /// Bind component-method.
        /// </summary>
        private void BindComponent()
        {
            // Form buttons.
            this.CancelBttn.Click += new EventHandler(this.CancelButtonHandler);
            this.OKBttn.Click += new EventHandler(this.SaveButtonHandler);
            this.testConBttn.Click += new EventHandler(this.TestButtonHandler);
            this.FormClosing += new FormClosingEventHandler(this.DSNSetupView_FormClosing);

            // Dynamic description on hover/focus.
            this.BindDescritionOnFocus();

            // Required fields
            this.BindRequiredFieldFocus();

            // Special treatment to windows authentication
            this.BindWindowAuthenticationCheck();

            // Melnolian Doc Link
            this.BindDocLinkLabel();

            // Connection string auto expanding area
            this.BindConnectionStringDisplay();

            // Right panel expanding/collapsing toggle
            this.BindExpandingBttnClick();

            // Validation
            this.BindValidateField();
        }

        /// <summary>
        /// Bind melnolia Doc label onclick
        /// </summary>
        private void BindDocLinkLabel()
        {
            this.melnoliaDocLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.RedirectDocLinkHandler);
        }

        /// <summary>
        /// Bind component-method for input validation
        /// </summary>
        private void BindValidateField()
        {
            // Port and ResultBufferSize are validated on every keystroke. The other fields are
            // validated only when focus leaves them.
            this.PortField.TextChanged += new EventHandler(this.ValidateFieldHandler);
            this.SSLCaFileField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.SSLCertFileField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.SSLKeyFileField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.OAuthTokenUrlField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.OAuthDiscoveryUrlField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.OAuthScopeField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.ResultBufferSizeField.TextChanged += new EventHandler(this.ValidateFieldHandler);
            // The DSN name is also checked here on Leave, besides tab changes and save.
            this.DSNNameField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.LogPathField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.BackupServersField.Leave += new EventHandler(this.ValidateFieldHandler);
            this.SessionInitializeSQLField.Leave += new EventHandler(this.ValidateFieldHandler);
        }

        /// <summary>
        /// Required fields includes DSN Name, Server Name, Database, Username, Windows Authentication
        /// Bind component-method for disabling OK button
        /// </summary>
        private void BindRequiredFieldFocus()
        {
            // Raised on every change to a required field. The subscriber decides whether to call
            // EnableOKButton. Password is not among these fields.
            this.DSNNameField.TextChanged += new EventHandler(this.DisableOkButtonHandler);
            this.ServerNameField.TextChanged += new EventHandler(this.DisableOkButtonHandler);
            this.DatabaseField.TextChanged += new EventHandler(this.DisableOkButtonHandler);
            this.UserNameField.TextChanged += new EventHandler(this.DisableOkButtonHandler);
            // This binding precedes the one in BindWindowAuthenticationCheck. DisableSaveButton
            // subscribers therefore run while the user name and password fields still have their
            // old Enabled state.
            this.WindowsAuthenticationField.CheckedChanged += new EventHandler(this.DisableOkButtonHandler);
        }

        /// <summary>
        /// Bind component-method for particular case of windows authentication
        /// </summary>
        private void BindWindowAuthenticationCheck()
        {
            this.WindowsAuthenticationField.CheckedChanged += new EventHandler(this.WindowAuthenticationHandler);
        }

        /// <summary>
        /// Bind expanding button to control panel visibility
        /// </summary>
        private void BindExpandingBttnClick()
        {
            // The right panel starts hidden, matching isExpanded = false and CollapsedSize.
            this.DSNWindowSplitter.Panel2Collapsed = true;
            this.ShowRightPanelBttn.Click += new EventHandler(this.ExpandPanelHandler);
        }

        /// <summary>
        /// Bind component-method for connection string display.
        /// </summary>
        private void BindConnectionStringDisplay()
        {
            foreach (var elem in this._GetAllDSNControl())
            {
                // ConnectionStringField is a RichTextBox and gets no handler here. The preview
                // text written into it therefore never raises ShowConnectionStrings again.
                if (elem is TextBox)
                {
                    // ToolTipsField is a TextBox in this list, so each change to the description
                    // text also raises ShowConnectionStrings.
                    elem.TextChanged += new EventHandler(this.UpdateConnectionStringHandler);
                }
                else if (elem is ComboBox)
                {
                    (elem as ComboBox).SelectedIndexChanged += new EventHandler(this.UpdateConnectionStringHandler);
                }
                else if (elem is CheckBox)
                {
                    (elem as CheckBox).CheckedChanged += new EventHandler(this.UpdateConnectionStringHandler);
                }
            }
        }

        /// <summary>
        /// Bind component-method for tool tip display.
        /// </summary>
        private void BindDescritionOnFocus()
        {
            // Every listed control clears the description on Leave. Whatever ShowDescriptions
            // writes stays only while the control has focus.
            foreach (var elem in this._GetAllDSNControl())
            {
                elem.Enter += new EventHandler(this.ShowDescriptionOnEnter);
                elem.Leave += new EventHandler(this.RemoveDescriptionOnLeave);
            }
        }

        /// <summary>
        /// Get all component lined in dynamic information display group.
        /// </summary>
        /// <returns>List of component-method.</returns>
        private IList<Control> _GetAllDSNControl()
        {
            // A new list is built on each call. This list alone decides which controls get
            // descriptions, preview updates and the length limit. A field missing from it gets
            // none of these.
            return new List<Control>
            {
                this.DSNNameField,
                this.DescriptionField,
                this.ServerNameField,
                this.PortField,
                this.DatabaseField,
                this.UserNameField,
                this.PasswordField,
                this.PasswordPromptField,
                this.WindowsAuthenticationField,
                this.KerberosHostNameField,
                this.KerberosServiceNameField,
                this.SSLModeField,
                this.SSLCaFileField,
                this.SSLCertFileField,
                this.SSLKeyFileField,
                this.PreferredAddressFamilyField,
                this.OAuthAccessTokenField,
                this.OAuthRefreshTokenField,
                this.OAuthClientIdField,
                this.OAuthClientSecretField,
                this.OAuthTokenUrlField,
                this.OAuthDiscoveryUrlField,
                this.OAuthScopeField,
                this.BackupServersField,
                this.ConnectionLoadBalanceField,
                this.DirectBatchInsertField,
                this.AutoCommitField,
                this.DriverStringConversionsField,
                this.ResultBufferSizeField,
                this.LogLevelField,
                this.LogPathField,
                this.ColumnAsCharField,
                this.ThreePartNamingField,
                this.ConvertSquareBracketIdentifiersField,
                this.EnforceBatchInsertNullConstraintsField,
                this.TransactionIsolationField,
                this.ReadOnlyField,
                this.LocaleField,
                this.SessionLabelField,
                this.SessionInitializeSQLField,
                this.ToolTipsField,
                this.ConnectionStringField,
            };
        }

        #region Button Handler
        /// <summary>
        /// Fire events when cancel button clicked.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void CancelButtonHandler(object sender, EventArgs e)
        {
            // With no subscriber the flag stays true, and the DialogResult set on CancelBttn
            // closes the dialog. Escape does the same, because CancelBttn is also the form's
            // CancelButton.
            if (this.Canceled != null)
                this.isFormClosing = this.Canceled(sender, e);
        }

        /// <summary>
        /// Fire save events when clicked.
        /// Validate all the fields
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void SaveButtonHandler(object sender, EventArgs e)
        {
            // Nothing is saved while any field fails. Saved is raised only after all fields pass.
            if (!this.ValidateAll()) return;
            // The dialog closes only when a Saved subscriber exists. With none, OK validates and
            // then does nothing. The Close raises FormClosing with the flag true, so it is not
            // blocked.
            if (this.Saved != null)
            {
                this.Saved(sender, e);
                // Closes only after every Saved handler has returned. If a handler throws, the
                // dialog stays open.
                this.Close();
            }
        }

        /// <summary>
        /// Validate individual field depending on the fieldName
        /// </summary>
        /// <param name="fieldName">
        /// Field name to be validated</param>
        /// <param name="displayMsgBox">
        /// If user interation with pop-up MessageBox is needed</param>
        /// <returns>
        /// Bool value, true if Validation is successful</returns>
        public bool ValidateOneField(string fieldName, bool displayMsgBox = true)
        {
            // Field names not listed in the switch always pass.
            bool validationSuccess = true;
            switch (fieldName)
            {
                case ("PortField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "Port"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.NumericaBoxValidation_Message);
                        // Numeric fields are cleared rather than refocused. Clearing raises
                        // TextChanged, which raises ValidateField and ShowConnectionStrings again
                        // with an empty value. PortField_Leave later puts back "5433".
                        this.Port = "";
                    }

                    break;
                case ("ResultBufferSizeField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "ResultBufferSize"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.NumericaBoxValidation_Message);
                        // Cleared like Port. Leaving the empty field restores "131072" through
                        // ResultBufferSizeField_Leave.
                        this.ResultBufferSize = "";
                    }

                    break;
                case ("DSNNameField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "DSN"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.InvalidDSNNameMessage);
                        // Focus and select the whole name so the user can retype it at once.
                        // Unlike the numeric fields, the invalid text is kept.
                        this.DSNNameField.Focus();
                        this.DSNNameField.SelectAll();
                    }

                    break;
                case ("SSLCaFileField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "SSLCaFile"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.InvalidSSLCaFileMessage);
                        this.SSLCaFileField.Focus();
                        this.SSLCaFileField.SelectAll();
                    }

                    break;
                case ("SSLCertFileField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "SSLCertFile"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.InvalidSSLCertFileMessage);
                        this.SSLCertFileField.Focus();
                        this.SSLCertFileField.SelectAll();
                    }

                    break;
                case ("SSLKeyFileField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "SSLKeyFile"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.InvalidSSLKeyFileMessage);
                        this.SSLKeyFileField.Focus();
                        this.SSLKeyFileField.SelectAll();
                    }

                    break;
                case ("OAuthTokenUrlField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "OAuthTokenUrl"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.InvalidOAuthTokenUrlMessage);
                        this.OAuthTokenUrlField.Focus();
                        this.OAuthTokenUrlField.SelectAll();
                    }

                    break;
                case ("OAuthDiscoveryUrlField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "OAuthDiscoveryUrl"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.InvalidOAuthDiscoveryUrlMessage);
                        this.OAuthDiscoveryUrlField.Focus();
                        this.OAuthDiscoveryUrlField.SelectAll();
                    }

                    break;
                case ("OAuthScopeField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "OAuthScope"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.InvalidOAuthScopeMessage);
                        this.OAuthScopeField.Focus();
                        this.OAuthScopeField.SelectAll();
                    }

                    break;
                case ("LogPathField"):
                    if (!this.RegistryModel.ValidateForm(registryKeyName: "LogPath"))
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.InvalidLogPathMessage);
                        this.LogPathField.Focus();
                        this.LogPathField.SelectAll();
                    }

                    break;
                case ("BackupServersField"):
                    // Backup servers are rejected only when both conditions hold: the preview
                    // connection string is over 1024 characters and this field is non-empty. For
                    // example, a 1025-character preview with any backup server fails. The same
                    // preview with this field empty passes. The check reads the preview text, so
                    // it depends on ShowConnectionStrings having refreshed it.
                    bool isBackupServerUsed = this.ConnectionStringField.Text.Length > DSNRegistryModel.MAX_CONN_STR_LEN && this.BackupServersField.Text.Length > 0;
                    if (isBackupServerUsed)
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.FieldValueTooLongMessage);
                        this.BackupServersField.Focus();
                        this.BackupServersField.SelectAll();
                    }

                    break;
                case "SessionInitializeSQLField":
                    // Same rule as backup servers. A preview longer than 1024 characters blocks
                    // saving only while session SQL is set.
                    bool isConnSettingUsed = this.ConnectionStringField.Text.Length > DSNRegistryModel.MAX_CONN_STR_LEN && this.SessionInitializeSQLField.Text.Length > 0;
                    if (isConnSettingUsed)
                    {
                        validationSuccess = false;
                        if (displayMsgBox) MessageBox.Show(LocalizationResources.FieldValueTooLongMessage);
                        this.SessionInitializeSQLField.Focus();
                        this.SessionInitializeSQLField.SelectAll();
                    }

                    break;
            }

            return validationSuccess;
        }

        /// <summary>
        /// Validate all the fields
        /// </summary>
        private bool ValidateAll()
        {
            // Order decides which problem the user sees first. Validation stops at the first
            // failure, so only one message box and one refocus happen per OK click.
            var fields = new List<string>
            {
                "PortField",
                "ResultBufferSizeField",
                "DSNNameField",
                "LogPathField",
                "BackupServersField",
                "SessionInitializeSQLField",
                "SSLCaFileField",
                "SSLCertFileField",
                "SSLKeyFileField",
                "OAuthTokenUrlField",
                "OAuthDiscoveryUrlField",
                "OAuthScopeField"
            };

            foreach (string field in fields)
            {
                // Uses the default displayMsgBox of true, so every failure on save shows a
                // message.
                if (!this.ValidateOneField(field))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fire events when test button clicked.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void TestButtonHandler(object sender, EventArgs e)
        {
            // With no subscriber, clicking Test does nothing.
            if (this.TestConnection != null) this.TestConnection(sender, e);
        }
        #endregion

        #region Dynamic Info Display Handler
        /// <summary>
        /// Fire events when cursor enters field to display description.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void ShowDescriptionOnEnter(object sender, EventArgs e)
        {
            if (this.ShowDescriptions != null) this.ShowDescriptions(sender, e);
        }

        /// <summary>
        /// Clear the description field.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void RemoveDescriptionOnLeave(object sender, EventArgs e)
        {
            // ToolTipsField is in _GetAllDSNControl, so clearing it also raises
            // ShowConnectionStrings.
            this.Tooltips = "";
        }
        #endregion

        #region Other Handler
        /// <summary>
        /// Handle special case when "Windows Authentication" check box is checked.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        /// <remarks>
        /// Username and password are not needed but "Prompt User for password" needs to be disabled.
        /// </remarks>
        private void WindowAuthenticationHandler(object sender, EventArgs e)
        {
            bool windowAuthenticationChecked = this.WindowsAuthenticationField.Checked;
            // Fields are only disabled, not cleared. Their values stay in the properties and still
            // reach the connection string preview.
            this.UserNameField.Enabled = !windowAuthenticationChecked;
            this.PasswordField.Enabled = !windowAuthenticationChecked;
            this.PasswordPromptField.Enabled = !windowAuthenticationChecked;
        }

        /// <summary>
        /// Fire events when connection string should show on change event.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void UpdateConnectionStringHandler(object sender, EventArgs e)
        {
            // With no subscriber, the preview is never refreshed. The BackupServers and
            // SessionInitializeSQL checks then read stale text.
            if (this.ShowConnectionStrings != null) this.ShowConnectionStrings(sender, e);
        }

        /// <summary>
        /// Allow user to browse directory when path button clicked.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        /// <remarks>
        /// Unused
        /// Currently browse button for log path is not supported but can be added easily in designer.
        /// </remarks>
        private void BrowseLogPathHandler(object sender, EventArgs e)
        {
            var folderBrowser = new FolderBrowserDialog()
            {
                Description = "The absolute path of the directory to store log file",
                ShowNewFolderButton = true,
                RootFolder = Environment.SpecialFolder.MyComputer,
            };

            // SelectedPath is used only when the user confirms with OK.
            if (folderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                this.LogPath = folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Change the width displayed by window dialog size.
        /// </summary>
        /// <param name="expand">True when to expand the width, false when shrink.</param>
        private void AdjustWindowSize(bool expand)
        {
            // Autoscaling is switched on only while the width is changed.
            if (expand)
            {
                // AutoScaleMode is back to None after each resize, as the designer sets it. Both
                // branches differ only in the target width.
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Width = ExpandedSize;
                this.AutoScaleMode = AutoScaleMode.None;
            }
            else
            {
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Width = CollapsedSize;
                this.AutoScaleMode = AutoScaleMode.None;
            }
        }

        /// <summary>
        /// Enable expanding or collapsing capability for right panel.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void ExpandPanelHandler(object sender, EventArgs e)
        {
            // Panel visibility, button text and isExpanded change together. Each click flips all
            // three.
            if (!this.isExpanded)
            {
                this.DSNWindowSplitter.Panel2Collapsed = false;
                this.ShowRightPanelBttn.Text = "Less <<<";
                this.isExpanded = true;
            }
            else
            {
                this.DSNWindowSplitter.Panel2Collapsed = true;
                this.ShowRightPanelBttn.Text = "More >>>";
                this.isExpanded = false;
            }

            // Must come after the flag update, because the new value picks the width. Expanding
            // goes from 418 to 818, which widens the window by 400 for the right panel.
            this.AdjustWindowSize(this.isExpanded);
        }

        /// <summary>
        /// Delegation of validation hanlder when some field is inputted.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void ValidateFieldHandler(object sender, EventArgs e)
        {
            // Clicking Cancel moves focus off the field being edited and raises its Leave.
            // Returning here keeps a validation message from popping up in the middle of
            // cancelling.
            if (this.CancelBttn.Focused) return;
            // With no subscriber, edits are not validated until tab change or save.
            if (this.ValidateField != null) this.ValidateField(sender, e);
        }

        /// <summary>
        /// Fire events when required fields is not filled.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void DisableOkButtonHandler(object sender, EventArgs e)
        {
            if (this.DisableSaveButton != null) this.DisableSaveButton(sender, e);
        }

        /// <summary>
        /// Redirect to a specific url depending on click of link.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: LinkLabelLinkClickedEventArgs</param>
        /// <remarks>
        /// Pop out a dialog window to ask if user want to proceed redirecting.
        /// If positive, open by default web browser to the link.
        /// </remarks>
        private void RedirectDocLinkHandler(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkLabel derives from Label, so the doc link passes this cast. Its Text goes
            // straight to Process.Start and must be a target the shell can open.
            string txt = ((sender as Label).Text);
            if (txt != null)
            {
                var result = MessageBox.Show(LocalizationResources.RedirectingMessage, LocalizationResources.RedirectingMessageCaption, MessageBoxButtons.OKCancel);
                // The link opens only when the user confirms with OK.
                if (result == DialogResult.OK)
                    Process.Start(txt);
            }
        }

        /// <summary>
        /// Cancel Form closing event.
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        /// <remarks>
        /// Event that called when user click on X button on window and when clicked cancel or save button programmatically.
        /// When "X" is clicked, the form will be cancelled event or close by these exceptions.
        /// If form is by OK or Cancel button, the form will just close.
        /// </remarks>
        private void DSNSetupView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close when the last Canceled handler returned false. Cancel's Click
            // handler runs first and sets the flag, and Cancel's DialogResult.Cancel then starts
            // this close. Closing with the title-bar X or Close() raises no Canceled, and the flag
            // is still true, so the form closes.
            e.Cancel = !this.isFormClosing;
            // Reset so that only the one close following a refused Cancel is blocked. Without it,
            // every later close, including the one after a successful save, would also be
            // cancelled.
            this.isFormClosing = true;
        }

        /// <summary>
        /// Port Default Value
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void PortField_Leave(object sender, EventArgs e)
        {
            // An empty port becomes "5433" when the field is left. This raises TextChanged, so the
            // default is validated and shown in the preview.
            if (this.PortField.Text == string.Empty)
            {
                this.PortField.Text = DSNRegistryModel.PortAttrDefault;
            }
        }

        /// <summary>
        /// Keyboard bindings for Ports Field
        /// Paste,Copy,Cut
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.Windows.Forms.KeyEventArgs</param>
        private void PortField_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData must match exactly. Ctrl+V with Shift or Alt also held falls through every
            // check.
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                (sender as TextBox).Paste();
                return;
            }

            if (e.KeyData == (Keys.C | Keys.Control))
            {
                (sender as TextBox).Copy();
                return;
            }

            if (e.KeyData == (Keys.X | Keys.Control))
            {
                (sender as TextBox).Cut();
            }
        }

        /// <summary>
        /// ResultBufferSize Default Value
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.EventArgs</param>
        private void ResultBufferSizeField_Leave(object sender, EventArgs e)
        {
            if (this.ResultBufferSizeField.Text == string.Empty)
            {
                // An empty buffer size becomes "131072" when left, that is 128 × 1024.
                this.ResultBufferSizeField.Text = DSNRegistryModel.ResultBufferSizeDefault;
            }
        }

        /// <summary>
        /// Default value for Kerberos Service Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KerberosServiceNameField_Leave(object sender, EventArgs e)
        {
            if (this.KerberosServiceNameField.Text == string.Empty)
            {
                // An empty service name becomes "melnolia" only on Leave. LoadForm can still set
                // an empty value.
                this.KerberosServiceNameField.Text = "melnolia";
            }
        }

        /// <summary>
        /// Keyboard bindings for ResultBufferSige Field
        /// Paste,Copy,Cut
        /// </summary>
        /// <param name="sender">Type: System.Object</param>
        /// <param name="e">Type: System.Windows.Forms.KeyEventArgs</param>
        private void ResultBufferSizeField_KeyUp(object sender, KeyEventArgs e)
        {
            // Same exact-match rule as PortField_KeyUp. Only Ctrl+V, Ctrl+C and Ctrl+X are
            // handled.
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                (sender as TextBox).Paste();
                return;
            }

            if (e.KeyData == (Keys.C | Keys.Control))
            {
                (sender as TextBox).Copy();
                return;
            }

            if (e.KeyData == (Keys.X | Keys.Control))
            {
                (sender as TextBox).Cut();
            }
        }
        #endregion

        #endregion
        #endregion

    }
}
