/*
 * Connects through the driver with a model holding server, database, user and password: once with
 * the password the server accepts and once with a wrong one. A failed TestConnection leaves the
 * driver's diagnostics for getConnectionErrorMessage, and the second test checks them for the SQL
 * state and the server's message.
 */
using GaldeNo;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Needs the stand-in server of stubs/pg-server.sh and ODBCSYSINI pointing at stubs/.
    /// </summary>
    public class TestConnectionTests
    {
        private static DSNRegistryModel Model(string password)
        {
            var model = new DSNRegistryModel(false, true);
            model.SetDSNAttributeValue(DSNRegistryModel.ServernameAttr, "127.0.0.1");
            model.SetDSNAttributeValue(DSNRegistryModel.DatabaseAttr, "melnolia");
            model.SetDSNAttributeValue(DSNRegistryModel.UIDAttr, "melnolia");
            model.SetDSNAttributeValue(DSNRegistryModel.PWDAttr, password);
            return model;
        }

        [Fact]
        public void ConnectsWithTheRightPassword()
        {
            Assert.True(Model("melnolia_pw").TestConnection());
        }

        [Fact]
        public void AWrongPasswordFailsWithTheDriversDiagnostics()
        {
            var model = Model("wrong");

            Assert.False(model.TestConnection());
            Assert.Contains("SQLState: 08001", model.getConnectionErrorMessage());
            Assert.Contains("password authentication failed", model.getConnectionErrorMessage());
        }
    }
}
