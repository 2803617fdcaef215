using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LicenceFramwork;
using MailExaminer;
using TORTEZA.MailExaminerCommon;
using Xunit;

namespace Tests
{
    /// <summary>The licence stand-in started as the README starts it, on the port of Tests.dll.config's endpoint; LicUtil's log caught in memory.</summary>
    public sealed class LicenceServerFixture : IDisposable
    {
        private readonly Process m_objServer;

        public LicenceServerFixture()
        {
            int iPort = new LicenceFramwork.CloudLicenceServiceClient.CloudLicenceServiceClient().Endpoint.Address.Uri.Port;
            // The path is quoted so a base directory with spaces still reaches mono as one
            // argument.
            m_objServer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServer.exe") + "\" " + iPort)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // This blocks until the first line, so no test runs before the server listens. If the
            // server dies silently, ReadLine gives null and the assertion fails.
            string strLine = m_objServer.StandardOutput.ReadLine();
            Assert.StartsWith("LicenceServer listening on", strLine);
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the port is released before the next fixture
            // starts.
            m_objServer.Kill();
            m_objServer.WaitForExit();
        }
    }

    /// <summary>Shared by the licence tests: LicUtil's error log, the customer-ID file, the console.</summary>
    public static class LicenceTestKit
    {
        /// <summary>
        /// The static initializer runs once, attaching the memory appender to the repository of
        /// LicUtil's assembly.
        /// </summary>
        public static readonly log4net.Appender.MemoryAppender Log = Configure();

        private static log4net.Appender.MemoryAppender Configure()
        {
            var objAppender = new log4net.Appender.MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(LicUtil).Assembly), objAppender);
            return objAppender;
        }

        /// <summary>The customer-ID file LicUtil reads: XML/CustomerID.xml beside LicenceFramwork.dll.</summary>
        public static string IdFile => Path.Combine(Path.GetDirectoryName(typeof(LicUtil).Assembly.Location), "XML", "CustomerID.xml");

        public static void WriteIdFile(string p_strIDs)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(IdFile));
            File.WriteAllText(IdFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<CustomerID>" + p_strIDs + "</CustomerID>\n");
        }

        /// <summary>Runs p_action, returns what it printed; the log is cleared first.</summary>
        public static string Printed(Action p_action)
        {
            // The log is cleared so LogText holds only what this action logged.
            Log.Clear();
            TextWriter objOld = Console.Out;
            var objOut = new StringWriter();
            // Console.Out is process-wide, so output from anything printing at the same time lands
            // here too. The finally block restores it even when the action throws.
            Console.SetOut(objOut);
            try { p_action(); }
            finally { Console.SetOut(objOld); }
            return objOut.ToString();
        }

        public static string LogText => string.Join("\n", Log.GetEvents().Select(e => e.RenderedMessage));
    }

    public class LicenceTests : IClassFixture<LicenceServerFixture>
    {
        [Theory]
        [InlineData("validate 42 A@b.com", "null", "ValidateLicence")]
        [InlineData("check-user a@b.com 3", "(empty Registereduserparam)", "CheckifUserIsragisteredornot")]
        [InlineData("register-users 42 a@b.com c@d.com", "null", "AddUserList")]
        [InlineData("replace-users 42 a@b.com=e@f.com", "null", "Replaceragistereduser")]
        [InlineData("add-client CustomerID=42 CustomerEmailID=a@b.com", "false", "AddnewClient")]
        [InlineData("search-client a@b.com true", "null", "SearchClient")]
        [InlineData("edit-client CustomerID=42 LicStatus=Active", "false", "EditClientInfo")]
        [InlineData("update-count 10 42", "false", "Editliccount")]
        [InlineData("register-url 3 http://127.0.0.1/u", "false", "RagisterUpdateUrl")]
        [InlineData("products", "null", "GetProductList")]
        public void Each_licence_command_reaches_the_service_and_prints_its_refusal(string p_strCommand, string p_strPrinted, string p_strOperation)
        {
            // Starting at 1 makes the test fail if the lambda never assigns the exit code.
            int iExit = 1;
            string strOut = LicenceTestKit.Printed(() => iExit = LicenceCommands.Licence(p_strCommand.Split(' ')));
            Assert.Equal(0, iExit);
            Assert.Equal(p_strPrinted, strOut.Trim());
            Assert.Contains("The licence service refuses the request: " + p_strOperation, LicenceTestKit.LogText);
        }

        [Fact]
        public void Written_ID_is_read_back_and_the_start_validates_it_and_runs_as_demo()
        {
            // An empty file first ensures write-id is the only source of the ID read back.
            LicenceTestKit.WriteIdFile("");
            Assert.Contains("getID now returns: 42,a@b.com", LicenceTestKit.Printed(() => LicenceCommands.Licence(new[] { "write-id", "42", "a@b.com" })));
            Assert.Equal("42,a@b.com", new LicUtil().getID());

            bool bDemo = false;
            string strOut = LicenceTestKit.Printed(() => bDemo = LicenceCommands.IsDemoVersion());
            Assert.True(bDemo);
            Assert.Contains("runs as the demo version: the licence service refused", strOut);
            Assert.Contains("refuses the request: ValidateLicence", LicenceTestKit.LogText);
        }

        [Fact]
        public void Of_two_IDs_the_last_is_the_customer_ID()
        {
            // The later ID wins, and getID joins orderID and address with a comma.
            LicenceTestKit.WriteIdFile("<ID orderID=\"1\">old@b.com</ID><ID orderID=\"2\">new@b.com</ID>");
            Assert.Equal("2,new@b.com", new LicUtil().getID());
        }

        [Fact]
        public void An_ID_without_its_orderID_gives_no_customer_ID_and_the_demo_version()
        {
            LicenceTestKit.WriteIdFile("<ID>a@b.com</ID>");
            bool bDemo = false;
            string strOut = LicenceTestKit.Printed(() => bDemo = LicenceCommands.IsDemoVersion());
            Assert.True(bDemo);
            Assert.Contains("demo version: no customer ID", strOut);
        }

        [Fact]
        public void Missing_ID_file_gives_no_ID_writes_none_and_the_demo_version()
        {
            // With no file, WriteIDtoXML leaves it absent rather than creating it.
            File.Delete(LicenceTestKit.IdFile);
            Assert.Equal("", new LicUtil().getID());
            new LicUtil().WriteIDtoXML("42", "a@b.com");
            Assert.False(File.Exists(LicenceTestKit.IdFile));
            Assert.Contains("demo version: no customer ID", LicenceTestKit.Printed(() => LicenceCommands.IsDemoVersion()));
        }
    }

    /// <summary>No stand-in running: every call fails to connect, the program still ends normally, the start runs as demo.</summary>
    public class LicenceServiceDownTests
    {
        [Fact]
        public void Unreachable_service_gives_null_and_the_demo_version()
        {
            // A valid ID file makes the demo result come from the unreachable service, not from a
            // missing ID.
            LicenceTestKit.WriteIdFile("<ID orderID=\"42\">a@b.com</ID>");
            int iExit = 1;
            Assert.Equal("null", LicenceTestKit.Printed(() => iExit = LicenceCommands.Licence(new[] { "validate", "42", "a@b.com" })).Trim());
            Assert.Equal(0, iExit);
            // The connection failure is logged, but not as a refusal.
            Assert.DoesNotContain("refuses the request", LicenceTestKit.LogText);
            Assert.NotEmpty(LicenceTestKit.Log.GetEvents());
            Assert.Contains("demo version: the licence service refused the customer ID or could not be reached", LicenceTestKit.Printed(() => LicenceCommands.IsDemoVersion()));
        }
    }
}
