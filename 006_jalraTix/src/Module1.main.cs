using System;
using jalraTix;

// main and its registry helpers, moved out of Module1.cs: the rest of that file is the C++/CLI
// CRT start-up machinery, which cannot compile and stays out of the build (jalraTix.csproj).
internal partial class Module1
{
    [System.Runtime.InteropServices.DllImport("Advapi32.dll", EntryPoint="RegOpenKeyEx", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern int RegOpenKeyEx(System.IntPtr hKey, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string subKey, int ulOptions, int samDesired, ref int phkResult);

    [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="IsWow64Process", SetLastError=true)]
    public static extern bool IsWow64Process(System.IntPtr hProcess, ref bool wow64Process);

    // The excluded start-up machinery called main; this entry point calls it in its place.
    private static int Main(string[] args)
    {
        return main(args);
    }


    internal static int main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("Invalid command");
        }
        else if (string.Compare(args[0], "SetRun", true) == 0)
        {
            if (args.Length < 3)
                Console.WriteLine("Incorrect number of parameters\n\nSyntax: SetRun name commandLine");
            else
                Module1.SetRun(args[1], args[2]);
        }
        else if (string.Compare(args[0], "SetAutoWinLogin", StringComparison.OrdinalIgnoreCase) == 0)
        {
            if (args.Length != 5)
            {
                Console.WriteLine("Incorrect number of parameters\n\nSyntax: SetAutoWinLogin {True | False} userName password domain");
            }
            else
            {
                bool enabled = string.Compare(args[1], "True", true) == 0;
                Module1.SetAutoWinLogin(enabled, args[2], args[3], args[4]);
            }
        }
        else
        {
            Console.WriteLine("Invalid command");
        }
        return 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CheckIs64BitWindows()
    {
        OperatingSystem osInfo = Environment.OSVersion;
        if (osInfo.Platform == PlatformID.Win32NT && (osInfo.Version.Major == 5 && osInfo.Version.Minor >= 1 || osInfo.Version.Major >= 6))
        {
            bool isWow64 = false;
            System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
            if (!Module1.IsWow64Process(process.Handle, ref isWow64))
                return false;
            return isWow64;
        }
        return false;
    }


