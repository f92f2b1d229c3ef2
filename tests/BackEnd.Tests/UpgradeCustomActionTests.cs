/*
 * Runs the UpgradeCustomAction program in this process through reflection. A data source listed
 * under the driver's own name gets its Driver value rewritten to that name, and the old value is
 * logged to the file given as the first argument. Main returns 0 on success and 1 when the log
 * file cannot be created. Test parallelization is switched off for the assembly, since the tests
 * share registry keys and static state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    public class UpgradeCustomActionTests
    {
        /// <summary>
        /// The assembly is loaded by name, and its private Main and fields are reached with
        /// NonPublic flags.
        /// </summary>
        private static readonly Type Program = Assembly.Load("UpgradeCustomAction").GetType("UpgradeCustomAction.Program");

        private static int Main(params string[] args)
        {
            // Each run of the program starts in a new process, with no log file open yet.
            Program.GetField("file", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Invoke takes the argument array as a single parameter, hence the wrap in a new
            // object[].
            return (int)Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
        }

        /// <summary>The driver name the program looks for, read from its literal fields.</summary>
        private static string DriverName()
        {
            // Exactly one constant whose name ends in DriverName must exist, or Single throws.
            return (string)Program.GetFields(BindingFlags.NonPublic | BindingFlags.Static)
                .Single(f => f.IsLiteral && f.Name.EndsWith("DriverName")).GetRawConstantValue();
        }

        [Fact]
        public void RewritesTheDriverOfEachRegisteredDataSourceAndLogsIt()
        {
            using (RegistryKey sources = Registry.CurrentUser.CreateSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources"))
            using (RegistryKey dsn = Registry.CurrentUser.CreateSubKey(@"Software\ODBC\ODBC.INI\upgrade_me"))
            {
                sources.SetValue("upgrade_me", DriverName());
                dsn.SetValue("Driver", "/opt/old/libdriver.so");
            }
            string log = Path.GetTempFileName();

            // The log path is the only argument.
            Assert.Equal(0, Main(log));

            using (RegistryKey dsn = Registry.CurrentUser.OpenSubKey(@"Software\ODBC\ODBC.INI\upgrade_me"))
            {
                Assert.Equal(DriverName(), dsn.GetValue("Driver"));
            }
            string text = File.ReadAllText(log);
            Assert.Contains("upgrade_me", text);
            Assert.Contains("old driver name is /opt/old/libdriver.so", text);
        }

        [Fact]
        public void ALogFileInAMissingFolderFails()
        {
            // The random folder is never created, so opening the log fails and Main returns 1.
            Assert.Equal(1, Main(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "upgrade.log")));
        }
    }
}
