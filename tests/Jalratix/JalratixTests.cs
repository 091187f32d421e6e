using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Tests.Jalratix
{
    // 006's commands, run through its own main; the values are read back from the registry.
    public class JalratixTests
    {
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        const string LogonKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon";

        static string Main(params string[] args)
        {
            var main = Type.GetType("Module1, jalraTix", true).GetMethod("main", BindingFlags.Static | BindingFlags.NonPublic);
            var output = new StringWriter();
            var old = Console.Out;
            Console.SetOut(output);
            try { main.Invoke(null, new object[] { args }); }
            finally { Console.SetOut(old); }
            return output.ToString();
        }

        static object Value(string key, string name)
        {
            using (var k = Registry.LocalMachine.OpenSubKey(key))
                return k?.GetValue(name);
        }

        [Fact]
        public void SetRun_WritesTheCommandLine()
        {
            string name = "JalratixTest" + Guid.NewGuid().ToString("N");
            Main("SetRun", name, "/opt/x.exe /AUTO");
            Assert.Equal("/opt/x.exe /AUTO", Value(RunKey, name));
            using (var k = Registry.LocalMachine.OpenSubKey(RunKey, true)) k.DeleteValue(name);
        }

        [Fact]
        public void SetAutoWinLogin_TrueWritesTheLogon_FalseTurnsItOff()
        {
            string user = "user" + Guid.NewGuid().ToString("N");
            Main("SetAutoWinLogin", "True", user, "pwd", "dom");
            Assert.Equal("1", Value(LogonKey, "AutoAdminLogon"));
            Assert.Equal(user, Value(LogonKey, "DefaultUserName"));
            Assert.Equal("pwd", Value(LogonKey, "DefaultPassword"));
            Assert.Equal("dom", Value(LogonKey, "DefaultDomainName"));
            Assert.Equal("0", Value(LogonKey, "DontDisplayLastUserName"));

            Main("SetAutoWinLogin", "False", user, "pwd", "dom");
            Assert.Equal("0", Value(LogonKey, "AutoAdminLogon"));
        }

        [Theory]
        [InlineData("SetRun name commandLine", "SetRun", "JalratixRefused")]
        [InlineData("SetAutoWinLogin {True | False} userName password domain", "SetAutoWinLogin", "True", "JalratixRefused", "pwd")]
        public void WrongArgumentCount_IsRefused(string syntax, params string[] args)
        {
            Assert.Equal("Incorrect number of parameters\n\nSyntax: " + syntax, Main(args).TrimEnd('\r', '\n'));
            Assert.Null(Value(RunKey, "JalratixRefused"));
            Assert.NotEqual("JalratixRefused", Value(LogonKey, "DefaultUserName"));
        }
    }
}
