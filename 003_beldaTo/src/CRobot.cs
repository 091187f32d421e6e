using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using beldaNor;

namespace beldaTo
{
	public partial class CRobot
	{
		public CArm Arm;
		public CArch Arch;
		public CBox Box;
        public CController Controller;
		public CEcp Ecp;
		public bool [] EnabledJoints;
		public bool Exists;
		public CHordr Hordr;
		public CHomeset Homeset;
		public CInertia Inertia;
		public TJogDist [] JogDistData;  // Index 0..3: 0=S 1=L 2=M 3=N
		public int JogDistSelection;
		public int JogMode;
		public int JogPosDisplay;
		public int JogSpeed;
		public bool JogStepPTP;
		public string LastJogCmd;
        public string LastJogMotionCmd;
		public CLocal Local;
		public string Model;
		public bool MotorsOn;
		public int NumOfJoints;
		public CPlane Plane;
		public bool PowerHigh;
		public CRange Range;
		public bool RequiresMcal;
		public CSFree SFree;
		public CTool Tool;
        public ERobotType Type;
		public CWeight Weight;
		public CXYZLim XYZLim;


		public struct SArchData
		{  // ARCH
			public float ApproZ;
			public float DepartZ;
		}

		public struct SArmData
		{  // ARMSET
			public bool Defined;
			public float parm1;
			public float parm2;
			public float parm3;
			public float parm4;
			public float parm5;
		}

		public struct SBoxData
		{  // BOX
			public bool Defined;
			public double MinX;
			public double MaxX;
			public double MinY;
			public double MaxY;
			public double MinZ;
			public double MaxZ;
			public int Polarity;
		}

		public struct SEcpData
		{  // ECPSET
			public bool Defined;
			public double x;
			public double y;
			public double z;
			public double u;
			public double v;
			public double w;
		}

		public struct SLocalData
		{  // LOCAL
			public bool Defined;
			public double x;
			public double y;
			public double z;
			public double u;
			public double v;
			public double w;
		}

		public struct SPlaneData
		{  // PLANE
			public bool Defined;
			public double x;
			public double y;
			public double z;
			public double u;
			public double v;
			public double w;
		}

		public struct SRangeData
		{  // RANGE
			public int Min;
			public int Max;
		}

		public struct SToolData
		{  // TLSET
			public bool Defined;
			public double x;
			public double y;
			public double z;
			public double u;
			public double v;
			public double w;
		}

		public CRobot()
		{
			Exists = false;

			int i;

			JogDistData = new TJogDist[4];
			Arch = new CArch(this);
			Arm = new CArm(this);
			Box = new CBox(this);
			Ecp = new CEcp(this);
			Inertia = new CInertia(this);
			Local = new CLocal(this);
			Plane = new CPlane(this);
			Tool = new CTool(this);

			// Six joint flags, all disabled until set elsewhere.
			EnabledJoints = new bool[6];
			for(i=0; i<=5; i++)
				EnabledJoints[i] = false;

			Hordr = new CHordr(this);
			Homeset = new CHomeset(this);
			Range = new CRange(this);
			SFree = new CSFree(this);
			Weight = new CWeight(this);
			XYZLim = new CXYZLim(this);
			JogMode = 0;
			JogSpeed = 0;
			JogPosDisplay = 0;
			// Index 2 selects JogDistData entry M.
			JogDistSelection = 2;   // Medium
			JogStepPTP = false;
			LastJogCmd = "";
			NumOfJoints = 0;
			RequiresMcal = false;
			Model = "";
		}
        /// <summary>
        /// Clears every cache flag so the next Read calls query the controller again; Arm, Ecp,
        /// Local, Tool, Box and Plane have no Read shown here.
        /// </summary>
        public void ResetDataRcvd()
		{
			Arch.DataRcvdFromController = false;
			Arm.DataRcvdFromController = false;
			Ecp.DataRcvdFromController = false;
			Inertia.DataRcvdFromController = false;
			Local.DataRcvdFromController = false;
			Tool.DataRcvdFromController = false;
			Hordr.DataRcvdFromController = false;
			Homeset.DataRcvdFromController = false;
			Range.DataRcvdFromController = false;
			SFree.DataRcvdFromController = false;
			Weight.DataRcvdFromController = false;
			XYZLim.DataRcvdFromController = false;
			Box.DataRcvdFromController = false;
			Plane.DataRcvdFromController = false;
		}


