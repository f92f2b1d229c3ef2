/*
 * Drives the setup library's silent add, config and remove requests through
 * OdbcAdministrator.Program.ConfigDSN with no parent window. It then reads the registry under
 * Software\ODBC\ODBC.INI to check what each request left behind. Each test creates its data source
 * with an add call first, so the later steps depend on that call succeeding. The encryption test
 * also sets a flag on the driver's key in LocalMachine and deletes it in a finally block, so later
 * tests run without it.
 */
using System;
using GaldeNo;
using Microsoft.Win32;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>The silent requests, made as the ODBC administrator stand-in makes them.</summary>
    public class ConfigDSNTests
    {
        /// <summary>
        /// The trailing backslash lets a data source name be appended directly, as in ODBCINI +
        /// "configured"; the "ODBC Data Sources" list sits under the same prefix.
        /// </summary>
        private const string ODBCINI = @"Software\ODBC\ODBC.INI\";

        /// <summary>
        /// A zero handle selects the path with no dialog, and the scope defaults to the user data
        /// sources.
        /// </summary>
        private static bool Admin(string request, string attributes, string scope = "user")
        {
            return OdbcAdministrator.Program.ConfigDSN(request, scope, attributes, IntPtr.Zero);
        }

        /// <summary>
        /// Reads only the current user's hive, so it suits sources added with the default "user"
        /// scope; it returns null when the key is absent, which the remove test relies on.
        /// </summary>
        private static RegistryKey DSNKey(string name)
        {
            return Registry.CurrentUser.OpenSubKey(ODBCINI + name);
        }

        [Theory]
        [InlineData("user")]
        [InlineData("system")]
        public void AddWritesTheGivenValuesTheDefaultsAndTheListEntry(string scope)
        {
            // ConfigDSN sets the user mode or the system mode, and each case reads back from the
            // matching hive: CurrentUser for user, LocalMachine for system.
            RegistryKey hive = scope == "user" ? Registry.CurrentUser : Registry.LocalMachine;

            Assert.True(Admin("add", "DSN=added_" + scope + ";Servername=db.example;Database=sales;UID=bob;LogLevel=3;PromptOnNoPassword=1", scope));

            using (RegistryKey key = hive.OpenSubKey(ODBCINI + "added_" + scope))
            {
                Assert.Equal("db.example", key.GetValue("Servername"));
                Assert.Equal("sales", key.GetValue("Database"));
                Assert.Equal("bob", key.GetValue("UID"));
                // Port, Driver and Autocommit were not passed, so these expected values are the
                // defaults that add writes; Driver holds the name that ConfigDSN hands to
                // ConfigDSNW.
                Assert.Equal("5433", key.GetValue("Port"));
                Assert.Equal("Melnolia", key.GetValue("Driver"));
                Assert.Equal("1", key.GetValue("Autocommit"));
                Assert.Equal("1", key.GetValue("PromptOnNoPassword"));
                // LogLevel was passed but is not kept on the data source key; for a system source
                // the test expects it on the driver key below.
                Assert.Null(key.GetValue("LogLevel"));
            }
            using (RegistryKey sources = hive.OpenSubKey(ODBCINI + "ODBC Data Sources"))
            {
                // The list entry maps the data source name to the driver name.
                Assert.Equal("Melnolia", sources.GetValue("added_" + scope));
            }
            if (scope == "system")
            {
                // Logging of a system data source is kept with the driver's settings.
                using (RegistryKey driver = Registry.LocalMachine.OpenSubKey(DSNRegistryModel.MelnoliaODBCDriverPath))
                {
                    Assert.Equal("3", driver.GetValue("LogLevel"));
                }
            }
        }

        [Fact]
        public void ConfigureLoadsStoredValuesUnderAliasesAppliesTheGivenOnesAndSaves()
        {
            Assert.True(Admin("add", "DSN=configured;Servername=old.example;Database=sales;UID=bob;Description=true"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ODBCINI + "configured", true))
            {
                // Servername is swapped for Host before the config request, to check that a value
                // stored under another name is loaded and written back under that same name.
                key.DeleteValue("Servername");
                key.SetValue("Host", "alias.example");
                key.SetValue("Password", "kept");
            }

            // Only Database is passed, so every other value has to come from what is already
            // stored.
            Assert.True(Admin("config", "DSN=configured;Database=orders"));

            using (RegistryKey key = DSNKey("configured"))
            {
                Assert.Equal("alias.example", key.GetValue("Host"));
                Assert.Null(key.GetValue("Servername"));
                Assert.Equal("kept", key.GetValue("Password"));
                // Description was stored as the text "true" and is expected back unchanged, as is
                // Password, which no request ever passed.
                Assert.Equal("true", key.GetValue("Description"));
                Assert.Equal("orders", key.GetValue("Database"));
                Assert.Equal("bob", key.GetValue("UID"));
            }
        }

        [Fact]
        public void RemoveDeletesTheKeyAndTheEntryAndAcceptsAMissingOne()
        {
            Assert.True(Admin("add", "DSN=removed;Servername=h;Database=d;UID=u"));

            Assert.True(Admin("remove", "DSN=removed"));

            Assert.Null(DSNKey("removed"));
            using (RegistryKey sources = DSNKey("ODBC Data Sources"))
            {
                Assert.Null(sources.GetValue("removed"));
            }
            // Removing a name that was never added still reports success.
            Assert.True(Admin("remove", "DSN=never_added"));
        }

        [Fact]
        public void PasswordsAreStoredEncryptedWhenTheDriverSaysSo()
        {
            // The driver-wide flag makes later saves encrypt the password; the finally block
            // deletes it so the other tests run without it.
            using (RegistryKey driver = Registry.LocalMachine.CreateSubKey(DSNRegistryModel.MelnoliaODBCDriverPath))
            {
                driver.SetValue(DSNRegistryModel.DriverEncryptedSetting, "1");
            }
            try
            {
                Assert.True(Admin("add", "DSN=encrypted;Servername=h;Database=d;UID=u;PWD=plain text"));
                using (RegistryKey key = DSNKey("encrypted"))
                {
                    // The stored value differs from the plain text, and an IsPasswordEncrypted
                    // value of "1" is written beside it.
                    Assert.NotEqual("plain text", key.GetValue("PWD"));
                    Assert.Equal("1", key.GetValue("IsPasswordEncrypted"));
                }

                Assert.True(Admin("config", "DSN=encrypted;Database=d2"));

                // Saved twice by one model: the password is protected once each time.
                var model = new DSNRegistryModel(true, true);
                model.LoadDSNConfig(DSNRegistryModel.USER_DSN, "encrypted");
                model.SaveDSNConfig(DSNRegistryModel.USER_DSN, "encrypted");
                model.SaveDSNConfig(DSNRegistryModel.USER_DSN, "encrypted");
                // After two saves the model still holds the plain value, so a save does not
                // replace the in-memory password with its protected form.
                Assert.Equal("plain text", model.GetDSNAttribute("PWD").value);

                // A fresh model reading the key shows that the stored password decrypts to the
                // original and that the config request's Database change was kept.
                var stored = new DSNRegistryModel(true, true).LoadDSNConfig(DSNRegistryModel.USER_DSN, "encrypted");
                Assert.Equal("plain text", stored["PWD"].value);
                Assert.Equal("d2", stored["Database"].value);
            }
            finally
            {
                using (RegistryKey driver = Registry.LocalMachine.CreateSubKey(DSNRegistryModel.MelnoliaODBCDriverPath))
                {
                    driver.DeleteValue(DSNRegistryModel.DriverEncryptedSetting);
                }
            }
        }

        [Fact]
        public void APairWithTwoEqualsSignsIsRefused()
        {
            // ConnSettings=SET a=1 holds a second '='. The library throws ArgumentException, and
            // ConfigDSN rethrows it unwrapped from the reflection call.
            Assert.Throws<ArgumentException>(() => Admin("add", "DSN=bad;ConnSettings=SET a=1"));
        }
    }
}
