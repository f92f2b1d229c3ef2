namespace GaldeNo
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Class for initializing GUI controll
    /// </summary>
    public partial class DSNSetupView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DSNSetupView));
            this.DSNWindowSplitter = new SplitContainer();
            this.DSNSetupTabControl = new TabControl();
            this.BasicSettingsTab = new TabPage();
            this.AuthenticationBox = new GroupBox();
            this.WindowsAuthenticationField = new CustomizedCheckBox();
            this.PasswordPromptField = new CustomizedCheckBox();
            this.PasswordField = new TextBox();
            this.UserNameField = new TextBox();
            this.WindowAuthenticaionLabel = new Label();
            this.PasswordPromptLabel = new Label();
            this.PasswordLabel = new Label();
            this.UserNameLabel = new Label();
            this.ConnectionInfoBox = new GroupBox();
            this.ConnectionLoadBalanceField = new CustomizedCheckBox();
            this.BackupServersField = new TextBox();
            this.ConnectionLoadBalancingLabel = new Label();
            this.BackupServersLabel = new Label();
            this.DatabaseField = new TextBox();
            this.PortField = new NumericTextBox();
            this.ServerNameField = new TextBox();
            this.DescriptionField = new TextBox();
            this.DSNNameField = new TextBox();
            this.DatabaseLabel = new Label();
            this.PortLabel = new Label();
            this.ServerNameLabel = new Label();
            this.DescriptionLabel = new Label();
            this.DSNNameLabel = new Label();
            this.ClientSettingsTab = new TabPage();
            this.OAuthBox = new GroupBox();
            this.OAuthTokenUrlField = new TextBox();
            this.OAuthTokenUrlLabel = new Label();
            this.OAuthClientSecretField = new TextBox();
            this.OAuthClientIdField = new TextBox();
            this.OAuthClientSecretLabel = new Label();
            this.OAuthClientIdLabel = new Label();
            this.OAuthRefreshTokenField = new TextBox();
            this.OAuthAccessTokenField = new TextBox();
            this.OAuthRefreshTokenLabel = new Label();
            this.OAuthAccessTokenLabel = new Label();
            this.ThirdPartyGroup = new GroupBox();
            this.EnforceBatchInsertNullConstraintsField = new CustomizedCheckBox();
            this.EnforceBatchInsertNullConstraintsLabel = new Label();
            this.ColumnAsCharField = new CustomizedCheckBox();
            this.ThreePartNamingField = new CustomizedCheckBox();
            this.ConvertSquareBracketIdentifiersField = new CustomizedCheckBox();
            this.ThreePartNamingLabel = new Label();
            this.ColumnAsCharLabel = new Label();
            this.ConvertSquareBracketIdentifiersLabel = new Label();
            this.LoggingGroup = new GroupBox();
            this.LogLevelField = new ComboBox();
            this.LogPathField = new TextBox();
            this.LogPathLabel = new Label();
            this.LogLevelLabel = new Label();
            this.DriverOptionsGroup = new GroupBox();
            this.DirectBatchInsertLabel = new Label();
            this.DriverStringConversionsField = new ComboBox();
            this.DirectBatchInsertField = new CustomizedCheckBox();
            this.AutoCommitField = new CustomizedCheckBox();
            this.ResultBufferSizeField = new NumericTextBox();
            this.ResultBufferSizeLabel = new Label();
            this.DriverStringConversionsLabel = new Label();
            this.AutoCommitLabel = new Label();
            this.AdvancedConnectivityGroup = new GroupBox();
            this.PreferredAddressFamilyLabel = new Label();
            this.PreferredAddressFamilyField = new ComboBox();
            this.SSLCaFileField = new TextBox();
            this.SSLKeyFileField = new TextBox();
            this.SSLCertFileField = new TextBox();
            this.SSLCaFileLabel = new Label();
            this.SSLKeyFileLabel = new Label();
            this.SSLCertFileLabel = new Label();
            this.SSLModeField = new ComboBox();
            this.KerberosServiceNameField = new TextBox();
            this.KerberosHostNameField = new TextBox();
            this.SSLModeLabel = new Label();
            this.KerberosServiceNameLabel = new Label();
            this.KerberosHostNameLabel = new Label();
            this.ServerSettingsTab = new TabPage();
            this.MiscGroup = new GroupBox();
            this.SessionLabelField = new TextBox();
            this.SessionInitializeSQLField = new TextBox();
            this.SessionInitializeSQLLabel = new Label();
            this.SessionLabelLabel = new Label();
            this.SessionOptionsGroup = new GroupBox();
            this.TransactionIsolationField = new ComboBox();
            this.ReadOnlyField = new CustomizedCheckBox();
            this.LocaleField = new TextBox();
            this.LocalLabel = new Label();
            this.ReadOnlyLabel = new Label();
            this.TransactionIsolationLabel = new Label();
            this.AboutTab = new TabPage();
            this.aboutTabTittleLabel = new Label();
            this.label4 = new Label();
            this.driverVersionLabel = new Label();
            this.melnoliaDocLabel = new LinkLabel();
            this.pictureBox1 = new PictureBox();
            this.ToolTipsGroup = new GroupBox();
            this.ToolTipsField = new TextBox();
            this.ConnectionStringGroup = new GroupBox();
            this.ConnectionStringField = new RichTextBox();
            this.testConBttn = new Button();
            this.CancelBttn = new Button();
            this.OKBttn = new Button();
            this.ShowRightPanelBttn = new Button();
            this.OAuthDiscoveryUrlField = new TextBox();
            this.OAuthDiscoveryUrlLabel = new Label();
            this.OAuthScopeField = new TextBox();
            this.OAuthScopeLabel = new Label();
            this.DSNWindowSplitter.Panel1.SuspendLayout();
            this.DSNWindowSplitter.Panel2.SuspendLayout();
            this.DSNWindowSplitter.SuspendLayout();
            this.DSNSetupTabControl.SuspendLayout();
            this.BasicSettingsTab.SuspendLayout();
            this.AuthenticationBox.SuspendLayout();
            this.ConnectionInfoBox.SuspendLayout();
            this.ClientSettingsTab.SuspendLayout();
            this.OAuthBox.SuspendLayout();
            this.ThirdPartyGroup.SuspendLayout();
            this.LoggingGroup.SuspendLayout();
            this.DriverOptionsGroup.SuspendLayout();
            this.AdvancedConnectivityGroup.SuspendLayout();
            this.ServerSettingsTab.SuspendLayout();
            this.MiscGroup.SuspendLayout();
            this.SessionOptionsGroup.SuspendLayout();
            this.AboutTab.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.ToolTipsGroup.SuspendLayout();
            this.ConnectionStringGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // DSNWindowSplitter
            // 
            resources.ApplyResources(this.DSNWindowSplitter, "DSNWindowSplitter");
            this.DSNWindowSplitter.Name = "DSNWindowSplitter";
            // 
            // DSNWindowSplitter.Panel1
            // 
            resources.ApplyResources(this.DSNWindowSplitter.Panel1, "DSNWindowSplitter.Panel1");
            this.DSNWindowSplitter.Panel1.Controls.Add(this.DSNSetupTabControl);
            // 
            // DSNWindowSplitter.Panel2
            // 
            this.DSNWindowSplitter.Panel2.Controls.Add(this.ToolTipsGroup);
            this.DSNWindowSplitter.Panel2.Controls.Add(this.ConnectionStringGroup);
            // 
            // DSNSetupTabControl
            // 
            this.DSNSetupTabControl.Controls.Add(this.BasicSettingsTab);
            this.DSNSetupTabControl.Controls.Add(this.ClientSettingsTab);
            this.DSNSetupTabControl.Controls.Add(this.ServerSettingsTab);
            this.DSNSetupTabControl.Controls.Add(this.AboutTab);
            resources.ApplyResources(this.DSNSetupTabControl, "DSNSetupTabControl");
            this.DSNSetupTabControl.Name = "DSNSetupTabControl";
            this.DSNSetupTabControl.SelectedIndex = 0;
            // 
            // BasicSettingsTab
            // 
            this.BasicSettingsTab.Controls.Add(this.AuthenticationBox);
            this.BasicSettingsTab.Controls.Add(this.ConnectionInfoBox);
            resources.ApplyResources(this.BasicSettingsTab, "BasicSettingsTab");
            this.BasicSettingsTab.Name = "BasicSettingsTab";
            this.BasicSettingsTab.UseVisualStyleBackColor = true;
            // 
            // AuthenticationBox
            // 
            this.AuthenticationBox.Controls.Add(this.WindowsAuthenticationField);
            this.AuthenticationBox.Controls.Add(this.PasswordPromptField);
            this.AuthenticationBox.Controls.Add(this.PasswordField);
            this.AuthenticationBox.Controls.Add(this.UserNameField);
            this.AuthenticationBox.Controls.Add(this.WindowAuthenticaionLabel);
            this.AuthenticationBox.Controls.Add(this.PasswordPromptLabel);
            this.AuthenticationBox.Controls.Add(this.PasswordLabel);
            this.AuthenticationBox.Controls.Add(this.UserNameLabel);
            resources.ApplyResources(this.AuthenticationBox, "AuthenticationBox");
            this.AuthenticationBox.Name = "AuthenticationBox";
            this.AuthenticationBox.TabStop = false;
            // 
            // WindowsAuthenticationField
            // 
            resources.ApplyResources(this.WindowsAuthenticationField, "WindowsAuthenticationField");
            this.WindowsAuthenticationField.Name = "WindowsAuthenticationField";
            this.WindowsAuthenticationField.UseVisualStyleBackColor = true;
            // 
            // PasswordPromptField
            // 
            resources.ApplyResources(this.PasswordPromptField, "PasswordPromptField");
            this.PasswordPromptField.Name = "PasswordPromptField";
            this.PasswordPromptField.UseVisualStyleBackColor = true;
            // 
            // PasswordField
            // 
            resources.ApplyResources(this.PasswordField, "PasswordField");
            this.PasswordField.Name = "PasswordField";
            this.PasswordField.UseSystemPasswordChar = true;
            // 
            // UserNameField
            // 
            resources.ApplyResources(this.UserNameField, "UserNameField");
            this.UserNameField.Name = "UserNameField";
            // 
            // WindowAuthenticaionLabel
            // 
            resources.ApplyResources(this.WindowAuthenticaionLabel, "WindowAuthenticaionLabel");
            this.WindowAuthenticaionLabel.Name = "WindowAuthenticaionLabel";
            // 
            // PasswordPromptLabel
            // 
            resources.ApplyResources(this.PasswordPromptLabel, "PasswordPromptLabel");
            this.PasswordPromptLabel.Name = "PasswordPromptLabel";
            // 
            // PasswordLabel
            // 
            resources.ApplyResources(this.PasswordLabel, "PasswordLabel");
            this.PasswordLabel.Name = "PasswordLabel";
            // 
            // UserNameLabel
            // 
            resources.ApplyResources(this.UserNameLabel, "UserNameLabel");
            this.UserNameLabel.Name = "UserNameLabel";
            // 
            // ConnectionInfoBox
            // 
            this.ConnectionInfoBox.Controls.Add(this.ConnectionLoadBalanceField);
            this.ConnectionInfoBox.Controls.Add(this.BackupServersField);
            this.ConnectionInfoBox.Controls.Add(this.ConnectionLoadBalancingLabel);
            this.ConnectionInfoBox.Controls.Add(this.BackupServersLabel);
            this.ConnectionInfoBox.Controls.Add(this.DatabaseField);
            this.ConnectionInfoBox.Controls.Add(this.PortField);
            this.ConnectionInfoBox.Controls.Add(this.ServerNameField);
            this.ConnectionInfoBox.Controls.Add(this.DescriptionField);
            this.ConnectionInfoBox.Controls.Add(this.DSNNameField);
            this.ConnectionInfoBox.Controls.Add(this.DatabaseLabel);
            this.ConnectionInfoBox.Controls.Add(this.PortLabel);
            this.ConnectionInfoBox.Controls.Add(this.ServerNameLabel);
            this.ConnectionInfoBox.Controls.Add(this.DescriptionLabel);
            this.ConnectionInfoBox.Controls.Add(this.DSNNameLabel);
            resources.ApplyResources(this.ConnectionInfoBox, "ConnectionInfoBox");
            this.ConnectionInfoBox.Name = "ConnectionInfoBox";
            this.ConnectionInfoBox.TabStop = false;
            // 
            // ConnectionLoadBalanceField
            // 
            resources.ApplyResources(this.ConnectionLoadBalanceField, "ConnectionLoadBalanceField");
            this.ConnectionLoadBalanceField.Name = "ConnectionLoadBalanceField";
            this.ConnectionLoadBalanceField.UseVisualStyleBackColor = true;
            // 
            // BackupServersField
            // 
            resources.ApplyResources(this.BackupServersField, "BackupServersField");
            this.BackupServersField.Name = "BackupServersField";
            // 
            // ConnectionLoadBalancingLabel
            // 
            resources.ApplyResources(this.ConnectionLoadBalancingLabel, "ConnectionLoadBalancingLabel");
            this.ConnectionLoadBalancingLabel.Name = "ConnectionLoadBalancingLabel";
            // 
            // BackupServersLabel
            // 
            resources.ApplyResources(this.BackupServersLabel, "BackupServersLabel");
            this.BackupServersLabel.Name = "BackupServersLabel";
            // 
            // DatabaseField
            // 
            resources.ApplyResources(this.DatabaseField, "DatabaseField");
            this.DatabaseField.Name = "DatabaseField";
            // 
            // PortField
            // 
            this.PortField.AllowSpace = false;
            resources.ApplyResources(this.PortField, "PortField");
            this.PortField.Name = "PortField";
            this.PortField.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PortField_KeyUp);
            this.PortField.Leave += new System.EventHandler(this.PortField_Leave);
            // 
            // ServerNameField
            // 
            resources.ApplyResources(this.ServerNameField, "ServerNameField");
            this.ServerNameField.Name = "ServerNameField";
            // 
            // DescriptionField
            // 
            resources.ApplyResources(this.DescriptionField, "DescriptionField");
            this.DescriptionField.Name = "DescriptionField";
            // 
            // DSNNameField
            // 
            resources.ApplyResources(this.DSNNameField, "DSNNameField");
            this.DSNNameField.Name = "DSNNameField";
            // 
            // DatabaseLabel
            // 
            resources.ApplyResources(this.DatabaseLabel, "DatabaseLabel");
            this.DatabaseLabel.Name = "DatabaseLabel";
            // 
            // PortLabel
            // 
            resources.ApplyResources(this.PortLabel, "PortLabel");
            this.PortLabel.Name = "PortLabel";
            // 
            // ServerNameLabel
            // 
            resources.ApplyResources(this.ServerNameLabel, "ServerNameLabel");
            this.ServerNameLabel.Name = "ServerNameLabel";
            // 
            // DescriptionLabel
            // 
            resources.ApplyResources(this.DescriptionLabel, "DescriptionLabel");
            this.DescriptionLabel.Name = "DescriptionLabel";
            // 
            // DSNNameLabel
            // 
            resources.ApplyResources(this.DSNNameLabel, "DSNNameLabel");
            this.DSNNameLabel.Name = "DSNNameLabel";
            // 
            // ClientSettingsTab
            // 
            this.ClientSettingsTab.Controls.Add(this.OAuthBox);
            this.ClientSettingsTab.Controls.Add(this.ThirdPartyGroup);
            this.ClientSettingsTab.Controls.Add(this.LoggingGroup);
            this.ClientSettingsTab.Controls.Add(this.DriverOptionsGroup);
            this.ClientSettingsTab.Controls.Add(this.AdvancedConnectivityGroup);
            resources.ApplyResources(this.ClientSettingsTab, "ClientSettingsTab");
            this.ClientSettingsTab.Name = "ClientSettingsTab";
            this.ClientSettingsTab.UseVisualStyleBackColor = true;
            // 
            // OAuthBox
            // 
            this.OAuthBox.Controls.Add(this.OAuthScopeField);
            this.OAuthBox.Controls.Add(this.OAuthScopeLabel);
            this.OAuthBox.Controls.Add(this.OAuthDiscoveryUrlField);
            this.OAuthBox.Controls.Add(this.OAuthDiscoveryUrlLabel);
            this.OAuthBox.Controls.Add(this.OAuthTokenUrlField);
            this.OAuthBox.Controls.Add(this.OAuthTokenUrlLabel);
            this.OAuthBox.Controls.Add(this.OAuthClientSecretField);
            this.OAuthBox.Controls.Add(this.OAuthClientIdField);
            this.OAuthBox.Controls.Add(this.OAuthClientSecretLabel);
            this.OAuthBox.Controls.Add(this.OAuthClientIdLabel);
            this.OAuthBox.Controls.Add(this.OAuthRefreshTokenField);
            this.OAuthBox.Controls.Add(this.OAuthAccessTokenField);
            this.OAuthBox.Controls.Add(this.OAuthRefreshTokenLabel);
            this.OAuthBox.Controls.Add(this.OAuthAccessTokenLabel);
            resources.ApplyResources(this.OAuthBox, "OAuthBox");
            this.OAuthBox.Name = "OAuthBox";
            this.OAuthBox.TabStop = false;
            // 
            // OAuthTokenUrlField
            // 
            resources.ApplyResources(this.OAuthTokenUrlField, "OAuthTokenUrlField");
            this.OAuthTokenUrlField.Name = "OAuthTokenUrlField";
            // 
            // OAuthTokenUrlLabel
            // 
            resources.ApplyResources(this.OAuthTokenUrlLabel, "OAuthTokenUrlLabel");
            this.OAuthTokenUrlLabel.Name = "OAuthTokenUrlLabel";
            // 
            // OAuthClientSecretField
            // 
            resources.ApplyResources(this.OAuthClientSecretField, "OAuthClientSecretField");
            this.OAuthClientSecretField.Name = "OAuthClientSecretField";
            this.OAuthClientSecretField.UseSystemPasswordChar = true;
            // 
            // OAuthClientIdField
            // 
            resources.ApplyResources(this.OAuthClientIdField, "OAuthClientIdField");
            this.OAuthClientIdField.Name = "OAuthClientIdField";
            // 
            // OAuthClientSecretLabel
            // 
            resources.ApplyResources(this.OAuthClientSecretLabel, "OAuthClientSecretLabel");
            this.OAuthClientSecretLabel.Name = "OAuthClientSecretLabel";
            // 
            // OAuthClientIdLabel
            // 
            resources.ApplyResources(this.OAuthClientIdLabel, "OAuthClientIdLabel");
            this.OAuthClientIdLabel.Name = "OAuthClientIdLabel";
            // 
            // OAuthRefreshTokenField
            // 
            resources.ApplyResources(this.OAuthRefreshTokenField, "OAuthRefreshTokenField");
            this.OAuthRefreshTokenField.Name = "OAuthRefreshTokenField";
            // 
            // OAuthAccessTokenField
            // 
            resources.ApplyResources(this.OAuthAccessTokenField, "OAuthAccessTokenField");
            this.OAuthAccessTokenField.Name = "OAuthAccessTokenField";
            // 
            // OAuthRefreshTokenLabel
            // 
            resources.ApplyResources(this.OAuthRefreshTokenLabel, "OAuthRefreshTokenLabel");
            this.OAuthRefreshTokenLabel.Name = "OAuthRefreshTokenLabel";
            // 
            // OAuthAccessTokenLabel
            // 
            resources.ApplyResources(this.OAuthAccessTokenLabel, "OAuthAccessTokenLabel");
            this.OAuthAccessTokenLabel.Name = "OAuthAccessTokenLabel";
            // 
            // ThirdPartyGroup
            // 
            this.ThirdPartyGroup.Controls.Add(this.EnforceBatchInsertNullConstraintsField);
            this.ThirdPartyGroup.Controls.Add(this.EnforceBatchInsertNullConstraintsLabel);
            this.ThirdPartyGroup.Controls.Add(this.ColumnAsCharField);
            this.ThirdPartyGroup.Controls.Add(this.ThreePartNamingField);
            this.ThirdPartyGroup.Controls.Add(this.ConvertSquareBracketIdentifiersField);
            this.ThirdPartyGroup.Controls.Add(this.ThreePartNamingLabel);
            this.ThirdPartyGroup.Controls.Add(this.ColumnAsCharLabel);
            this.ThirdPartyGroup.Controls.Add(this.ConvertSquareBracketIdentifiersLabel);
            resources.ApplyResources(this.ThirdPartyGroup, "ThirdPartyGroup");
            this.ThirdPartyGroup.Name = "ThirdPartyGroup";
            this.ThirdPartyGroup.TabStop = false;
            // 
            // EnforceBatchInsertNullConstraintsField
            // 
            resources.ApplyResources(this.EnforceBatchInsertNullConstraintsField, "EnforceBatchInsertNullConstraintsField");
            this.EnforceBatchInsertNullConstraintsField.Name = "EnforceBatchInsertNullConstraintsField";
            this.EnforceBatchInsertNullConstraintsField.UseVisualStyleBackColor = true;
            // 
            // EnforceBatchInsertNullConstraintsLabel
            // 
            resources.ApplyResources(this.EnforceBatchInsertNullConstraintsLabel, "EnforceBatchInsertNullConstraintsLabel");
            this.EnforceBatchInsertNullConstraintsLabel.Name = "EnforceBatchInsertNullConstraintsLabel";
            // 
            // ColumnAsCharField
            // 
            resources.ApplyResources(this.ColumnAsCharField, "ColumnAsCharField");
            this.ColumnAsCharField.Name = "ColumnAsCharField";
            this.ColumnAsCharField.UseVisualStyleBackColor = true;
            // 
            // ThreePartNamingField
            // 
            resources.ApplyResources(this.ThreePartNamingField, "ThreePartNamingField");
            this.ThreePartNamingField.Name = "ThreePartNamingField";
            this.ThreePartNamingField.UseVisualStyleBackColor = true;
            // 
            // ConvertSquareBracketIdentifiersField
            // 
            resources.ApplyResources(this.ConvertSquareBracketIdentifiersField, "ConvertSquareBracketIdentifiersField");
            this.ConvertSquareBracketIdentifiersField.Name = "ConvertSquareBracketIdentifiersField";
            this.ConvertSquareBracketIdentifiersField.UseVisualStyleBackColor = true;
            // 
            // ThreePartNamingLabel
            // 
            resources.ApplyResources(this.ThreePartNamingLabel, "ThreePartNamingLabel");
            this.ThreePartNamingLabel.Name = "ThreePartNamingLabel";
            // 
            // ColumnAsCharLabel
            // 
            resources.ApplyResources(this.ColumnAsCharLabel, "ColumnAsCharLabel");
            this.ColumnAsCharLabel.Name = "ColumnAsCharLabel";
            // 
            // ConvertSquareBracketIdentifiersLabel
            // 
            resources.ApplyResources(this.ConvertSquareBracketIdentifiersLabel, "ConvertSquareBracketIdentifiersLabel");
            this.ConvertSquareBracketIdentifiersLabel.Name = "ConvertSquareBracketIdentifiersLabel";
            // 
            // LoggingGroup
            // 
            this.LoggingGroup.Controls.Add(this.LogLevelField);
            this.LoggingGroup.Controls.Add(this.LogPathField);
            this.LoggingGroup.Controls.Add(this.LogPathLabel);
            this.LoggingGroup.Controls.Add(this.LogLevelLabel);
            resources.ApplyResources(this.LoggingGroup, "LoggingGroup");
            this.LoggingGroup.Name = "LoggingGroup";
            this.LoggingGroup.TabStop = false;
            // 
            // LogLevelField
            // 
            this.LogLevelField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.LogLevelField.FormattingEnabled = true;
            resources.ApplyResources(this.LogLevelField, "LogLevelField");
            this.LogLevelField.Items.AddRange(new object[] {
            resources.GetString("LogLevelField.Items"),
            resources.GetString("LogLevelField.Items1"),
            resources.GetString("LogLevelField.Items2"),
            resources.GetString("LogLevelField.Items3"),
            resources.GetString("LogLevelField.Items4"),
            resources.GetString("LogLevelField.Items5"),
            resources.GetString("LogLevelField.Items6")});
            this.LogLevelField.Name = "LogLevelField";
            // 
            // LogPathField
            // 
            resources.ApplyResources(this.LogPathField, "LogPathField");
            this.LogPathField.Name = "LogPathField";
            // 
            // LogPathLabel
            // 
            resources.ApplyResources(this.LogPathLabel, "LogPathLabel");
            this.LogPathLabel.Name = "LogPathLabel";
            // 
            // LogLevelLabel
            // 
            resources.ApplyResources(this.LogLevelLabel, "LogLevelLabel");
            this.LogLevelLabel.Name = "LogLevelLabel";
            // 
            // DriverOptionsGroup
            // 
            this.DriverOptionsGroup.Controls.Add(this.DirectBatchInsertLabel);
            this.DriverOptionsGroup.Controls.Add(this.DriverStringConversionsField);
            this.DriverOptionsGroup.Controls.Add(this.DirectBatchInsertField);
            this.DriverOptionsGroup.Controls.Add(this.AutoCommitField);
            this.DriverOptionsGroup.Controls.Add(this.ResultBufferSizeField);
            this.DriverOptionsGroup.Controls.Add(this.ResultBufferSizeLabel);
            this.DriverOptionsGroup.Controls.Add(this.DriverStringConversionsLabel);
            this.DriverOptionsGroup.Controls.Add(this.AutoCommitLabel);
            resources.ApplyResources(this.DriverOptionsGroup, "DriverOptionsGroup");
            this.DriverOptionsGroup.Name = "DriverOptionsGroup";
            this.DriverOptionsGroup.TabStop = false;
            // 
            // DirectBatchInsertLabel
            // 
            resources.ApplyResources(this.DirectBatchInsertLabel, "DirectBatchInsertLabel");
            this.DirectBatchInsertLabel.Name = "DirectBatchInsertLabel";
            // 
            // DriverStringConversionsField
            // 
            this.DriverStringConversionsField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DriverStringConversionsField.FormattingEnabled = true;
            this.DriverStringConversionsField.Items.AddRange(new object[] {
            resources.GetString("DriverStringConversionsField.Items"),
            resources.GetString("DriverStringConversionsField.Items1"),
            resources.GetString("DriverStringConversionsField.Items2"),
            resources.GetString("DriverStringConversionsField.Items3")});
            resources.ApplyResources(this.DriverStringConversionsField, "DriverStringConversionsField");
            this.DriverStringConversionsField.Name = "DriverStringConversionsField";
            // 
            // DirectBatchInsertField
            // 
            resources.ApplyResources(this.DirectBatchInsertField, "DirectBatchInsertField");
            this.DirectBatchInsertField.Name = "DirectBatchInsertField";
            this.DirectBatchInsertField.UseVisualStyleBackColor = true;
            // 
            // AutoCommitField
            // 
            resources.ApplyResources(this.AutoCommitField, "AutoCommitField");
            this.AutoCommitField.Name = "AutoCommitField";
            this.AutoCommitField.UseVisualStyleBackColor = true;
            // 
            // ResultBufferSizeField
            // 
            this.ResultBufferSizeField.AllowSpace = false;
            resources.ApplyResources(this.ResultBufferSizeField, "ResultBufferSizeField");
            this.ResultBufferSizeField.Name = "ResultBufferSizeField";
            this.ResultBufferSizeField.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ResultBufferSizeField_KeyUp);
            this.ResultBufferSizeField.Leave += new System.EventHandler(this.ResultBufferSizeField_Leave);
            // 
            // ResultBufferSizeLabel
            // 
            resources.ApplyResources(this.ResultBufferSizeLabel, "ResultBufferSizeLabel");
            this.ResultBufferSizeLabel.Name = "ResultBufferSizeLabel";
            // 
            // DriverStringConversionsLabel
            // 
            resources.ApplyResources(this.DriverStringConversionsLabel, "DriverStringConversionsLabel");
            this.DriverStringConversionsLabel.Name = "DriverStringConversionsLabel";
            // 
            // AutoCommitLabel
            // 
            resources.ApplyResources(this.AutoCommitLabel, "AutoCommitLabel");
            this.AutoCommitLabel.Name = "AutoCommitLabel";
            // 
            // AdvancedConnectivityGroup
            // 
            this.AdvancedConnectivityGroup.Controls.Add(this.PreferredAddressFamilyLabel);
            this.AdvancedConnectivityGroup.Controls.Add(this.PreferredAddressFamilyField);
            this.AdvancedConnectivityGroup.Controls.Add(this.SSLCaFileField);
            this.AdvancedConnectivityGroup.Controls.Add(this.SSLKeyFileField);
            this.AdvancedConnectivityGroup.Controls.Add(this.SSLCertFileField);
            this.AdvancedConnectivityGroup.Controls.Add(this.SSLCaFileLabel);
            this.AdvancedConnectivityGroup.Controls.Add(this.SSLKeyFileLabel);
            this.AdvancedConnectivityGroup.Controls.Add(this.SSLCertFileLabel);
            this.AdvancedConnectivityGroup.Controls.Add(this.SSLModeField);
            this.AdvancedConnectivityGroup.Controls.Add(this.KerberosServiceNameField);
            this.AdvancedConnectivityGroup.Controls.Add(this.KerberosHostNameField);
            this.AdvancedConnectivityGroup.Controls.Add(this.SSLModeLabel);
            this.AdvancedConnectivityGroup.Controls.Add(this.KerberosServiceNameLabel);
            this.AdvancedConnectivityGroup.Controls.Add(this.KerberosHostNameLabel);
            resources.ApplyResources(this.AdvancedConnectivityGroup, "AdvancedConnectivityGroup");
            this.AdvancedConnectivityGroup.Name = "AdvancedConnectivityGroup";
            this.AdvancedConnectivityGroup.TabStop = false;
            // 
            // PreferredAddressFamilyLabel
            // 
            resources.ApplyResources(this.PreferredAddressFamilyLabel, "PreferredAddressFamilyLabel");
            this.PreferredAddressFamilyLabel.Name = "PreferredAddressFamilyLabel";
            // 
            // PreferredAddressFamilyField
            // 
            this.PreferredAddressFamilyField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PreferredAddressFamilyField.FormattingEnabled = true;
            this.PreferredAddressFamilyField.Items.AddRange(new object[] {
            resources.GetString("PreferredAddressFamilyField.Items"),
            resources.GetString("PreferredAddressFamilyField.Items1"),
            resources.GetString("PreferredAddressFamilyField.Items2")});
            resources.ApplyResources(this.PreferredAddressFamilyField, "PreferredAddressFamilyField");
            this.PreferredAddressFamilyField.Name = "PreferredAddressFamilyField";
            // 
            // SSLCaFileField
            // 
            resources.ApplyResources(this.SSLCaFileField, "SSLCaFileField");
            this.SSLCaFileField.Name = "SSLCaFileField";
            // 
            // SSLKeyFileField
            // 
            resources.ApplyResources(this.SSLKeyFileField, "SSLKeyFileField");
            this.SSLKeyFileField.Name = "SSLKeyFileField";
            // 
            // SSLCertFileField
            // 
            resources.ApplyResources(this.SSLCertFileField, "SSLCertFileField");
            this.SSLCertFileField.Name = "SSLCertFileField";
            // 
            // SSLCaFileLabel
            // 
            resources.ApplyResources(this.SSLCaFileLabel, "SSLCaFileLabel");
            this.SSLCaFileLabel.Name = "SSLCaFileLabel";
            // 
            // SSLKeyFileLabel
            // 
            resources.ApplyResources(this.SSLKeyFileLabel, "SSLKeyFileLabel");
            this.SSLKeyFileLabel.Name = "SSLKeyFileLabel";
            // 
            // SSLCertFileLabel
            // 
            resources.ApplyResources(this.SSLCertFileLabel, "SSLCertFileLabel");
            this.SSLCertFileLabel.Name = "SSLCertFileLabel";
            // 
            // SSLModeField
            // 
            this.SSLModeField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SSLModeField.FormattingEnabled = true;
            this.SSLModeField.Items.AddRange(new object[] {
            resources.GetString("SSLModeField.Items"),
            resources.GetString("SSLModeField.Items1"),
            resources.GetString("SSLModeField.Items2"),
            resources.GetString("SSLModeField.Items3"),
            resources.GetString("SSLModeField.Items4"),
            resources.GetString("SSLModeField.Items5")});
            resources.ApplyResources(this.SSLModeField, "SSLModeField");
            this.SSLModeField.Name = "SSLModeField";
            // 
            // KerberosServiceNameField
            // 
            resources.ApplyResources(this.KerberosServiceNameField, "KerberosServiceNameField");
            this.KerberosServiceNameField.Name = "KerberosServiceNameField";
            this.KerberosServiceNameField.Leave += new System.EventHandler(this.KerberosServiceNameField_Leave);
            // 
            // KerberosHostNameField
            // 
            resources.ApplyResources(this.KerberosHostNameField, "KerberosHostNameField");
            this.KerberosHostNameField.Name = "KerberosHostNameField";
            // 
            // SSLModeLabel
            // 
            resources.ApplyResources(this.SSLModeLabel, "SSLModeLabel");
            this.SSLModeLabel.Name = "SSLModeLabel";
            // 
            // KerberosServiceNameLabel
            // 
            resources.ApplyResources(this.KerberosServiceNameLabel, "KerberosServiceNameLabel");
            this.KerberosServiceNameLabel.Name = "KerberosServiceNameLabel";
            // 
            // KerberosHostNameLabel
            // 
            resources.ApplyResources(this.KerberosHostNameLabel, "KerberosHostNameLabel");
            this.KerberosHostNameLabel.Name = "KerberosHostNameLabel";
            // 
            // ServerSettingsTab
            // 
            this.ServerSettingsTab.Controls.Add(this.MiscGroup);
            this.ServerSettingsTab.Controls.Add(this.SessionOptionsGroup);
            resources.ApplyResources(this.ServerSettingsTab, "ServerSettingsTab");
            this.ServerSettingsTab.Name = "ServerSettingsTab";
            this.ServerSettingsTab.UseVisualStyleBackColor = true;
            // 
            // MiscGroup
            // 
            this.MiscGroup.Controls.Add(this.SessionLabelField);
            this.MiscGroup.Controls.Add(this.SessionInitializeSQLField);
            this.MiscGroup.Controls.Add(this.SessionInitializeSQLLabel);
            this.MiscGroup.Controls.Add(this.SessionLabelLabel);
            resources.ApplyResources(this.MiscGroup, "MiscGroup");
            this.MiscGroup.Name = "MiscGroup";
            this.MiscGroup.TabStop = false;
            // 
            // SessionLabelField
            // 
            resources.ApplyResources(this.SessionLabelField, "SessionLabelField");
            this.SessionLabelField.Name = "SessionLabelField";
            // 
            // SessionInitializeSQLField
            // 
            resources.ApplyResources(this.SessionInitializeSQLField, "SessionInitializeSQLField");
            this.SessionInitializeSQLField.Name = "SessionInitializeSQLField";
            // 
            // SessionInitializeSQLLabel
            // 
            resources.ApplyResources(this.SessionInitializeSQLLabel, "SessionInitializeSQLLabel");
            this.SessionInitializeSQLLabel.Name = "SessionInitializeSQLLabel";
            // 
            // SessionLabelLabel
            // 
            resources.ApplyResources(this.SessionLabelLabel, "SessionLabelLabel");
            this.SessionLabelLabel.Name = "SessionLabelLabel";
            // 
            // SessionOptionsGroup
            // 
            this.SessionOptionsGroup.Controls.Add(this.TransactionIsolationField);
            this.SessionOptionsGroup.Controls.Add(this.ReadOnlyField);
            this.SessionOptionsGroup.Controls.Add(this.LocaleField);
            this.SessionOptionsGroup.Controls.Add(this.LocalLabel);
            this.SessionOptionsGroup.Controls.Add(this.ReadOnlyLabel);
            this.SessionOptionsGroup.Controls.Add(this.TransactionIsolationLabel);
            resources.ApplyResources(this.SessionOptionsGroup, "SessionOptionsGroup");
            this.SessionOptionsGroup.Name = "SessionOptionsGroup";
            this.SessionOptionsGroup.TabStop = false;
            // 
            // TransactionIsolationField
            // 
            this.TransactionIsolationField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TransactionIsolationField.FormattingEnabled = true;
            this.TransactionIsolationField.Items.AddRange(new object[] {
            resources.GetString("TransactionIsolationField.Items"),
            resources.GetString("TransactionIsolationField.Items1"),
            resources.GetString("TransactionIsolationField.Items2")});
            resources.ApplyResources(this.TransactionIsolationField, "TransactionIsolationField");
            this.TransactionIsolationField.Name = "TransactionIsolationField";
            // 
            // ReadOnlyField
            // 
            resources.ApplyResources(this.ReadOnlyField, "ReadOnlyField");
            this.ReadOnlyField.Name = "ReadOnlyField";
            this.ReadOnlyField.UseVisualStyleBackColor = true;
            // 
            // LocaleField
            // 
            resources.ApplyResources(this.LocaleField, "LocaleField");
            this.LocaleField.Name = "LocaleField";
            // 
            // LocalLabel
            // 
            resources.ApplyResources(this.LocalLabel, "LocalLabel");
            this.LocalLabel.Name = "LocalLabel";
            // 
            // ReadOnlyLabel
            // 
            resources.ApplyResources(this.ReadOnlyLabel, "ReadOnlyLabel");
            this.ReadOnlyLabel.Name = "ReadOnlyLabel";
            // 
            // TransactionIsolationLabel
            // 
            resources.ApplyResources(this.TransactionIsolationLabel, "TransactionIsolationLabel");
            this.TransactionIsolationLabel.Name = "TransactionIsolationLabel";
            // 
            // AboutTab
            // 
            this.AboutTab.Controls.Add(this.aboutTabTittleLabel);
            this.AboutTab.Controls.Add(this.label4);
            this.AboutTab.Controls.Add(this.driverVersionLabel);
            this.AboutTab.Controls.Add(this.melnoliaDocLabel);
            this.AboutTab.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.AboutTab, "AboutTab");
            this.AboutTab.Name = "AboutTab";
            this.AboutTab.UseVisualStyleBackColor = true;
            // 
            // aboutTabTittleLabel
            // 
            resources.ApplyResources(this.aboutTabTittleLabel, "aboutTabTittleLabel");
            this.aboutTabTittleLabel.Name = "aboutTabTittleLabel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // driverVersionLabel
            // 
            resources.ApplyResources(this.driverVersionLabel, "driverVersionLabel");
            this.driverVersionLabel.Name = "driverVersionLabel";
            // 
            // melnoliaDocLabel
            // 
            resources.ApplyResources(this.melnoliaDocLabel, "melnoliaDocLabel");
            this.melnoliaDocLabel.Name = "melnoliaDocLabel";
            this.melnoliaDocLabel.TabStop = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = GaldeNo.LocalizationResources.Melnolia;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ToolTipsGroup
            // 
            this.ToolTipsGroup.Controls.Add(this.ToolTipsField);
            resources.ApplyResources(this.ToolTipsGroup, "ToolTipsGroup");
            this.ToolTipsGroup.Name = "ToolTipsGroup";
            this.ToolTipsGroup.TabStop = false;
            // 
            // ToolTipsField
            // 
            resources.ApplyResources(this.ToolTipsField, "ToolTipsField");
            this.ToolTipsField.Name = "ToolTipsField";
            this.ToolTipsField.ReadOnly = true;
            this.ToolTipsField.TabStop = false;
            // 
            // ConnectionStringGroup
            // 
            this.ConnectionStringGroup.Controls.Add(this.ConnectionStringField);
            resources.ApplyResources(this.ConnectionStringGroup, "ConnectionStringGroup");
            this.ConnectionStringGroup.Name = "ConnectionStringGroup";
            this.ConnectionStringGroup.TabStop = false;
            // 
            // ConnectionStringField
            // 
            resources.ApplyResources(this.ConnectionStringField, "ConnectionStringField");
            this.ConnectionStringField.Name = "ConnectionStringField";
            this.ConnectionStringField.ReadOnly = true;
            this.ConnectionStringField.TabStop = false;
            // 
            // testConBttn
            // 
            resources.ApplyResources(this.testConBttn, "testConBttn");
            this.testConBttn.Name = "testConBttn";
            this.testConBttn.UseVisualStyleBackColor = true;
            // 
            // CancelBttn
            // 
            resources.ApplyResources(this.CancelBttn, "CancelBttn");
            this.CancelBttn.DialogResult = DialogResult.Cancel;
            this.CancelBttn.Name = "CancelBttn";
            this.CancelBttn.UseVisualStyleBackColor = true;
            // 
            // OKBttn
            // 
            resources.ApplyResources(this.OKBttn, "OKBttn");
            this.OKBttn.Name = "OKBttn";
            this.OKBttn.UseVisualStyleBackColor = true;
            // 
            // ShowRightPanelBttn
            // 
            resources.ApplyResources(this.ShowRightPanelBttn, "ShowRightPanelBttn");
            this.ShowRightPanelBttn.Name = "ShowRightPanelBttn";
            this.ShowRightPanelBttn.UseVisualStyleBackColor = true;
            // 
            // OAuthDiscoveryUrlField
            // 
            resources.ApplyResources(this.OAuthDiscoveryUrlField, "OAuthDiscoveryUrlField");
            this.OAuthDiscoveryUrlField.Name = "OAuthDiscoveryUrlField";
            // 
            // OAuthDiscoveryUrlLabel
            // 
            resources.ApplyResources(this.OAuthDiscoveryUrlLabel, "OAuthDiscoveryUrlLabel");
            this.OAuthDiscoveryUrlLabel.Name = "OAuthDiscoveryUrlLabel";
            // 
            // OAuthScopeField
            // 
            resources.ApplyResources(this.OAuthScopeField, "OAuthScopeField");
            this.OAuthScopeField.Name = "OAuthScopeField";
            // 
            // OAuthScopeLabel
            // 
            resources.ApplyResources(this.OAuthScopeLabel, "OAuthScopeLabel");
            this.OAuthScopeLabel.Name = "OAuthScopeLabel";
            // 
            // DSNSetupView
            // 
            this.AcceptButton = this.OKBttn;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.CancelBttn;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ShowRightPanelBttn);
            this.Controls.Add(this.DSNWindowSplitter);
            this.Controls.Add(this.testConBttn);
            this.Controls.Add(this.CancelBttn);
            this.Controls.Add(this.OKBttn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DSNSetupView";
            this.DSNWindowSplitter.Panel1.ResumeLayout(false);
            this.DSNWindowSplitter.Panel2.ResumeLayout(false);
            this.DSNWindowSplitter.ResumeLayout(false);
            this.DSNSetupTabControl.ResumeLayout(false);
            this.BasicSettingsTab.ResumeLayout(false);
            this.AuthenticationBox.ResumeLayout(false);
            this.AuthenticationBox.PerformLayout();
            this.ConnectionInfoBox.ResumeLayout(false);
            this.ConnectionInfoBox.PerformLayout();
            this.ClientSettingsTab.ResumeLayout(false);
            this.OAuthBox.ResumeLayout(false);
            this.OAuthBox.PerformLayout();
            this.ThirdPartyGroup.ResumeLayout(false);
            this.ThirdPartyGroup.PerformLayout();
            this.LoggingGroup.ResumeLayout(false);
            this.LoggingGroup.PerformLayout();
            this.DriverOptionsGroup.ResumeLayout(false);
            this.DriverOptionsGroup.PerformLayout();
            this.AdvancedConnectivityGroup.ResumeLayout(false);
            this.AdvancedConnectivityGroup.PerformLayout();
            this.ServerSettingsTab.ResumeLayout(false);
            this.MiscGroup.ResumeLayout(false);
            this.MiscGroup.PerformLayout();
            this.SessionOptionsGroup.ResumeLayout(false);
            this.SessionOptionsGroup.PerformLayout();
            this.AboutTab.ResumeLayout(false);
            this.AboutTab.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ToolTipsGroup.ResumeLayout(false);
            this.ToolTipsGroup.PerformLayout();
            this.ConnectionStringGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// TabControl holding the setting tabs.
        /// </summary>
        private TabControl DSNSetupTabControl;

        /// <summary>
        /// TabPage for basic settings.
        /// </summary>
        private TabPage BasicSettingsTab;

        /// <summary>
        /// GroupBox for authentication settings.
        /// </summary>
        private GroupBox AuthenticationBox;

        /// <summary>
        /// Label for Windows Authentication property.
        /// </summary>
        private Label WindowAuthenticaionLabel;

        /// <summary>
        /// Label for Password Prompt property.
        /// </summary>
        private Label PasswordPromptLabel;

        /// <summary>
        /// Label for Password property.
        /// </summary>
        private Label PasswordLabel;

        /// <summary>
        /// Label for User Name property.
        /// </summary>
        private Label UserNameLabel;

        /// <summary>
        /// GroupBox for connection information.
        /// </summary>
        private GroupBox ConnectionInfoBox;

        /// <summary>
        /// Label for Database property.
        /// </summary>
        private Label DatabaseLabel;

        /// <summary>
        /// Label for Port property.
        /// </summary>
        private Label PortLabel;

        /// <summary>
        /// Label for Server Name property.
        /// </summary>
        private Label ServerNameLabel;

        /// <summary>
        /// Label for Description property.
        /// </summary>
        private Label DescriptionLabel;

        /// <summary>
        /// Label for DSN Name property.
        /// </summary>
        private Label DSNNameLabel;

        /// <summary>
        /// TabPage for client settings.
        /// </summary>
        private TabPage ClientSettingsTab;

        /// <summary>
        /// TabPage for server settings.
        /// </summary>
        private TabPage ServerSettingsTab;

        /// <summary>
        /// GroupBox for logging settings.
        /// </summary>
        private GroupBox LoggingGroup;

        /// <summary>
        /// Label for Log Path property.
        /// </summary>
        private Label LogPathLabel;

        /// <summary>
        /// Label for Log Level property.
        /// </summary>
        private Label LogLevelLabel;

        /// <summary>
        /// GroupBox for driver options.
        /// </summary>
        private GroupBox DriverOptionsGroup;

        /// <summary>
        /// Label for Result Buffer Size property.
        /// </summary>
        private Label ResultBufferSizeLabel;

        /// <summary>
        /// Label for Driver String Conversions property.
        /// </summary>
        private Label DriverStringConversionsLabel;

        /// <summary>
        /// Label for Auto Commit property.
        /// </summary>
        private Label AutoCommitLabel;

        /// <summary>
        /// GroupBox for advanced connectivity settings.
        /// </summary>
        private GroupBox AdvancedConnectivityGroup;

        /// <summary>
        /// Label for SSL Mode property.
        /// </summary>
        private Label SSLModeLabel;

        /// <summary>
        /// Label for Kerberos Service Name property.
        /// </summary>
        private Label KerberosServiceNameLabel;

        /// <summary>
        /// Label for Kerberos Host Name property.
        /// </summary>
        private Label KerberosHostNameLabel;

        /// <summary>
        /// TextBox for Password property.
        /// </summary>
        private TextBox PasswordField;

        /// <summary>
        /// TextBox for User Name property.
        /// </summary>
        private TextBox UserNameField;

        /// <summary>
        /// TextBox for Database property.
        /// </summary>
        private TextBox DatabaseField;

        /// <summary>
        /// NumericTextBox for Port property.
        /// </summary>
        private NumericTextBox PortField;

        /// <summary>
        /// TextBox for Server Name property.
        /// </summary>
        private TextBox ServerNameField;

        /// <summary>
        /// TextBox for Description property.
        /// </summary>
        private TextBox DescriptionField;

        /// <summary>
        /// TextBox for DSN Name property.
        /// </summary>
        private TextBox DSNNameField;

        /// <summary>
        /// TextBox for Kerberos Service Name property.
        /// </summary>
        private TextBox KerberosServiceNameField;

        /// <summary>
        /// TextBox for Kerberos Host Name property.
        /// </summary>
        private TextBox KerberosHostNameField;

        /// <summary>
        /// TextBox for Log Path property.
        /// </summary>
        private TextBox LogPathField;

        /// <summary>
        /// NumericTextBox for Result Buffer Size property.
        /// </summary>
        private NumericTextBox ResultBufferSizeField;

        /// <summary>
        /// ComboBox for Driver String Conversions property.
        /// </summary>
        private ComboBox DriverStringConversionsField;

        /// <summary>
        /// ComboBox for SSL Mode property.
        /// </summary>
        private ComboBox SSLModeField;

        /// <summary>
        /// ComboBox for Log Level property.
        /// </summary>
        private ComboBox LogLevelField;

        /// <summary>
        /// GroupBox for miscellaneous settings.
        /// </summary>
        private GroupBox MiscGroup;

        /// <summary>
        /// TextBox for Session Label property.
        /// </summary>
        private TextBox SessionLabelField;

        /// <summary>
        /// TextBox for Session Initialize SQL property.
        /// </summary>
        private TextBox SessionInitializeSQLField;

        /// <summary>
        /// Label for Session Initialize SQL property.
        /// </summary>
        private Label SessionInitializeSQLLabel;

        /// <summary>
        /// Label for Session Label property.
        /// </summary>
        private Label SessionLabelLabel;

        /// <summary>
        /// GroupBox for session options.
        /// </summary>
        private GroupBox SessionOptionsGroup;

        /// <summary>
        /// ComboBox for Transaction Isolation property.
        /// </summary>
        private ComboBox TransactionIsolationField;

        /// <summary>
        /// TextBox for Locale property.
        /// </summary>
        private TextBox LocaleField;

        /// <summary>
        /// Label for Locale property.
        /// </summary>
        private Label LocalLabel;

        /// <summary>
        /// Label for Read Only property.
        /// </summary>
        private Label ReadOnlyLabel;

        /// <summary>
        /// Label for Transaction Isolation property.
        /// </summary>
        private Label TransactionIsolationLabel;

        /// <summary>
        /// Button to test the connection.
        /// </summary>
        private Button testConBttn;

        /// <summary>
        /// Button to cancel the dialog.
        /// </summary>
        private Button CancelBttn;

        /// <summary>
        /// Button to save the DSN.
        /// </summary>
        private Button OKBttn;

        /// <summary>
        /// GroupBox for field descriptions.
        /// </summary>
        private GroupBox ToolTipsGroup;

        /// <summary>
        /// TextBox showing field descriptions.
        /// </summary>
        private TextBox ToolTipsField;

        /// <summary>
        /// Label for Direct Batch Insert property.
        /// </summary>
        private Label DirectBatchInsertLabel;

        /// <summary>
        /// GroupBox for third party compatibility settings.
        /// </summary>
        private GroupBox ThirdPartyGroup;

        /// <summary>
        /// Label for Three Part Naming property.
        /// </summary>
        private Label ThreePartNamingLabel;

        /// <summary>
        /// Label for Convert Square Bracket Identifiers property.
        /// </summary>
        private Label ConvertSquareBracketIdentifiersLabel;

        /// <summary>
        /// Label for Column As Char property.
        /// </summary>
        private Label ColumnAsCharLabel;

        /// <summary>
        /// CheckBox for Windows Authentication property.
        /// </summary>
        private CustomizedCheckBox WindowsAuthenticationField;

        /// <summary>
        /// CheckBox for Password Prompt property.
        /// </summary>
        private CustomizedCheckBox PasswordPromptField;

        /// <summary>
        /// CheckBox for Direct Batch Insert property.
        /// </summary>
        private CustomizedCheckBox DirectBatchInsertField;

        /// <summary>
        /// CheckBox for Auto Commit property.
        /// </summary>
        private CustomizedCheckBox AutoCommitField;

        /// <summary>
        /// CheckBox for Read Only property.
        /// </summary>
        private CustomizedCheckBox ReadOnlyField;

        /// <summary>
        /// CheckBox for Column As Char property.
        /// </summary>
        private CustomizedCheckBox ColumnAsCharField;

        /// <summary>
        /// CheckBox for Three Part Naming property.
        /// </summary>
        private CustomizedCheckBox ThreePartNamingField;

        /// <summary>
        /// CheckBox for Convert Square Bracket Identifiers property.
        /// </summary>
        private CustomizedCheckBox ConvertSquareBracketIdentifiersField;

        /// <summary>
        /// TabPage for driver information.
        /// </summary>
        private TabPage AboutTab;

        /// <summary>
        /// GroupBox for the connection string.
        /// </summary>
        private GroupBox ConnectionStringGroup;

        /// <summary>
        /// RichTextBox showing the connection string.
        /// </summary>
        private RichTextBox ConnectionStringField;

        /// <summary>
        /// SplitContainer separating settings and information panels.
        /// </summary>
        private SplitContainer DSNWindowSplitter;

        /// <summary>
        /// Button to show or hide the right panel.
        /// </summary>
        private Button ShowRightPanelBttn;

        /// <summary>
        /// LinkLabel to the documentation.
        /// </summary>
        private LinkLabel melnoliaDocLabel;

        /// <summary>
        /// PictureBox for the logo.
        /// </summary>
        private PictureBox pictureBox1;

        /// <summary>
        /// Label on the about tab.
        /// </summary>
        private Label label4;

        /// <summary>
        /// Label for the driver version.
        /// </summary>
        private Label driverVersionLabel;

        /// <summary>
        /// Label for the about tab title.
        /// </summary>
        private Label aboutTabTittleLabel;

        /// <summary>
        /// TextBox for SSL Ca File.
        /// </summary>
        private TextBox SSLCaFileField;

        /// <summary>
        /// TextBox for SSL Key File.
        /// </summary>
        private TextBox SSLKeyFileField;

        /// <summary>
        /// TextBox for SSL Cert File.
        /// </summary>
        private TextBox SSLCertFileField;

        /// <summary>
        /// Label for SSL Ca File.
        /// </summary>
        private Label SSLCaFileLabel;

        /// <summary>
        /// Label for SSL Key File.
        /// </summary>
        private Label SSLKeyFileLabel;

        /// <summary>
        /// Label for SSL Cert File.
        /// </summary>
        private Label SSLCertFileLabel;

        /// <summary>
        /// CheckBox for Connection Load Balance property.
        /// </summary>
        private CustomizedCheckBox ConnectionLoadBalanceField;

        /// <summary>
        /// TextBox for Backup Servers property.
        /// </summary>
        private TextBox BackupServersField;

        /// <summary>
        /// Label for Connection Load Balance property.
        /// </summary>
        private Label ConnectionLoadBalancingLabel;

        /// <summary>
        /// Label for Backup Servers property.
        /// </summary>
        private Label BackupServersLabel;

        /// <summary>
        /// Label for Preferred Address Family property.
        /// </summary>
        private Label PreferredAddressFamilyLabel;

        /// <summary>
        /// ComboBox for Preferred Address Family property.
        /// </summary>
        private ComboBox PreferredAddressFamilyField;

        /// <summary>
        /// Label for Batch Insert NULL Constraints property.
        /// </summary>
        private Label EnforceBatchInsertNullConstraintsLabel;

        /// <summary>
        /// CheckBox for Batch Insert NULL Constraints property.
        /// </summary>
        private CustomizedCheckBox EnforceBatchInsertNullConstraintsField;

        /// <summary>
        /// GroupBox for OAuth configurations.
        /// </summary>
        private GroupBox OAuthBox;

        /// <summary>
        /// TextBox for OAuth Token URL configuration field.
        /// </summary>
        private TextBox OAuthTokenUrlField;

        /// <summary>
        /// Label for OAuth Token URL configuration field.
        /// </summary>
        private Label OAuthTokenUrlLabel;

        /// <summary>
        /// TextBox for OAuth Client Secret configuration field.
        /// </summary>
        private TextBox OAuthClientSecretField;

        /// <summary>
        /// TextBox for OAuth Client ID configuration field.
        /// </summary>
        private TextBox OAuthClientIdField;

        /// <summary>
        /// Label for OAuth Client Secret configuration field.
        /// </summary>
        private Label OAuthClientSecretLabel;

        /// <summary>
        /// Label for OAuth Client ID configuration field.
        /// </summary>
        private Label OAuthClientIdLabel;

        /// <summary>
        /// TextBox for OAuth Refresh Token configuration field.
        /// </summary>
        private TextBox OAuthRefreshTokenField;

        /// <summary>
        /// TextBox for OAuth Access Token configuration field.
        /// </summary>
        private TextBox OAuthAccessTokenField;

        /// <summary>
        /// Label for OAuth Refresh Token configuration field.
        /// </summary>
        private Label OAuthRefreshTokenLabel;

        /// <summary>
        /// Label for OAuth Access Token configuration field.
        /// </summary>
        private Label OAuthAccessTokenLabel;

        /// <summary>
        /// TextBox for OAuth Scope configuration field.
        /// </summary>
        private TextBox OAuthScopeField;

        /// <summary>
        /// Label for OAuth Scope configuration field.
        /// </summary>
        private Label OAuthScopeLabel;

        /// <summary>
        /// TextBox for OAuth Discovery URL configuration field.
        /// </summary>
        private TextBox OAuthDiscoveryUrlField;

        /// <summary>
        /// Label for OAuth Discovery URL configuration field.
        /// </summary>
        private Label OAuthDiscoveryUrlLabel;
    }
}
