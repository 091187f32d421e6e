using System;
using System.IO;
using System.Threading;
using SpelNetLib;

namespace SpelNetLibExample
{
	// Drives the robot program as a caller does: start it (in this process), connect to the
	// virtual controller, switch the motors on, build and run a project's program, set and read
	// an output bit, read a program variable. Prints what the controller answered.
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			string project = Path.GetFullPath(args.Length > 0 ? args[0] : "project/Example.sprj");
			// The virtual controller stand-in of this checkout starts with no robot; an installed
			// virtual controller has the one its setup defined.
			new WBPROXYLib.WBPControllerClass().SpelSetManipulator(1, "C4", "Robot1", "1", 1);
			using (Spel spel = new Spel())
			{
				try
				{
					spel.EventReceived += (sender, e) => Console.WriteLine("event {0}: {1}", e.Event, e.Message.TrimEnd());
					spel.Initialize();
					Console.WriteLine("version: " + spel.Version);
					spel.Connect(1);
					spel.EnableEvent(SpelEvents.Print, true);
					spel.MotorsOn = true;
					Console.WriteLine("motors on: " + spel.MotorsOn);
					string reply = null;
					spel.ExecuteCommand("Print 6*7", ref reply);
					Console.WriteLine("Print 6*7 answered: " + reply.Trim());
					spel.Project = project;
					spel.BuildProject();
					Console.WriteLine("built " + spel.Project + ": " + spel.ProjectBuildComplete);
					spel.Start(0);
					Thread.Sleep(500);
					while (spel.TasksExecuting())
						Thread.Sleep(100);
					spel.On(3);
					Console.WriteLine("output bit 3 after On: " + spel.Oport(3));
					spel.Off(3);
					Console.WriteLine("output bit 3 after Off: " + spel.Oport(3));
					Console.WriteLine("count = " + spel.GetVar("count"));
					return 0;
				}
				catch (SpelException e)
				{
					Console.WriteLine("error {0}: {1}", e.ErrorNumber, e.Message);
					return 1;
				}
			}
		}
	}
}
