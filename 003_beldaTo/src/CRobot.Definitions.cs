using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using beldaNor;

namespace beldaTo
{
	public partial class CRobot
	{
		// Arms, boxes, ECPs, locals, planes and tools are numbered 0-15; arm, ECP, local and tool 0 (none, the base)
		// are always there and the controller lists only the ones set.
		private const int NumOfDefinitions = 16;

		public string GetRobotTypeName(ERobotType type)
		{
			return type.ToString();
		}

		/// <summary>
		/// Sends a query such as "TLSET" and reads the definitions the controller lists: one line
		/// per defined entry, written as the set command takes it ("TLSET 1,XY(10,0,0,0,0,0)").
		/// Each row holds the numbers of one line, the entry number first; an "On" adds a 1. Null
		/// when the query fails.
		/// </summary>
		private static List<double[]> ReadDefinitions(CRobot robot, string query, int minValues)
		{
			string reply = null;
			List<double[]> rows = new List<double[]>();

			if (robot.Controller.ExecSPELCmd(query, ref reply, false, false, 5000) != 0)
				return null;
			foreach (string line in reply.Split(new char[] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries))
			{
				List<double> values = new List<double>();
				foreach (Match m in Regex.Matches(line, @"-?\d+(\.\d+)?(E[-+]?\d+)?", RegexOptions.IgnoreCase))
					values.Add(double.Parse(m.Value, CultureInfo.InvariantCulture));
				if (Regex.IsMatch(line, @"\bOn\b", RegexOptions.IgnoreCase))
					values.Add(1);
				if (values.Count > minValues && values[0] >= 0 && values[0] < NumOfDefinitions)
					rows.Add(values.ToArray());
			}
			return rows;
		}

		public partial class CArch
		{
			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				if (DataRcvdFromController)
					return true;
				List<double[]> rows = ReadDefinitions(Robot, "ARCH", 2);
				if (rows == null)
					return false;
				foreach (double[] r in rows)
				{
					if (r[0] < Data.Length)
					{
						Data[(int)r[0]].DepartZ = (float)r[1];
						Data[(int)r[0]].ApproZ = (float)r[2];
					}
				}
				DataRcvdFromController = true;
				return true;
			}
		}

		public partial class CRange
		{
			// "RANGE" answers the six min,max pairs as the RANGE command takes them.
			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				string reply = null;

				if (DataRcvdFromController)
					return true;
				if (Robot.Controller.ExecSPELCmd("RANGE", ref reply, false, false, 5000) != 0)
					return false;
				MatchCollection values = Regex.Matches(reply, @"-?\d+");
				for (int i = 0; i < Data.Length && 2 * i + 1 < values.Count; i++)
				{
					Data[i].Min = int.Parse(values[2 * i].Value);
					Data[i].Max = int.Parse(values[2 * i + 1].Value);
				}
				DataRcvdFromController = true;
				return true;
			}
		}

		public partial class CArm
		{
			public CArm(CRobot robot)
			{
				Robot = robot;
				Data = new SArmData[NumOfDefinitions];
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				if (DataRcvdFromController)
					return true;
				List<double[]> rows = ReadDefinitions(Robot, "ARMSET", 5);
				if (rows == null)
					return false;
				Data = new SArmData[NumOfDefinitions];
				Data[0].Defined = true;
				foreach (double[] r in rows)
				{
					int i = (int)r[0];
					Data[i].Defined = true;
					Data[i].parm1 = (float)r[1];
					Data[i].parm2 = (float)r[2];
					Data[i].parm3 = (float)r[3];
					Data[i].parm4 = (float)r[4];
					Data[i].parm5 = (float)r[5];
				}
				DataRcvdFromController = true;
				return true;
			}
		}

		public partial class CBox
		{
			public CBox(CRobot robot)
			{
				Robot = robot;
				Data = new SBoxData[NumOfDefinitions];
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				if (DataRcvdFromController)
					return true;
				List<double[]> rows = ReadDefinitions(Robot, "BOX", 6);
				if (rows == null)
					return false;
				Data = new SBoxData[NumOfDefinitions];
				foreach (double[] r in rows)
				{
					int i = (int)r[0];
					Data[i].Defined = true;
					Data[i].MinX = r[1];
					Data[i].MaxX = r[2];
					Data[i].MinY = r[3];
					Data[i].MaxY = r[4];
					Data[i].MinZ = r[5];
					Data[i].MaxZ = r[6];
					Data[i].Polarity = r.Length > 7 ? (int)r[7] : 0;
				}
				DataRcvdFromController = true;
				return true;
			}
		}

		public partial class CEcp
		{
			public CEcp(CRobot robot)
			{
				Robot = robot;
				Data = new SEcpData[NumOfDefinitions];
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				if (DataRcvdFromController)
					return true;
				List<double[]> rows = ReadDefinitions(Robot, "ECPSET", 6);
				if (rows == null)
					return false;
				Data = new SEcpData[NumOfDefinitions];
				Data[0].Defined = true;
				foreach (double[] r in rows)
				{
					int i = (int)r[0];
					Data[i].Defined = true;
					Data[i].x = r[1]; Data[i].y = r[2]; Data[i].z = r[3];
					Data[i].u = r[4]; Data[i].v = r[5]; Data[i].w = r[6];
				}
				DataRcvdFromController = true;
				return true;
			}
		}

		public partial class CLocal
		{
			public CLocal(CRobot robot)
			{
				Robot = robot;
				Data = new SLocalData[NumOfDefinitions];
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				if (DataRcvdFromController)
					return true;
				List<double[]> rows = ReadDefinitions(Robot, "LOCAL", 6);
				if (rows == null)
					return false;
				Data = new SLocalData[NumOfDefinitions];
				Data[0].Defined = true;
				foreach (double[] r in rows)
				{
					int i = (int)r[0];
					Data[i].Defined = true;
					Data[i].x = r[1]; Data[i].y = r[2]; Data[i].z = r[3];
					Data[i].u = r[4]; Data[i].v = r[5]; Data[i].w = r[6];
				}
				DataRcvdFromController = true;
				return true;
			}
		}

		public partial class CPlane
		{
			public CPlane(CRobot robot)
			{
				Robot = robot;
				Data = new SPlaneData[NumOfDefinitions];
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				if (DataRcvdFromController)
					return true;
				List<double[]> rows = ReadDefinitions(Robot, "PLANE", 6);
				if (rows == null)
					return false;
				Data = new SPlaneData[NumOfDefinitions];
				foreach (double[] r in rows)
				{
					int i = (int)r[0];
					Data[i].Defined = true;
					Data[i].x = r[1]; Data[i].y = r[2]; Data[i].z = r[3];
					Data[i].u = r[4]; Data[i].v = r[5]; Data[i].w = r[6];
				}
				DataRcvdFromController = true;
				return true;
			}
		}

		public partial class CTool
		{
			public CTool(CRobot robot)
			{
				Robot = robot;
				Data = new SToolData[NumOfDefinitions];
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				if (DataRcvdFromController)
					return true;
				List<double[]> rows = ReadDefinitions(Robot, "TLSET", 6);
				if (rows == null)
					return false;
				Data = new SToolData[NumOfDefinitions];
				Data[0].Defined = true;
				foreach (double[] r in rows)
				{
					int i = (int)r[0];
					Data[i].Defined = true;
					Data[i].x = r[1]; Data[i].y = r[2]; Data[i].z = r[3];
					Data[i].u = r[4]; Data[i].v = r[5]; Data[i].w = r[6];
				}
				DataRcvdFromController = true;
				return true;
			}
		}
	}
}
