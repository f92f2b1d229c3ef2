/*
 * Adds a data source through the path with no dialog, then builds the dialog, presenter and model
 * by hand, loads the stored values into the view and shows it. The tests read and set the view's
 * properties, press the accept button and check the registry. The last test drives a numeric field
 * directly under a German culture.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using GaldeNo;
using Microsoft.Win32;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// The setup dialog, joined to its presenter and model as ConfigDSNExports.ConfigWithGui joins
    /// them, shown on the display.
    /// </summary>
    public class DSNSetupViewTests
    {
        private static DSNSetupView Open(string dsnName, string scope, string typeOfDSN)
        {
            // LogLevel=3 and SSLMode=require seed the values that the first test expects as the
            // warnings label and "Require".
            Assert.True(OdbcAdministrator.Program.ConfigDSN("add", scope, "DSN=" + dsnName + ";Servername=h;Database=d;UID=u;LogLevel=3;SSLMode=require", IntPtr.Zero));
            var model = new DSNRegistryModel(false, false);
            var view = new DSNSetupView(model);
            var presenter = new DSNConfigPresenter(view, model);
            // Init gives the presenter the driver, the name and the scope, and Load then fills the
            // view from the stored values.
            presenter.Init("Melnolia", dsnName, typeOfDSN);
            presenter.Load();
            view.Show();
            return view;
        }

        [Fact]
        public void TheDialogShowsTheStoredValuesAndOKSavesTheChanges()
        {
            DSNSetupView view = Open("dialog", "system", DSNRegistryModel.SYS_DSN);

            Assert.Equal("dialog", view.DSNName);
            // Stored level 3 shows as the warnings label; the debug label set below is saved as 5.
            Assert.Equal(LocalizationResources.LogLabel_Warnings, view.LogLevel);
            Assert.Equal("Require", view.SSLMode);

            // Logging is saved for a system data source, so its group shows.
            Control logging = view.Controls.Find("LoggingGroup", true)[0];
            ((TabControl)logging.Parent.Parent).SelectedTab = (TabPage)logging.Parent;
            // The group sits on a tab page, so its page is selected first; a WinForms control on a
            // hidden page reports Visible as false.
            Assert.True(logging.Visible);
            view.EnableLogging(false);
            Assert.False(logging.Visible);
            view.EnableLogging(true);

            view.LogLevel = LocalizationResources.LogLabel_Debug;
            view.SSLMode = "Verify-Full";
            // Saved under ConnSettings in form-encoded text: each space becomes '+' and ';'
            // becomes %3B.
            view.SessionInitializeSQL = "SET a TO 1;";
            ((Button)view.AcceptButton).PerformClick();

            Assert.False(view.Visible);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\ODBC\ODBC.INI\dialog"))
            {
                // The "Verify-Full" label is stored in lower case.
                Assert.Equal("verify-full", key.GetValue("SSLMode"));
                Assert.Equal("SET+a+TO+1%3B", key.GetValue("ConnSettings"));
                Assert.Equal(DSNRegistryModel.PreferredAddressFamilyDefault, key.GetValue("PreferredAddressFamily"));
            }
            using (RegistryKey driver = Registry.LocalMachine.OpenSubKey(DSNRegistryModel.MelnoliaODBCDriverPath))
            {
                // For a system source the log level goes to the driver key in LocalMachine, not to
                // the data source key.
                Assert.Equal("5", driver.GetValue("LogLevel").ToString());
            }
        }

        [Fact]
        public void ADSNNameWithASpaceFailsTheChecksBeforeSaving()
        {
            DSNSetupView view = Open("checked", "user", DSNRegistryModel.USER_DSN);

            view.DSNName = "checked name";
            // The same name rule as the model's DSN check: a space fails and an underscore passes.
            Assert.False(view.ValidateOneField("DSNNameField", false));

            view.DSNName = "checked_name";
            Assert.True(view.ValidateOneField("DSNNameField", false));
            view.Close();
        }

        /// <summary>
        /// Exposes the protected OnKeyPress so a key can be fed in directly; a handled event means
        /// the field refused the character.
        /// </summary>
        private class NumericField : NumericTextBox
        {
            public bool Takes(char key)
            {
                var e = new KeyPressEventArgs(key);
                OnKeyPress(e);
                return !e.Handled;
            }
        }

        [Fact]
        public void NumericFieldsTakeDigitsAndTheCulturesDecimalSeparator()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // The German culture uses ',' as its decimal separator, so '.' is refused; the old
            // culture is restored in finally so later tests run in their usual culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var field = new NumericField();
                Assert.True(field.Takes('5'));
                Assert.True(field.Takes(','));
                Assert.False(field.Takes('.'));
                Assert.False(field.Takes('x'));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
