// Stand-in for the ODBC administrator, the host program that loads the setup library and calls its
// ConfigDSNW entry. It does that part and no more: it sets the configuration mode for a user or a
// system data source through unixODBC's SQLSetConfigMode, then hands the attribute list over as the
// driver manager does.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GaldeNo;

namespace OdbcAdministrator
{
    public static class Program
    {
        private const ushort ODBC_USER_DSN = 1;
        private const ushort ODBC_SYSTEM_DSN = 2;

        [DllImport("libodbcinst.so.2")]
        private static extern bool SQLSetConfigMode(ushort wConfigMode);

        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: OdbcAdministrator.exe add|config|remove user|system \"DSN=name;Key=value;...\" [--window]");
                return 2;
            }
            bool result;
            try
            {
                if (args.Length > 3 && args[3] == "--window")
                {
                    using (Form parent = new Form())
                    {
                        result = ConfigDSN(args[0], args[1], args[2], parent.Handle);
                    }
                }
                else
                {
                    result = ConfigDSN(args[0], args[1], args[2], IntPtr.Zero);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                result = false;
            }
            Console.WriteLine(result);
            return result ? 0 : 1;
        }

        /// <summary>
        /// Calls the setup library's wide entry with the request for "add", "config" or "remove",
        /// for a "user" or "system" data source, and the attributes as "DSN=name;Key=value;...".
        /// </summary>
        public static bool ConfigDSN(string request, string scope, string attributes, IntPtr parent)
        {
            SQLSetConfigMode(scope == "system" ? ODBC_SYSTEM_DSN : ODBC_USER_DSN);
            DmRequestType type = request == "add" ? DmRequestType.ODBC_ADD_DSN
                : request == "config" ? DmRequestType.ODBC_CONFIG_DSN : DmRequestType.ODBC_REMOVE_DSN;

            // UTF-16, each pair ended by a NUL; the NUL that the copy appends ends the list.
            StringBuilder list = new StringBuilder();
            foreach (string pair in attributes.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Append(pair).Append('\0');
            }
            IntPtr attrs = Marshal.StringToHGlobalUni(list.ToString());
            try
            {
                // The entries are private: nothing exports them on this machine.
                MethodInfo entry = typeof(ConfigDSNExports).GetMethod("ConfigDSNW", BindingFlags.NonPublic | BindingFlags.Static);
                return (bool)entry.Invoke(null, new object[] { parent, type, "Melnolia", attrs });
            }
            catch (TargetInvocationException e)
            {
                // What the library throws reaches the caller as it is.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            finally
            {
                Marshal.FreeHGlobal(attrs);
            }
        }
    }
}
