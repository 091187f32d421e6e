using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using TalbeTo;
using WBPROXYLib;
using Xunit;

namespace SimulatorTests
{
	// Virtual controller connections as Setup > Communications makes them, on what install.sh lays out: the install
	// folder and application path, the InitVC template under the common files folder and the mounted volume
	// ("/.\MivolixRC\Virtual\Mounted Volume"). Each value and folder is put back afterwards.
	public sealed class ConnectionTests : IDisposable
	{
		const string Root = @"Software\Ixvomex Mivolix Corporation\MIVOLIX RC+ 5.0\";
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "conn-" + Guid.NewGuid().ToString("N"))).FullName;
		readonly List<Action> m_undo = new List<Action>();

		public ConnectionTests()
		{
			Set(Registry.LocalMachine, "Install", "MIVOLIX RC+ 5.0", m_dir);
			Set(Registry.LocalMachine, "Misc", "AppPath", "/." + m_dir);
			Set(Registry.CurrentUser, "Language", "LangID", "0");
			string common = Environment.GetEnvironmentVariable("CommonProgramFiles");
			Environment.SetEnvironmentVariable("CommonProgramFiles", m_dir);
			m_undo.Add(() => Environment.SetEnvironmentVariable("CommonProgramFiles", common));
			Directory.CreateDirectory(Path.Combine(m_dir, "MivolixRC", "EPR"));
			Directory.CreateDirectory(Path.Combine(m_dir, "MivolixRC", "InitVC", "Project"));
			Directory.CreateDirectory(Path.Combine(m_dir, "MivolixRC", "InitVC", "PCSystem"));
			File.WriteAllText(Path.Combine(m_dir, "MivolixRC", "InitVC", "InitFileSrc180.txt"), "");
			if (!Directory.Exists("/MivolixRC/Virtual"))
				m_undo.Add(() => Directory.Delete("/MivolixRC/Virtual", true));
			Directory.CreateDirectory("/MivolixRC/Virtual/Mounted Volume");
			new WBPControllerClass().SpelSetManipulator(1, "M1", "Robot1", "1", 1);
		}

		void Set(RegistryKey hive, string key, string name, string value)
		{
			object old = hive.OpenSubKey(Root + key)?.GetValue(name);
			using (RegistryKey k = hive.CreateSubKey(Root + key))
				k.SetValue(name, value);
			m_undo.Add(() => { using (RegistryKey k = hive.CreateSubKey(Root + key)) { if (old == null) k.DeleteValue(name, false); else k.SetValue(name, old); } });
		}

		public void Dispose()
		{
			new WBPControllerClass().SpelRemManipulator(1);
			m_undo.ForEach(a => a());
			Directory.Delete(m_dir, true);
		}

		// A connection added with no source to copy (made from the template) connects.
		[Fact]
		public void AddedVirtualConnectionConnects()
		{
			using (ERSimulatorMain simulator = new ERSimulatorMain())
			{
				simulator.Initialize(EInitRCType.RCPLUS_50, "");
				Assert.Equal(0, simulator.NewVirtualController("Cell-B2"));
				Assert.Equal(0, simulator.ConnectVirtual("Cell-B2"));
			}
		}
	}
}
