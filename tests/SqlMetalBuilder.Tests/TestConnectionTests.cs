/*
 * Tests the Test Connection button against a SqlServer.exe process started for each test on a free
 * loopback port, given one login and two database names on its command line. The constructor
 * starts that process, waits for its first output line, then opens a new project; Dispose stops
 * the process. TestConnection fills in the connection fields, clicks the button and returns the
 * messages shown, and Databases reads what the click left in the database list.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace SqlMetalBuilder.Tests
{
    /// <summary>
    /// Test Connection against the SQL Server stand-in, started on a free loopback port.
    /// </summary>
    public class TestConnectionTests : MainWindowTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own server process.
        /// </summary>
        private Process m_objServer = new Process();
        private string m_strServer;
        private MDIChildProject m_objChild;

        public TestConnectionTests()
        {
            // The server field takes the address,port form; the port is split back out for the
            // process arguments.
            m_strServer = "127.0.0.1," + FreePort();
            m_objServer.StartInfo.FileName = Path.Combine(Environment.CurrentDirectory, "SqlServer.exe");
            // Arguments are the port, user, password and then the database names the tests expect
            // to see listed.
            m_objServer.StartInfo.Arguments = m_strServer.Split(',')[1] + " sa secret Northwind pubs";
            m_objServer.StartInfo.UseShellExecute = false;
            m_objServer.StartInfo.RedirectStandardOutput = true;
            m_objServer.Start();
            // Reading one line blocks until the process has printed something, so no connection is
            // tried before it is up.
            m_objServer.StandardOutput.ReadLine();

            m_objChild = FormDriver.NewProject(m_objParent);
        }

        public override void Dispose()
        {
            base.Dispose();
            m_objServer.Kill();
            m_objServer.WaitForExit();
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the port
            // is left unused, either for the server to take or, in one test, as an address where
            // nothing listens.
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);

            objListener.Start();
            int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            objListener.Stop();
            return intPort;
        }

        private string[] TestConnection(string strServer, string strUser, string strPassword)
        {
            FormDriver.Get<TextBox>(m_objChild, "txtServerName").Text = strServer;
            FormDriver.Get<ComboBox>(m_objChild, "cboAuthentication").SelectedIndex = 1;
            FormDriver.Get<TextBox>(m_objChild, "txtUserName").Text = strUser;
            FormDriver.Get<TextBox>(m_objChild, "txtPassword").Text = strPassword;

            // Message boxes raised during the click are collected by the answerer and returned as
            // an array.
            using (DialogAnswerer objAnswerer = new DialogAnswerer())
            {
                FormDriver.Get<Button>(m_objChild, "btnTestConnection").PerformClick();
                return objAnswerer.Messages.ToArray();
            }
        }

        private string[] Databases()
        {
            return FormDriver.Get<ComboBox>(m_objChild, "cboDatabase").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void TheRightLoginListsTheServersDatabasesAfterTheEmptyEntry()
        {
            Assert.Equal(new[] { "Connection Successful" }, TestConnection(m_strServer, "sa", "secret"));
            // The list starts with an empty entry, followed by the names in the order given to the
            // server.
            Assert.Equal(new[] { "", "Northwind", "pubs" }, Databases());
            Assert.True(FormDriver.Get<Button>(m_objChild, "btnTestConnection").Enabled);
        }

        [Fact]
        public void ARefusedLoginOrAnUnreachableServerLeavesOnlyTheEmptyEntry()
        {
            // A good connection first fills the list, so the test can see a failure empty it
            // again.
            TestConnection(m_strServer, "sa", "secret");

            Assert.Equal(new[] { "Connection can not be established" }, TestConnection(m_strServer, "sa", "wrong"));
            Assert.Equal(new[] { "" }, Databases());

            // A fresh free port has no server behind it, giving an unreachable server.
            Assert.Equal(new[] { "Connection can not be established" }, TestConnection("127.0.0.1," + FreePort(), "sa", "secret"));
            Assert.Equal(new[] { "" }, Databases());
        }

        [Theory]
        [InlineData("", "sa", "secret", "Please enter server name", "txtServerName")]
        [InlineData(null, " ", "secret", "Please enter user name", "txtUserName")]
        [InlineData(null, "sa", "", "Please enter password", "txtPassword")]
        public void AnEmptyFieldGivesItsMessageWithoutConnecting(string strServer, string strUser, string strPassword, string strMessage, string strField)
        {
            // The list is filled first; a missing field must leave it unchanged and move focus to
            // that field.
            TestConnection(m_strServer, "sa", "secret");

            Assert.Equal(new[] { strMessage }, TestConnection(strServer ?? m_strServer, strUser, strPassword));
            Assert.Equal(new[] { "", "Northwind", "pubs" }, Databases());
            Assert.Same(FormDriver.Get<Control>(m_objChild, strField), m_objChild.ActiveControl);
        }
    }
}