		[return: MarshalAs(UnmanagedType.U1)] public bool AllAxesLocked()
		{
			int i;

			// Only joints 0 to 3 are checked, matching the four SFREE values that Read fetches.
			for(i=0; i<=3; i++)
			{
				if(SFree.Data[i])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Modes 0 to 2 use localized captions, modes 3 and 4 use fixed names, and any other value
		/// returns an empty string.
		/// </summary>
		public string GetJogModeName(int jogMode)
		{
			string jogName;

			switch(jogMode)
			{
				case 0:
					jogName = CCaptions.GetCaption(803);
					break;

				case 1:
					jogName = CCaptions.GetCaption(804);
					break;

				case 2:
					jogName = CCaptions.GetCaption(805);
					break;

				case 3:
					jogName = "Local";
					break;

				case 4:
					jogName = "ECP";
					break;

				default:
					jogName = "";
					break;
			}

			return jogName;
		}


		public partial class CArch
		{
			public CRobot Robot;
			public SArchData[] Data;
			public bool DataRcvdFromController;

			public CArch(CRobot robot)
			{
				Robot = robot;
				DataRcvdFromController = false;
				Data = new SArchData[7];  // Index 0..6
				for(int i=0; i<=6; i++)
				{
					ValueType valArray = new SArchData();
					Data[i] = (SArchData)valArray;
				}
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				int i;
				int retVal = 0;
				string cmd = null;

				retVal = 0;
				// All seven entries (0..6) are sent, with depart before approach in each ARCH
				// command; the first failure stops the loop and is returned.
				for(i=0; i<=6; i++)
				{
					float depart = ((SArchData)Data[i]).DepartZ;
					float approach = ((SArchData)Data[i]).ApproZ;
					// The floats are formatted with the invariant culture so the decimal separator
					// cannot clash with the argument separator.
					cmd = string.Format("ARCH {0}, {1}, {2}", i, depart.ToString(CultureInfo.InvariantCulture), approach.ToString(CultureInfo.InvariantCulture));
					retVal = Robot.Controller.ExecSPELCmd(cmd, true, false, 5000);
					if(retVal != 0)
						break;
				}

                return retVal == 0;
			}
		}

		public partial class CArm
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public SArmData[] Data;
			public int CurrentArm;

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				int i;
				int retVal = 0;
				object[] obj = new object[6];
				string cmd = null;

				retVal = 0;
				// Arm 0 is never written; the range depends on the controller's MaxArms, so Data
				// must hold at least that many entries.
				for(i=1; i<Robot.Controller.MaxArms; i++)
				{
					if(((SArmData)Data[i]).Defined)
					{
						obj[0] = i;
						obj[1] = ((SArmData)Data[i]).parm1;
						obj[2] = ((SArmData)Data[i]).parm2;
						obj[3] = ((SArmData)Data[i]).parm3;
						obj[4] = ((SArmData)Data[i]).parm4;
						obj[5] = ((SArmData)Data[i]).parm5;
						cmd = string.Format(CultureInfo.InvariantCulture, "ARMSET {0},{1},{2},{3},{4},{5}", obj);
					}
					else
					{
						cmd = "ARMCLR " + i.ToString();
					}
					
					retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);
					if (retVal != 0)
						break;
					// The shown code gives a 200 ms pause after each successful ARMSET or ARMCLR
					// before the next one is sent; the loop exits before this pause if a command
					// fails.
					System.Threading.Thread.Sleep(200);  // without this sleep cause a controller error.
				}

				return retVal == 0;
			}
		}

		public partial class CBox
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public SBoxData[] Data;

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				int i;
				int retVal = 0;
				object[] obj = new object[7];
				string cmd = null;
				string polarity;