    internal static IntPtr MyGetRegistryKeyHandle(Microsoft.Win32.RegistryKey registryKey)
    {
        Type registryKeyType = typeof (Microsoft.Win32.RegistryKey);
        System.Reflection.FieldInfo field = registryKeyType.GetField("hkey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        System.Runtime.InteropServices.SafeHandle handle = (System.Runtime.InteropServices.SafeHandle) field.GetValue((object) registryKey);
        return handle.DangerousGetHandle();
    }


    internal static Microsoft.Win32.RegistryKey MyOpenSubKey(Microsoft.Win32.RegistryKey parentKey, string subKeyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool writable, ERegWow64Options options)
    {
        if (parentKey == null)
            return null;
        // The registry view stands for the WOW64 flag; "HKEY_LOCAL_MACHINE" names RegistryHive.LocalMachine.
        Microsoft.Win32.RegistryView view = options == ERegWow64Options.KEY_WOW64_64KEY ? Microsoft.Win32.RegistryView.Registry64 : options == ERegWow64Options.KEY_WOW64_32KEY ? Microsoft.Win32.RegistryView.Registry32 : Microsoft.Win32.RegistryView.Default;
        Microsoft.Win32.RegistryHive hive = (Microsoft.Win32.RegistryHive) Enum.Parse(typeof (Microsoft.Win32.RegistryHive), parentKey.Name.Substring(5).Replace("_", ""), true);
        return Microsoft.Win32.RegistryKey.OpenBaseKey(hive, view).CreateSubKey(subKeyName, writable);
    }


    internal static Microsoft.Win32.RegistryKey MyPointerToRegistryKey(IntPtr hKey, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool writable, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ownsHandle)
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        Type safeHandleType = Type.GetType("Microsoft.Win32.SafeHandles.SafeRegistryHandle");
        Type[] safeHandleParameterTypes = new Type[] { typeof (IntPtr), typeof (bool) };
        System.Reflection.ConstructorInfo safeHandleConstructor = safeHandleType.GetConstructor(flags, (System.Reflection.Binder) null, safeHandleParameterTypes, (System.Reflection.ParameterModifier[]) null);
        object safeHandle = safeHandleConstructor.Invoke(new object[] { (object) hKey, (object) ownsHandle });
        Type registryKeyType = typeof (Microsoft.Win32.RegistryKey);
        Type[] registryKeyParameterTypes = new Type[] { safeHandleType, typeof (bool) };
        System.Reflection.ConstructorInfo registryKeyConstructor = registryKeyType.GetConstructor(flags, (System.Reflection.Binder) null, registryKeyParameterTypes, (System.Reflection.ParameterModifier[]) null);
        return (Microsoft.Win32.RegistryKey) registryKeyConstructor.Invoke(new object[] { safeHandle, (object) writable });
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool SetAutoWinLogin([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled, string userName, string password, string domain)
    {
        string key = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon";
        Microsoft.Win32.RegistryKey machine = Microsoft.Win32.Registry.LocalMachine;
        if (enabled)
        {
            if (Module1.CheckIs64BitWindows())
            {
                Module1.SetRegistryValue(machine, key, "AutoAdminLogon", "1", ERegWow64Options.KEY_WOW64_64KEY);
                Module1.SetRegistryValue(machine, key, "DefaultPassword", password, ERegWow64Options.KEY_WOW64_64KEY);
                Module1.SetRegistryValue(machine, key, "DefaultUserName", userName, ERegWow64Options.KEY_WOW64_64KEY);
                Module1.SetRegistryValue(machine, key, "DefaultDomainName", domain, ERegWow64Options.KEY_WOW64_64KEY);
                Module1.SetRegistryValue(machine, key, "DontDisplayLastUserName", "0", ERegWow64Options.KEY_WOW64_64KEY);
            }
            Module1.SetRegistryValue(machine, key, "AutoAdminLogon", "1", ERegWow64Options.KEY_WOW64_32KEY);
            Module1.SetRegistryValue(machine, key, "DefaultPassword", password, ERegWow64Options.KEY_WOW64_32KEY);
            Module1.SetRegistryValue(machine, key, "DefaultUserName", userName, ERegWow64Options.KEY_WOW64_32KEY);
            Module1.SetRegistryValue(machine, key, "DefaultDomainName", domain, ERegWow64Options.KEY_WOW64_32KEY);
            Module1.SetRegistryValue(machine, key, "DontDisplayLastUserName", "0", ERegWow64Options.KEY_WOW64_32KEY);
        }
        else
        {
            if (Module1.CheckIs64BitWindows())
                Module1.SetRegistryValue(machine, key, "AutoAdminLogon", "0", ERegWow64Options.KEY_WOW64_64KEY);
            Module1.SetRegistryValue(machine, key, "AutoAdminLogon", "0", ERegWow64Options.KEY_WOW64_32KEY);
        }
        return true;
    }


    internal static void SetRegistryValue(Microsoft.Win32.RegistryKey mainKey, string key, string valueName, string value)
    {
        Module1.SetRegistryValue(mainKey, key, valueName, value, ERegWow64Options.None);
    }


    internal static void SetRegistryValue(Microsoft.Win32.RegistryKey mainKey, string key, string valueName, string value, ERegWow64Options wow64options)
    {
        Microsoft.Win32.RegistryKey subKey = Module1.MyOpenSubKey(mainKey, key, true, wow64options);
        if (subKey == null)
            throw new Exception("Exception encountered opening registry key in SetRegistryValue.");
        subKey.SetValue(valueName, (object) value, Microsoft.Win32.RegistryValueKind.String);
        subKey.Close();
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool SetRun(string name, string commandLine)
    {
        string key = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
        Module1.SetRegistryValue(Microsoft.Win32.Registry.LocalMachine, key, name, commandLine, ERegWow64Options.None);
        return true;
    }
}
