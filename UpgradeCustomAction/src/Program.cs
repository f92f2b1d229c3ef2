/*
 * Sets the Driver value of each ODBC data source listed under the Vertica driver name to that same
 * name, in both the current-user and local-machine software hives. Main opens an optional log file
 * named by its first argument, then walks each hive. It opens ODBC\ODBC.INI writable, reads the
 * "ODBC Data Sources" list, and for each matching entry opens that data source's key and
 * overwrites Driver. Any exception is logged and gives exit code 1.
 */
using Microsoft.Win32;
using System;
using System.Text;
using System.IO;

namespace UpgradeCustomAction
{
    class Program
    {
        private const string ODBCKeyName = "ODBC";
        private const string DSNRootKeyName = "ODBC.INI";
        private const string DriverValueName = "Driver";
        private const string VerticaDriverName = "Vertica";
        private const string SoftwareKeyName = "Software";
        private const string ODBCDataSourcesName = "ODBC Data Sources";
        /// <summary>
        /// Shared by Main and logmsg; while null, messages go to the console.
        /// </summary>
        private static StreamWriter file = null;

        static int Main(string[] args)
        {
            try
            {
                if (args.Length > 0 && !String.IsNullOrEmpty(args[0]))
                {
                    file = new StreamWriter(args[0]);
                }
                updateVerticaDSNs();
            }
            catch (Exception e)
            {
                // The catch runs before the finally, so the exception text still reaches the log
                // file before it is closed.
                logmsg(e.ToString());
                return 1;
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                }
            }
            return 0;
        }

        private static void updateVerticaDSNs()
        {
            // If Software is missing, OpenSubKey gives null and updateDSNUnderKey returns at once.
            // Each call closes the key it is given.
            updateDSNUnderKey(Registry.CurrentUser.OpenSubKey(SoftwareKeyName));
            updateDSNUnderKey(Registry.LocalMachine.OpenSubKey(SoftwareKeyName));
        }

        private static void updateDSNUnderKey(RegistryKey registryKey)
        {
            if (registryKey == null)
            {
                return;
            }
            RegistryKey dsn_root = null;
            RegistryKey odbc_datasources = null;
            try
            {
                dsn_root = getDSNROOTReg(registryKey);
                if (dsn_root == null)
                {
                    return;
                }
                odbc_datasources = dsn_root.OpenSubKey(ODBCDataSourcesName);
                if (odbc_datasources == null)
                {
                    return;
                }
                String[] names = odbc_datasources.GetValueNames();

                foreach (String name in names)
                {
                    String driver = odbc_datasources.GetValue(name) as String;
                    if (driver != null && driver.Equals(VerticaDriverName))
                    {
                        // An empty value name is the key's default value, so ODBC.INI itself is
                        // treated as the data source key. Passing false keeps it open for the
                        // finally below, while named subkeys are opened writable and closed by
                        // modifyDSN.
                        if (name == String.Empty)
                        {
                            modifyDSN(dsn_root, false);
                        }
                        else
                        {
                            modifyDSN(dsn_root.OpenSubKey(name, true), true);
                        }
                    }
                }
            }
            finally
            {
                // This also closes the key passed in by the caller, so the caller must not use it
                // afterwards.
                registryKey.Close();
                if (dsn_root != null)
                {
                    dsn_root.Close();
                }
                if (odbc_datasources != null)
                {
                    odbc_datasources.Close();
                }
            }

        }

        private static void modifyDSN(RegistryKey dsn, bool closeAfter)
        {
            if (dsn == null)
            {
                return;
            }
            try
            {
                String oldDriverName = dsn.GetValue(DriverValueName) as String;
                logmsg("Found Vertica DSN at " + dsn.Name);
                if (oldDriverName != null)
                {
                    logmsg("---- old driver name is " + oldDriverName);
                }
                // The value is written even when it already matches; the old value is only logged.
                dsn.SetValue(DriverValueName, VerticaDriverName);
            }
            finally
            {
                if (closeAfter)
                {
                    dsn.Close();
                }
            }
        }

        private static RegistryKey getDSNROOTReg(RegistryKey startReg)
        {
            if (startReg == null)
            {
                return null;
            }
            RegistryKey odbc = startReg.OpenSubKey(ODBCKeyName);
            try
            {
                // The ODBC.INI key is returned writable and stays open after odbc is closed, so
                // the caller must close it.
                return odbc == null ? null : odbc.OpenSubKey(DSNRootKeyName, true);
            }
            finally
            {
                if (odbc != null)
                {
                    odbc.Close();
                }
            }
        }

        private static void logmsg(String msg)
        {
            // The timestamp uses the current culture's date format, giving lines such as "<date
            // time>:: message".
            StringBuilder sb = new StringBuilder(DateTime.Now.ToString());
            sb.Append(":: ");
            sb.Append(msg);
            if (file == null)
            {
                Console.WriteLine(sb.ToString());
            }
            else
            {
                file.WriteLine(sb.ToString());
            }
        }


    }
}