				retVal = 0;
				// Boxes 1 to 15 are written in order; undefined slots are cleared on the
				// controller rather than skipped, so the controller ends up matching this cache
				// exactly.
				for(i=1; i<=15; i++)
				{
					if(((SBoxData)Data[i]).Defined)
					{
                        if (beldaNor.Utils.CompareVersions(Robot.Controller.FirmwareVersion, "1.13.0.3") < 0)
                        // Before 1.13.0.3 the BOX command did not include polarity
						{
							obj = new object[7];
							obj[0] = i;
							obj[1] = ((SBoxData)Data[i]).MinX;
							obj[2] = ((SBoxData)Data[i]).MaxX;
							obj[3] = ((SBoxData)Data[i]).MinY;
							obj[4] = ((SBoxData)Data[i]).MaxY;
							obj[5] = ((SBoxData)Data[i]).MinZ;
							obj[6] = ((SBoxData)Data[i]).MaxZ;
							cmd = string.Format(CultureInfo.InvariantCulture, "BOX {0},{1},{2},{3},{4},{5},{6}", obj);
						}
						else
						{
							obj = new object[8];
							obj[0] = i;
							obj[1] = ((SBoxData)Data[i]).MinX;
							obj[2] = ((SBoxData)Data[i]).MaxX;
							obj[3] = ((SBoxData)Data[i]).MinY;
							obj[4] = ((SBoxData)Data[i]).MaxY;
							obj[5] = ((SBoxData)Data[i]).MinZ;
							obj[6] = ((SBoxData)Data[i]).MaxZ;
							if(((SBoxData)Data[i]).Polarity == 1)
								polarity = "On";
							else
								polarity = "Off";
							obj[7] = polarity;
							cmd = string.Format(CultureInfo.InvariantCulture, "BOX {0},{1},{2},{3},{4},{5},{6},{7}", obj);
						}
					}
					else
					{
						cmd = "BOXCLR " + i.ToString();
					}

					retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);
					if(retVal != 0)
						break;
				}

                return retVal == 0;
			}
		}

		public partial class CEcp
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public SEcpData[] Data;
			public int CurrentEcp;

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				int i;
				int retVal = 0;
				object[] obj = new object[7];
				string cmd = null;

				retVal = 0;
				// Slots 1 to 15 are written; defined slots are set and undefined ones are cleared,
				// stopping at the first failure.
				for(i=1; i<=15; i++)
				{
					if(((SEcpData)Data[i]).Defined)
					{
						obj[0] = i;
						obj[1] = ((SEcpData)Data[i]).x;
						obj[2] = ((SEcpData)Data[i]).y;
						obj[3] = ((SEcpData)Data[i]).z;
						obj[4] = ((SEcpData)Data[i]).u;
						obj[5] = ((SEcpData)Data[i]).v;
						obj[6] = ((SEcpData)Data[i]).w;
						cmd = string.Format(CultureInfo.InvariantCulture, "ECPSET {0},XY({1},{2},{3},{4},{5},{6})", obj);
					}
					else
					{
						cmd = "ECPCLR " + i.ToString();
					}

					retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);
					if (retVal != 0)
						break;
				}

                return retVal == 0;
			}
		}

		public class CHordr
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public int[] JointSteps;

			public CHordr(CRobot robot)
			{
				Robot = robot;
				DataRcvdFromController = false;
				JointSteps = new int[6];  // Index 0 - 5
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				int i;
				char[] split = null;
				string[] cmdResult;
				int retVal;
				int n;
                string sResult = null;

                cmdResult = null;
				split = new char[2];
				split[0] = ' ';
				split[1] = ',';
				// Cached: once a read succeeds, later calls return true without querying until
				// ResetDataRcvd clears the flag.
				if(DataRcvdFromController)
					return true;

				retVal = Robot.Controller.ExecSPELCmd("HORDR", ref sResult, false, false, 5000);
				if(retVal == 0)
				{
					cmdResult = sResult.Split(split, StringSplitOptions.RemoveEmptyEntries);
					n = cmdResult.GetLength(0);
					// Missing steps are set to 0, so a four-axis reply still fills all six
					// entries.
					for(i=0; i<6; i++)
					{
						if(i < n)
							JointSteps[i] = int.Parse(cmdResult[i]);
						else
							JointSteps[i] = 0;
					}

					DataRcvdFromController = true;
				}

                return retVal == 0;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				object[] obj;
				string cmd = null;

				// CT robots send six joint values; all other types send only the first four, so
				// entries 4 and 5 are ignored.
				if(Robot.Type == ERobotType.CT)
				{
					obj = new object[6];
					obj[0] = JointSteps[0];
					obj[1] = JointSteps[1];
					obj[2] = JointSteps[2];
					obj[3] = JointSteps[3];
					obj[4] = JointSteps[4];
					obj[5] = JointSteps[5];
					cmd = string.Format("HORDR {0},{1},{2},{3},{4},{5}", obj);
				}
				else
				{
					obj = new object[4];
					obj[0] = JointSteps[0];
					obj[1] = JointSteps[1];
					obj[2] = JointSteps[2];
					obj[3] = JointSteps[3];
					cmd = string.Format("HORDR {0},{1},{2},{3}", obj);
				}
				
				int retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);

                return retVal == 0;
			}
		}

		public class CHomeset
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public bool Defined;
			public int[] Joints;  // Index 0 - 5

			public CHomeset(CRobot robot)
			{
				Robot = robot;
				DataRcvdFromController = false;
				Defined = false;
				Joints = new int[6];
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				int i;
				int retVal;
				char[] split = null;
				string[] cmdResult;
                string sResult = null;

                split = new char[2];
				split[0] = ' ';
				split[1] = ',';
				cmdResult = null;
				if(DataRcvdFromController)
					return true;

				retVal = Robot.Controller.ExecSPELCmd("PRINT HOMEDEF", ref sResult, false, false, 5000);
				if(retVal == 0)
				{
					// The controller reports -1 for a defined home position; any other integer
					// counts as undefined. A non-numeric reply makes int.Parse throw.
					if(int.Parse(sResult) == -1)
						Defined = true;
					else
						Defined = false;
				}
				else
				{
					Defined = false;
				}

				if(Defined)
				{
					// The HOMESET return code replaces the HOMEDEF code, so DataRcvdFromController
					// is set only if this second query succeeds. Missing joint values are filled
					// with 0; for example, a reply of "100 200 300 400" gives joints 100, 200,
					// 300, 400, 0 and 0.
					retVal = Robot.Controller.ExecSPELCmd("HOMESET", ref sResult, false, false, 5000);
					cmdResult = sResult.Split(split, StringSplitOptions.RemoveEmptyEntries);
					int n = cmdResult.GetLength(0);
					for(i=0; i<6; i++)
					{
						if(i < n)
							Joints[i] = int.Parse(cmdResult[i]);
						else
							Joints[i] = 0;
					}
				}

				if(retVal == 0)
					DataRcvdFromController = true;

                return retVal == 0;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				object[] param;
				string cmd = null;

				if(Defined)
				{
					// As with HORDR, only CT robots send six joints. When Defined is false, the
					// controller's home setting is cleared instead.
					if(Robot.Type == ERobotType.CT)
					{
						param = new object[6];
						param[0] = Joints[0];
						param[1] = Joints[1];
						param[2] = Joints[2];
						param[3] = Joints[3];
						param[4] = Joints[4];
						param[5] = Joints[5];
						cmd = string.Format("HOMESET {0},{1},{2},{3},{4},{5}", param);
					}
					else
					{
						param = new object[4];
						param[0] = Joints[0];
						param[1] = Joints[1];
						param[2] = Joints[2];
						param[3] = Joints[3];
						cmd = string.Format("HOMESET {0},{1},{2},{3}", param);
					}
				}
				else
				{
					cmd = "HOMECLR";
				}

				int retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);

                return retVal == 0;
			}
		}

		public class CInertia
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public float LoadInertia;
			public float Eccentricity;

			public CInertia(CRobot robot)
			{
				Robot = robot;
				DataRcvdFromController = false;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				char[] split = null;
				string[] cmdResult = null;
				int retVal;
                string sResult = null;

                split = new char[2];
				split[0] = ' ';
				split[1] = ',';
				if(DataRcvdFromController)
					return true;

				retVal = Robot.Controller.ExecSPELCmd("INERTIA", ref sResult, false, false, 5000);
				if(retVal == 0)
				{
					cmdResult = sResult.Split(split, StringSplitOptions.RemoveEmptyEntries);
					// The reply must contain at least two tokens split by spaces or commas; fewer
					// throws IndexOutOfRangeException.
					LoadInertia = float.Parse(cmdResult[0], CultureInfo.InvariantCulture);
					Eccentricity = float.Parse(cmdResult[1], CultureInfo.InvariantCulture);
					DataRcvdFromController = true;
				}

                return retVal == 0;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				string cmd = null;
				// The floats are formatted with the invariant culture.
				cmd = string.Format(CultureInfo.InvariantCulture, "INERTIA {0},{1}", LoadInertia, Eccentricity);
				int retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);

                return retVal == 0;
			}
		}

		public class TJogDist
		{
			public float d1;
			public float d2;
			public float d3;
			public float d4;
			public float d5;
			public float d6;
		}

		public partial class CLocal
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public SLocalData[] Data;
			public int CurrentLocal;

			public beldaNor.CRobotPoint GetPoint(int localNumber)
			{
				beldaNor.CRobotPoint p = null;
				p = new CRobotPoint();
				p.ClearData();
				// Throws IndexOutOfRangeException if localNumber is outside Data; an undefined
				// entry returns a cleared point with Defined left as set by ClearData.
				if(((SLocalData)Data[localNumber]).Defined)
				{
					p.Defined = true;
					p.X = ((SLocalData)Data[localNumber]).x;
					p.Y = ((SLocalData)Data[localNumber]).y;
					p.Z = ((SLocalData)Data[localNumber]).z;
					p.U = ((SLocalData)Data[localNumber]).u;
					p.V = ((SLocalData)Data[localNumber]).v;
					p.W = ((SLocalData)Data[localNumber]).w;
				}

				return p;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				int i;
				int retVal;
				object[] obj = new object[7];
				string cmd = null;

				retVal = 0;
				// Slots 1 to 15, using the same set-or-clear rule as ECP.
				for(i=1; i<=15; i++)
				{
					if(((SLocalData)Data[i]).Defined)
					{
						obj[0] = i;
						obj[1] = ((SLocalData)Data[i]).x;
						obj[2] = ((SLocalData)Data[i]).y;
						obj[3] = ((SLocalData)Data[i]).z;
						obj[4] = ((SLocalData)Data[i]).u;
						obj[5] = ((SLocalData)Data[i]).v;
						obj[6] = ((SLocalData)Data[i]).w;
						cmd = string.Format(CultureInfo.InvariantCulture, "LOCAL {0},XY({1},{2},{3},{4},{5},{6})", obj);
					}
					else
					{
						cmd = "LOCALCLR " + i.ToString();
					}

					retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);
					if (retVal != 0)
						break;
				}

                return retVal == 0;
			}
		}

		public partial class CPlane
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public SPlaneData[] Data;

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				int i;
				int retVal = 0;
				object[] obj = new object[7];
				string cmd = null;

				retVal = 0;
				// Slots 1 to 15, using the same set-or-clear rule as ECP.
				for(i=1; i<=15; i++)
				{
					if(((SPlaneData)Data[i]).Defined)
					{
						obj[0] = i;
						obj[1] = ((SPlaneData)Data[i]).x;
						obj[2] = ((SPlaneData)Data[i]).y;
						obj[3] = ((SPlaneData)Data[i]).z;
						obj[4] = ((SPlaneData)Data[i]).u;
						obj[5] = ((SPlaneData)Data[i]).v;
						obj[6] = ((SPlaneData)Data[i]).w;
						cmd = string.Format(CultureInfo.InvariantCulture, "PLANE {0},XY({1},{2},{3},{4},{5},{6})", obj);
					}
					else
					{
						cmd = "PLANECLR " + i.ToString();
					}

					retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);
					if (retVal != 0)
						break;
				}

                return retVal == 0;
			}
		}

		public partial class CRange
		{
			public CRobot Robot;
			public SRangeData[] Data;  // Index 0..5
			public bool DataRcvdFromController;

			public CRange(CRobot robot)
			{
				Robot = robot;
				DataRcvdFromController = false;
				Data = new SRangeData[6];  // Index 0..5
				for(int i=0; i<=5; i++)
				{
					ValueType valarray = new SRangeData();
					Data[i] = (SRangeData)valarray;
				}
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				int i;
				int retVal;
				int maximum;
				int minimum;
				string cmd = null;

				// Builds one command holding six min,max pairs, for example "RANGE
				// 0,100,0,100,0,100,0,100,0,100,0,100", with no comma after the last pair.
				cmd = "RANGE ";
				for(i=0; i<=5; i++)
				{
					minimum = ((SRangeData)Data[i]).Min;
					maximum = ((SRangeData)Data[i]).Max;
					cmd = cmd + minimum.ToString() + "," + maximum.ToString();
					if(i < 5)
						cmd = cmd + ",";
				}

                retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);

                return retVal == 0;
			}
		}  // End of Class CRange

		public class CSFree
		{
			public CRobot Robot;
			public bool[] Data;
			public bool DataRcvdFromController;

			public CSFree(CRobot robot)
			{
				Robot = robot;
				DataRcvdFromController = false;
				Data = new bool[6];  // Index 0.. 5
				for(int i=0; i<=5; i++)
					Data[i] = false;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				int i;
				char[] split = null;
				int retVal;
				string[] cmdResult;
				string cmd = null;
                string sResult = null;

				split = new char[1];
				split[0] = ' ';
				cmdResult = null;
				if(DataRcvdFromController)
					return true;

				// SFREE is queried only with motors on and for robots other than CT; otherwise all
				// six flags are reset to false and the read counts as successful, so AllAxesLocked
				// then returns true.
				if(Robot.MotorsOn && Robot.Type != ERobotType.CT)
				{
					cmd = "PRINT SFREE(1),SFREE(2),SFREE(3),SFREE(4)";
					retVal = Robot.Controller.ExecSPELCmd(cmd, ref sResult, false, true, 5000);
					if(retVal == 0)
					{
						cmdResult = sResult.Split(split, StringSplitOptions.RemoveEmptyEntries);
						// Only the first four replies are used; a reply with fewer than four
						// tokens throws IndexOutOfRangeException.
						for(i=0; i<=3; i++)
							Data[i] = cmdResult[i] == "1";
					}
				}
				else
				{
					for(i=0; i<=5; i++)
						Data[i] = false;  // Reset all data
					retVal = 0;
				}

				DataRcvdFromController = retVal == 0;

                return retVal == 0;
			}
		}  // End of Class CSfree

		public partial class CTool
		{
			public CRobot Robot;
			public SToolData[] Data;
			public bool DataRcvdFromController;
			public int CurrentTool;

			public CRobotPoint GetPoint(int toolNumber)
			{
				CRobotPoint p = null;

				p = new CRobotPoint();
				p.ClearData();
				// Same rules as Local.GetPoint: the index must be inside Data, and an undefined
				// tool returns a cleared point.
				if(((SToolData)Data[toolNumber]).Defined)
				{
					p.Defined = true;
					p.X = ((SToolData)Data[toolNumber]).x;
					p.Y = ((SToolData)Data[toolNumber]).y;
					p.Z = ((SToolData)Data[toolNumber]).z;
					p.U = ((SToolData)Data[toolNumber]).u;
					p.V = ((SToolData)Data[toolNumber]).v;
					p.W = ((SToolData)Data[toolNumber]).w;
				}

				return p;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write(int toolNumber)
			{
				int i;
				int retVal;
				object[] obj;
				string cmd = null;
				string cmdResult = null;

				cmd = null;
				retVal = 0;
				int maxTools = Robot.Controller.MaxTools;

				// This TLSET query runs before the loop, and its return code is overwritten by the
				// first write, so a failed query alone does not make Write return false; the reply
				// in cmdResult is not used here.
				retVal = Robot.Controller.ExecSPELCmd("TLSET", ref cmdResult, false, false, 5000);

				// The tool loop starts at 1, so tool 0 is never written; passing -1 writes every
				// tool from 1 to MaxTools-1, and any other number writes only that tool.
				for(i=1; i<maxTools; i++)
				{
					if(toolNumber == -1 || i == toolNumber)
					{
						if(((SToolData)Data[i]).Defined)
						{
							obj = new object[7];
							obj[0] = i;
							obj[1] = ((SToolData)Data[i]).x;
							obj[2] = ((SToolData)Data[i]).y;
							obj[3] = ((SToolData)Data[i]).z;
							obj[4] = ((SToolData)Data[i]).u;
							obj[5] = ((SToolData)Data[i]).v;
							obj[6] = ((SToolData)Data[i]).w;
							cmd = string.Format(CultureInfo.InvariantCulture, "TLSET {0},XY({1},{2},{3},{4},{5},{6})", obj);
						}
						else
						{
							cmd = "TLCLR " + i.ToString();
						}

						retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);
						if (retVal != 0)
							break;
					}
				}

                // If toolNumber is neither -1 nor within 1..MaxTools-1, nothing is sent and the
                // result depends only on the TLSET query above.
                return retVal == 0;
			}
		}  // End of Class TOOL

		public class CWeight
		{
			public CRobot Robot;
			public float WeightValue;
			public float Length;
			public bool DataRcvdFromController;

			public CWeight(CRobot robot)
			{
				Robot = robot;
				DataRcvdFromController = false;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				char[] split = null;
				string[] cmdResult;
				int retVal;
				string cmd = null;
                string sResult = null;

                split = new char[2];
				split[0] = ' ';
				split[1] = ',';
				cmdResult = null;
				if(DataRcvdFromController)
					return true;

				cmd = "WEIGHT";
				retVal = Robot.Controller.ExecSPELCmd(cmd, ref sResult, false, false, 5000);
				if(retVal == 0)
				{
					cmdResult = sResult.Split(split, StringSplitOptions.RemoveEmptyEntries);
					// The reply must hold two tokens, weight followed by length; fewer throws.
					WeightValue = float.Parse(cmdResult[0], CultureInfo.InvariantCulture);  // in kg
					Length = float.Parse(cmdResult[1], CultureInfo.InvariantCulture);  // in mm
					DataRcvdFromController = true;
				}

                return retVal == 0;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				string cmd = null;

				cmd = string.Format(CultureInfo.InvariantCulture, "WEIGHT {0},{1}", WeightValue, Length);
				int retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);

                return retVal == 0;
			}
		}

		public class CXYZLim
		{
			public CRobot Robot;
			public bool DataRcvdFromController;
			public bool Defined;
			public float MinX;
			public float MaxX;
			public float MinY;
			public float MaxY;
			public float MinZ;
			public float MaxZ;

			public CXYZLim(CRobot robot)
			{
				Robot = robot;
				DataRcvdFromController = false;
				Defined = false;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Read()
			{
				string[] cmdResult = null;
				int retVal;
				char[] split = null;
                string sResult = null;

                split = new char[2];
				split[0] = ' ';
				split[1] = ',';
				if(DataRcvdFromController)
					return true;

                Defined = false;
                retVal = Robot.Controller.ExecSPELCmd("PRINT XYLIMDEF", ref sResult, false, false, 5000);
                if(retVal == 0)
				{
					// As with HOMEDEF, -1 means limits are defined. When they are undefined, all
					// six limits are zeroed and the read still succeeds.
					if (int.Parse(sResult) == -1)
						Defined = true;
					else
						Defined = false;
				}
				else
				{
					Defined = false;
				}
                if (Defined) {
                    retVal = Robot.Controller.ExecSPELCmd("XYLIM", ref sResult, false, false, 5000);
                    if (retVal == 0) {
                        cmdResult = sResult.Split(split, StringSplitOptions.RemoveEmptyEntries);
                        MinX = float.Parse(cmdResult[0], CultureInfo.InvariantCulture);
                        MaxX = float.Parse(cmdResult[1], CultureInfo.InvariantCulture);
                        MinY = float.Parse(cmdResult[2], CultureInfo.InvariantCulture);
                        MaxY = float.Parse(cmdResult[3], CultureInfo.InvariantCulture);
                        MinZ = float.Parse(cmdResult[4], CultureInfo.InvariantCulture);
                        MaxZ = float.Parse(cmdResult[5], CultureInfo.InvariantCulture);
                    }
                } else {
                    MaxX = 0;
                    MinX = 0;
                    MaxY = 0;
                    MinY = 0;
                    MaxZ = 0;
                    MinZ = 0;
                }

                if (retVal == 0)
                        DataRcvdFromController = true;

                return retVal == 0;
			}

			[return: MarshalAs(UnmanagedType.U1)] public bool Write()
			{
				string cmd = null;
				object[] obj = new object[6];

				obj[0] = MinX;
				obj[1] = MaxX;
				obj[2] = MinY;
				obj[3] = MaxY;
				obj[4] = MinZ;
				obj[5] = MaxZ;
				// The limits are always sent, even when Defined is false; in that case Read has
				// left them at zero.
				cmd = string.Format(CultureInfo.InvariantCulture, "XYLIM {0},{1},{2},{3},{4},{5}", obj);
				int retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 5000);

                return retVal == 0;
			}

		}
	}
}
