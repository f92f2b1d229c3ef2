/*
 * Exercises DSNRegistryModel with values set one by one. The tests check how getConnectionString
 * builds the connection line, with and without masking, and how ValidateForm and
 * ValidateRequireField judge values. They also check how ConfigDSNExports.getMultiStrings turns
 * NUL-separated attribute lists into ';'-ended text, and that Protect and Unprotect give back the
 * same password.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using GaldeNo;
using Xunit;

namespace BackEnd.Tests
{
    public class DSNRegistryModelTests
    {
        /// <summary>
        /// Every model here is built with (false, true) and filled through SetDSNAttributeValue, so
        /// strings and bools reach the model with the types the tests give.
        /// </summary>
        private static DSNRegistryModel Model(params (string Name, object Value)[] values)
        {
            var model = new DSNRegistryModel(false, true);
            foreach (var v in values)
            {
                model.SetDSNAttributeValue(v.Name, v.Value);
            }
            return model;
        }

        [Fact]
        public void ConnectionStringLeavesOutDefaultsAndAlwaysNamesTheDriver()
        {
            // Port 5433 equals the default and is left out, while ResultBufferSize 4096 is kept.
            // Driver "other" gives way to the braced driver name at the start, and DSN never
            // appears.
            var model = Model(("DSN", "mydsn"), ("Driver", "other"), ("Servername", "db.example"), ("Port", "5433"),
                ("ResultBufferSize", "4096"), ("ReadOnly", true), ("UID", "bob"), ("PWD", "secret"));

            string line = model.getConnectionString(false);

            Assert.StartsWith("Driver={Melnolia};", line);
            Assert.Contains("Servername=db.example;", line);
            Assert.Contains("ResultBufferSize=4096;", line);
            // A bool is written through its ToString form, hence "True" with a capital.
            Assert.Contains("ReadOnly=True;", line);
            Assert.Contains("PWD=secret;", line);
            Assert.DoesNotContain("Port=", line);
            Assert.DoesNotContain("DSN=", line);
            Assert.DoesNotContain("Autocommit", line);
        }

        [Fact]
        public void DisplayedConnectionStringMasksSecretsAndKeepsThemInTheModel()
        {
            var model = Model(("PWD", "secret"), ("OAuthClientSecret", "abc"), ("Autocommit", false));

            string line = model.getConnectionString(true);

            // With masking on, each pair ends in "; " with a space, and each secret becomes stars
            // of its own length: six for "secret", three for "abc".
            Assert.Contains("PWD=******; ", line);
            Assert.Contains("OAuthClientSecret=***; ", line);
            // Autocommit appears because false is not its default, unlike the first test, where it
            // was never set.
            Assert.Contains("Autocommit=False; ", line);
            // Masking changes only the returned text.
            Assert.Equal("secret", model.GetDSNAttribute("PWD").value);
        }

        [Fact]
        public void WindowsAuthenticationAndPromptOnNoPasswordDropCredentials()
        {
            // Windows authentication drops UID, PWD and PromptOnNoPassword together.
            string windows = Model(("UID", "bob"), ("PWD", "secret"), ("WindowsAuthentication", true), ("PromptOnNoPassword", true))
                .getConnectionString(false);
            Assert.DoesNotContain("UID=", windows);
            Assert.DoesNotContain("PWD=", windows);
            Assert.DoesNotContain("PromptOnNoPassword", windows);

            // Without Windows authentication an empty PWD is left out, while UID and the prompt
            // flag stay.
            string prompt = Model(("UID", "bob"), ("PWD", ""), ("PromptOnNoPassword", true)).getConnectionString(false);
            Assert.Contains("UID=bob;", prompt);
            Assert.Contains("PromptOnNoPassword=True;", prompt);
            Assert.DoesNotContain("PWD=", prompt);
        }

        [Theory]
        [InlineData("Port", "5433", true)]
        [InlineData("Port", "12a", false)]
        [InlineData("DSN", "valid_name", true)]
        [InlineData("DSN", "has space", false)]
        [InlineData("DSN", "abcdefghijklmnopqrstuvwxyz1234567", false)]
        [InlineData("OAuthTokenUrl", "https://idp.example/token", true)]
        [InlineData("OAuthDiscoveryUrl", "idp.example/token", false)]
        [InlineData("OAuthScope", "read write", true)]
        [InlineData("OAuthScope", " read", false)]
        [InlineData("OAuthScope", "read.write.admin.scope.of.the.client.app\"", false)]
        [InlineData("LogPath", "", true)]
        public void ValidateFormChecksEachKindOfField(string name, string value, bool valid)
        {
            // The DSN cases show that a space fails and that the 33-character name fails. A URL
            // without a scheme fails. A scope with a leading space fails, and so does the long
            // scope ending in a quote. An empty LogPath passes.
            Assert.Equal(valid, Model((name, value)).ValidateForm(name));
        }

        [Fact]
        public void ValidateFormWantsExistingFilesAndFolders()
        {
            // GetTempFileName creates an empty file, so SSLCaFile names something that exists; the
            // Guid path is never created.
            string file = Path.GetTempFileName();
            string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            Assert.True(Model(("SSLCaFile", file)).ValidateForm("SSLCaFile"));
            Assert.False(Model(("SSLKeyFile", missing)).ValidateForm("SSLKeyFile"));
            // LogPath accepts the existing temp folder and refuses the missing path.
            Assert.True(Model(("LogPath", Path.GetTempPath())).ValidateForm("LogPath"));
            Assert.False(Model(("LogPath", missing)).ValidateForm("LogPath"));
        }

        [Fact]
        public void RequiredFieldsDependOnWindowsAuthentication()
        {
            var model = Model(("DSN", "d"), ("Database", "db"), ("Servername", "h"));
            // DSN, Database and Servername alone fail, and turning on Windows authentication alone
            // makes them pass, so what is required depends on that flag.
            Assert.False(model.ValidateRequireField());

            model.SetDSNAttributeValue("WindowsAuthentication", true);
            Assert.True(model.ValidateRequireField());
        }

        [Fact]
        public void MultiStringsAreReadForOneAndTwoByteLists()
        {
            IntPtr ansi = Marshal.AllocHGlobal(16);
            IntPtr wide = Marshal.AllocHGlobal(32);
            try
            {
                // Both buffers hold "A=1", "BB=2" and a final empty entry: 10 bytes in ASCII and
                // 20 in UTF-16 at two bytes a character. The type argument picks the character
                // width.
                Marshal.Copy(Encoding.ASCII.GetBytes("A=1\0BB=2\0\0"), 0, ansi, 10);
                Marshal.Copy(Encoding.Unicode.GetBytes("A=1\0BB=2\0\0"), 0, wide, 20);

                Assert.Equal("A=1;BB=2;", ConfigDSNExports.getMultiStrings(ansi, typeof(byte)));
                Assert.Equal("A=1;BB=2;", ConfigDSNExports.getMultiStrings(wide, typeof(short)));
            }
            finally
            {
                Marshal.FreeHGlobal(ansi);
                Marshal.FreeHGlobal(wide);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ProtectedPasswordsComeBackPlain(bool isUser)
        {
            // The umlaut and the space check that non-ASCII characters and whitespace survive;
            // both the user case and the machine case are tried.
            string stored = DSNRegistryModel.Protect("päss word", isUser);

            Assert.DoesNotContain("word", stored);
            Assert.Equal("päss word", new DSNRegistryModel(true, true).Unprotect(stored, isUser));
        }
    }
}
