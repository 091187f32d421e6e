/*
 * Holds one robot point record (coordinates, local number, arm attitude and joint flags) and
 * converts it between three forms. ParseLine reads a text line, GetXYString builds a formatted
 * XY(...) string, and Read and Write move it to and from keys under "Point{index}/" through a
 * CWBCommon object. Both Read and ParseLine call ClearData first, so any field missing from the
 * input comes out zero, false or empty. Read sets Defined every time, while ParseLine sets it only
 * on success. SUndefinedPointData packs eighteen per-field flags into one integer so they travel
 * under a single key. Which optional keys Write emits, and which suffixes GetXYString adds, depend
 * on the global Utils.RCMode and the caller's ERobotType.
 */
using System;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace beldaNor
{
	/// <summary>
	/// One flag per point component, each tied to a fixed bit from X at 1 up to J4Angle at 131072
	/// (bit 17). GetValue and SetValue must keep the same bit order so a stored mask round-trips.
	/// </summary>
	public struct SUndefinedPointData
	{
		public bool X;
		public bool Y;
		public bool Z;
		public bool U;
		public bool V;
		public bool W;
		public bool R;
		public bool S;
		public bool T;
		public bool Hand;
		public bool Elbow;
		public bool Wrist;
		public bool J1Flag;
		public bool J2Flag;
		public bool J4Flag;
		public bool J6Flag;
		public bool J1Angle;
		public bool J4Angle;
		/// <summary>
		/// Called by CRobotPoint.ClearData, so a reset point carries no flags.
		/// </summary>
		public void Clear()
		{
			this.X = false;
			this.Y = false;
			this.Z = false;
			this.U = false;
			this.V = false;
			this.W = false;
			this.R = false;
			this.S = false;
			this.T = false;
			this.Hand = false;
			this.Elbow = false;
			this.Wrist = false;
			this.J1Flag = false;
			this.J2Flag = false;
			this.J4Flag = false;
			this.J6Flag = false;
			this.J1Angle = false;
			this.J4Angle = false;
		}
		/// <summary>
		/// Builds the mask by OR-ing the bit of each field that is set. For example, X and Hand set
		/// give 1 | 512 = 513, and all fields false give 0.
		/// </summary>
		public int GetValue()
		{
			int result = 0;
			if (this.X)
			{
				result = result | 1;
			}
			if (this.Y)
			{
				result = result | 2;
			}
			if (this.Z)
			{
				result = result | 4;
			}
			if (this.U)
			{
				result = result | 8;
			}
			if (this.V)
			{
				result = result | 16;
			}
			if (this.W)
			{
				result = result | 32;
			}
			if (this.R)
			{
				result = result | 64;
			}
			if (this.S)
			{
				result = result | 128;
			}
			if (this.T)
			{
				result = result | 256;
			}
			if (this.Hand)
			{
				result = result | 512;
			}
			if (this.Elbow)
			{
				result = result | 1024;
			}
			if (this.Wrist)
			{
				result = result | 2048;
			}
			if (this.J1Flag)
			{
				result = result | 4096;
			}
			if (this.J2Flag)
			{
				result = result | 8192;
			}
			if (this.J4Flag)
			{
				result = result | 16384;
			}
			if (this.J6Flag)
			{
				result = result | 32768;
			}
			if (this.J1Angle)
			{
				result = result | 65536;
			}
			if (this.J4Angle)
			{
				result = result | 131072;
			}
			return result;
		}
		/// <summary>
		/// Inverse of GetValue: every field is overwritten from its own bit, so a bit that is clear
		/// in data clears its field. Bits above 131072 are ignored. For example, 513 sets X and
		/// Hand and clears the rest.
		/// </summary>
		public void SetValue(int data)
        {
            int flag = 0;
            int flag2 = 0;
            int flag3 = 0;
            int flag4 = 0;
            int flag5 = 0;
            int flag6 = 0;
            int flag7 = 0;
            int flag8 = 0;
            int flag9 = 0;
            int flag10 = 0;
            int flag11 = 0;
            int flag12 = 0;
            int flag13 = 0;
            int flag14 = 0;
            int flag15 = 0;
            int num = 0;
            int num2 = 0;
            if ((data & 1) != 0)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			this.X = (num != 0);
			if ((data & 2) != 0)
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
			this.Y = (num2 != 0);
			if ((data & 4) != 0)
			{
				flag = 1;
			}
			else
			{
				flag = 0;
			}
			this.Z = (flag != 0);
			if ((data & 8) != 0)
			{
				flag2 = 1;
			}
			else
			{
				flag2 = 0;
			}
			this.U = (flag2 != 0);
			if ((data & 16) != 0)
			{
				flag3 = 1;
			}
			else
			{
				flag3 = 0;
			}
			this.V = (flag3 != 0);
			if ((data & 32) != 0)
			{
				flag4 = 1;
			}
			else
			{
				flag4 = 0;
			}
			this.W = (flag4 != 0);
			if ((data & 64) != 0)
			{
				flag5 = 1;
			}
			else
			{
				flag5 = 0;
			}
			this.R = (flag5 != 0);
			if ((data & 128) != 0)
			{
				flag6 = 1;
			}
			else
			{
				flag6 = 0;
			}
			this.S = (flag6 != 0);
			if ((data & 256) != 0)
			{
				flag7 = 1;
			}
			else
			{
				flag7 = 0;
			}
			this.T = (flag7 != 0);
			if ((data & 512) != 0)
			{
				flag8 = 1;
			}
			else
			{
				flag8 = 0;
			}
			this.Hand = (flag8 != 0);
			if ((data & 1024) != 0)
			{
				flag9 = 1;
			}
			else
			{
				flag9 = 0;
			}
			this.Elbow = (flag9 != 0);
			if ((data & 2048) != 0)
			{
				flag10 = 1;
			}
			else
			{
				flag10 = 0;
			}
			this.Wrist = (flag10 != 0);
			if ((data & 4096) != 0)
			{
				flag11 = 1;
			}
			else
			{
				flag11 = 0;
			}
			this.J1Flag = (flag11 != 0);
			if ((data & 8192) != 0)
			{
				flag12 = 1;
			}
			else
			{
				flag12 = 0;
			}
			this.J2Flag = (flag12 != 0);
			if ((data & 16384) != 0)
			{
				flag13 = 1;
			}
			else
			{
				flag13 = 0;
			}
			this.J4Flag = (flag13 != 0);
			if ((data & 32768) != 0)
			{
				flag14 = 1;
			}
			else
			{
				flag14 = 0;
			}
			this.J6Flag = (flag14 != 0);
			if ((data & 65536) != 0)
			{
				flag15 = 1;
			}
			else
			{
				flag15 = 0;
			}
			this.J1Angle = (flag15 != 0);
			// The local flag is reused here; its earlier value was already copied into Z, so
			// reusing it leaves Z unchanged.
			if ((data & 131072) != 0)
			{
                flag = 1;
            }
            else
            {
                flag = 0;
            }

            this.J4Angle = (flag != 0);
		}
	}
	/// <summary>
	/// Mutable point record with public fields. Its loaders reset it through ClearData before
	/// filling it.
	/// </summary>
	public class CRobotPoint
	{
		/// <summary>
		/// False after construction or ClearData. ParseLine sets it only when the whole line is
		/// accepted, and Read sets it every time.
		/// </summary>
		public bool Defined;
		public SUndefinedPointData UndefinedData;
		/// <summary>
		/// Neither ClearData nor Copy touches this field, so it survives a reset and the
		/// destination keeps its own number when copying.
		/// </summary>
		public int Number;
		public string Name;
		public string Description;
		public double X;
		public double Y;
		public double Z;
		public double U;
		public double V;
		public double W;
		public double R;
		public double S;
		public double T;
		/// <summary>
		/// In GetXYString, values of 256 and above print as CNV(Local - 255), and lower values
		/// print as the plain number.
		/// </summary>
		public int Local;
		public bool Lefty;
		public bool Below;
		public bool Flip;
		public double J1Angle;
		public double J4Angle;
		public int J1Flag;
		public int J2Flag;
		public int J4Flag;
		public int J6Flag;
		public bool SimVisible;
		public CRobotPoint()
		{
			this.Number = 0;
			this.ClearData();
		}
		/// <summary>
		/// Copies every field except Number. UndefinedData is a struct, so the assignment gives
		/// this point its own copy of the flags. A null src throws NullReferenceException on the
		/// first access.
		/// </summary>
		public void Copy(CRobotPoint src)
		{
			this.Defined = src.Defined;
			this.Name = src.Name;
			this.Description = src.Description;
			this.UndefinedData = src.UndefinedData;
			this.X = src.X;
			this.Y = src.Y;
			this.Z = src.Z;
			this.U = src.U;
			this.V = src.V;
			this.W = src.W;
			this.R = src.R;
			this.S = src.S;
			this.T = src.T;
			this.Local = src.Local;
			this.Lefty = src.Lefty;
			this.Below = src.Below;
			this.Flip = src.Flip;
			this.J1Angle = src.J1Angle;
			this.J4Angle = src.J4Angle;
			this.J1Flag = src.J1Flag;
			this.J2Flag = src.J2Flag;
			this.J4Flag = src.J4Flag;
			this.J6Flag = src.J6Flag;
			this.SimVisible = src.SimVisible;
		}
		/// <summary>
		/// Resets every field except Number. Name and Description become empty strings, not null.
		/// </summary>
		public void ClearData()
		{
			this.Defined = false;
			this.Name = "";
			this.Description = "";
			this.UndefinedData.Clear();
			this.X = 0.0;
			this.Y = 0.0;
			this.Z = 0.0;
			this.U = 0.0;
			this.V = 0.0;
			this.W = 0.0;
			this.R = 0.0;
			this.S = 0.0;
			this.T = 0.0;
			this.Local = 0;
			this.Lefty = false;
			this.Below = false;
			this.Flip = false;
			this.J1Angle = 0.0;
			this.J4Angle = 0.0;
			this.J1Flag = 0;
			this.J2Flag = 0;
			this.J4Flag = 0;
			this.J6Flag = 0;
			this.SimVisible = false;
		}
		/// <summary>
		/// With withAttribs false, returns only the six X..W values to three decimals, whatever
		/// robotType is. With attributes, Joint gives seven values ending in R with no slash
		/// suffixes. SixAxis adds local, hand, elbow, wrist and the J4/J6 flags. RS adds local,
		/// hand and the J1/J2 flags, plus J1A(...) unless RCMode is RCPLUS_50. Any other type adds
		/// only local and hand.
		/// </summary>
		public string GetXYString([MarshalAs(UnmanagedType.U1)] bool withAttribs, ERobotType robotType)
		{
			string result;
			if (withAttribs)
			{
				string local;
				// Example: Local 256 gives CNV(1) and 257 gives CNV(2), while 3 gives 3.
				if (this.Local >= 256)
				{
					local = string.Format("CNV({0})", this.Local - 255);
				}
				else
				{
					local = this.Local.ToString();
				}
				switch (robotType)
				{
					case ERobotType.Joint:
						result = string.Format("XY({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}, {6:0.000})",
							this.X, this.Y, this.Z, this.U, this.V, this.W, this.R);
						break;
					case ERobotType.SixAxis:
						result = string.Format("XY({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}) /{6} /{7} /{8} /{9} /J4F{10} /J6F{11}",
							this.X, this.Y, this.Z, this.U, this.V, this.W,
							local,
							this.Lefty ? "L" : "R",
							this.Below ? "B" : "A",
							this.Flip ? "F" : "NF",
							this.J4Flag,
							this.J6Flag);
						break;
					case ERobotType.RS:
						if (Utils.RCMode == Utils.ERCMode.RCPLUS_50)
						{
							result = string.Format("XY({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}) /{6} /{7} /J1F{8} /J2F{9}",
								this.X, this.Y, this.Z, this.U, this.V, this.W,
								local,
								this.Lefty ? "L" : "R",
								this.J1Flag,
								this.J2Flag);
						}
						else
						{
							result = string.Format("XY({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}) /{6} /{7} /J1F{8} /J2F{9} /J1A({10:0.000})",
								this.X, this.Y, this.Z, this.U, this.V, this.W,
								local,
								this.Lefty ? "L" : "R",
								this.J1Flag,
								this.J2Flag,
								this.J1Angle);
						}
						break;
					default:
						result = string.Format("XY({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}) /{6} /{7}",
							this.X, this.Y, this.Z, this.U, this.V, this.W,
							local,
							this.Lefty ? "L" : "R");
						break;
				}
				return result;
			}
			result = string.Format("XY({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000})",
				this.X, this.Y, this.Z, this.U, this.V, this.W);
			return result;
		}
		/// <summary>
		/// Equivalent to the attribute-free form: six coordinates only.
		/// </summary>
		public string GetXYString()
		{
			return this.GetXYString(false, ERobotType.None);
		}
		/// <summary>
		/// Expects 'P&lt;n&gt; = x, y, ... /attr /attr ; name ; description'. Returns 0 on success,
		/// and 10002 when the line lacks P or =, or when any slash attribute is unrecognised. A
		/// number that cannot be parsed makes int.Parse or float.Parse throw rather than return a
		/// code.
		/// </summary>
		public int ParseLine(string line)
		{
			int num = 0;
			Regex regex = null;
			string[] array = null;
			string text = null;
			int num2 = 0;
			bool flag = false;
			this.ClearData();
			num2 = line.IndexOf("P");
			if (num2 < 0)
			{
				num = 10002;
			}
			else
			{
				num2 = line.IndexOf("=");
				if (num2 < 0)
				{
					num = 10002;
				}
				else
				{
					regex = new Regex(",");
					// Name and Description come from the second and third ';' fields, and anything
					// after a third ';' is ignored.
					array = Regex.Split(line, ";");
					num2 = array.GetLength(0);
					if (num2 > 1)
					{
						this.Name = array[1].Trim();
					}
					if (num2 > 2)
					{
						this.Description = array[2].Trim();
					}
					line = array[0];
					// Only the first '/' separates coordinates from attributes; the remaining
					// slashes separate attribute tokens below.
					num2 = line.IndexOf("/");
					if (num2 >= 0)
					{
						text = line.Substring(num2 + 1);
						line = line.Substring(0, num2);
					}
					else
					{
						text = "";
					}
					// Splitting on P, = and commas puts the point number at index 1 and the
					// coordinates from index 2. Example: 'P5 = 10, 20, 30, 0 ' gives '', '5 ', '
					// 10', ' 20', ' 30', ' 0 ', so Number is 5 and X, Y, Z, U are 10, 20, 30, 0.
					// The parsers accept the surrounding spaces.
					array = Regex.Split(line, "[pP=,]");
					num2 = array.GetLength(0);
					this.Number = int.Parse(array[1]);
					// Coordinates map in order to X, Y, Z, U, V, W, R, S, T. Values past the ninth
					// are skipped, and missing ones keep their cleared 0. Each value goes through
					// float, so it carries only single precision.
					for (int i = 2; i < num2; i++)
					{
						switch (i - 2)
						{
							case 0:
								this.X = (double)float.Parse(array[i]);
								break;
							case 1:
								this.Y = (double)float.Parse(array[i]);
								break;
							case 2:
								this.Z = (double)float.Parse(array[i]);
								break;
							case 3:
								this.U = (double)float.Parse(array[i]);
								break;
							case 4:
								this.V = (double)float.Parse(array[i]);
								break;
							case 5:
								this.W = (double)float.Parse(array[i]);
								break;
							case 6:
								this.R = (double)float.Parse(array[i]);
								break;
							case 7:
								this.S = (double)float.Parse(array[i]);
								break;
							case 8:
								this.T = (double)float.Parse(array[i]);
								break;
						}
					}
					if (text != "")
					{
						// Upper-casing lets tokens such as 'l' or 'j1f1' match as well.
						text = text.ToUpper();
						array = Regex.Split(text, "/");
						num2 = array.GetLength(0);
						for (int j = 0; j < num2; j++)
						{
							flag = false;
							array[j] = array[j].Trim();
							// A token starting with a digit is the local number, so '/2' sets
							// Local to 2.
							if (char.IsDigit(array[j][0]))
							{
								this.Local = int.Parse(array[j]);
								flag = true;
							}
							else if (array[j] == "L")
							{
								this.Lefty = true;
								flag = true;
							}
							else if (array[j] == "R")
							{
								this.Lefty = false;
								flag = true;
							}
							else if (array[j] == "B")
							{
								this.Below = true;
								flag = true;
							}
							else if (array[j] == "A")
							{
								this.Below = false;
								flag = true;
							}
							else if (array[j] == "F")
							{
								this.Flip = true;
								flag = true;
							}
							else if (array[j] == "NF")
							{
								this.Flip = false;
								flag = true;
							}
							else if (array[j].Length > 3)
							{
								if (array[j].Substring(0, 3) == "J1F")
								{
									this.J1Flag = int.Parse(array[j].Substring(3));
									flag = true;
								}
								else if (array[j].Substring(0, 3) == "J2F")
								{
									this.J2Flag = int.Parse(array[j].Substring(3));
									flag = true;
								}
								else if (array[j].Substring(0, 3) == "J4F")
								{
									this.J4Flag = int.Parse(array[j].Substring(3));
									flag = true;
								}
								else if (array[j].Substring(0, 3) == "J6F")
								{
									this.J6Flag = int.Parse(array[j].Substring(3));
									flag = true;
								}
								else if (array[j].Substring(0, 3) == "J1A")
								{
									this.J1Angle = (double)float.Parse(array[j].Substring(3));
									flag = true;
								}
								else if (array[j].Substring(0, 3) == "J4A")
								{
									this.J4Angle = (double)float.Parse(array[j].Substring(3));
									flag = true;
								}
							}
							// The first unrecognised token stops parsing with 10002. Fields set
							// before it keep their values, but Defined stays false.
							if (!flag)
							{
								num = 10002;
								return num;
							}
						}
					}
					this.Defined = true;
					num = 0;
				}
			}
			return num;
		}
		/// <summary>
		/// Loads the point stored under 'Point{index}/' after ClearData. It reads every key
		/// whatever RCMode is, always marks the point defined and returns 0.
		/// </summary>
		public int Read(CWBCommon wb, int index)
		{
			int num = 0;
			string text = null;
			this.ClearData();
			text = string.Format("Point{0}/", index);
			this.Number = wb.EnvGetValue(text + "Number", -1);
			wb.EnvGetValue(text + "Label", "", ref this.Name);
			wb.EnvGetValue(text + "Description", "", ref this.Description);
			// The eighteen per-field flags arrive as the single packed integer that Write stores.
			this.UndefinedData.SetValue(wb.EnvGetValue(text + "Undefined", 0));
			this.X = (double)wb.EnvGetValue(text + "X", 0f);
			this.Y = (double)wb.EnvGetValue(text + "Y", 0f);
			this.Z = (double)wb.EnvGetValue(text + "Z", 0f);
			this.U = (double)wb.EnvGetValue(text + "U", 0f);
			this.V = (double)wb.EnvGetValue(text + "V", 0f);
			this.W = (double)wb.EnvGetValue(text + "W", 0f);
			this.R = (double)wb.EnvGetValue(text + "R", 0f);
			this.S = (double)wb.EnvGetValue(text + "S", 0f);
			this.T = (double)wb.EnvGetValue(text + "T", 0f);
			this.Local = wb.EnvGetValue(text + "Local", 0);
			// Hand, Elbow and Wrist are stored as 1 or 2, and only 2 turns Lefty, Below or Flip
			// on, mirroring Write.
			this.Lefty = (wb.EnvGetValue(text + "Hand", 1) == 2);
			this.Below = (wb.EnvGetValue(text + "Elbow", 1) == 2);
			this.Flip = (wb.EnvGetValue(text + "Wrist", 1) == 2);
			this.J1Flag = wb.EnvGetValue(text + "J1Flag", 0);
			this.J2Flag = wb.EnvGetValue(text + "J2Flag", 0);
			this.J4Flag = wb.EnvGetValue(text + "J4Flag", 0);
			this.J6Flag = wb.EnvGetValue(text + "J6Flag", 0);
			this.J1Angle = (double)wb.EnvGetValue(text + "J1Angle", 0f);
			this.J4Angle = (double)wb.EnvGetValue(text + "J4Angle", 0f);
			this.SimVisible = wb.EnvGetValue(text + "SimVisible", false);
			this.Defined = true;
			return num;
		}
		/// <summary>
		/// Stores the point under the same 'Point{index}/' keys that Read uses, and always returns
		/// 0.
		/// </summary>
		public int Write(CWBCommon wb, int index)
		{
			int result = 0;
			string text = null;
			text = string.Format("Point{0}/", index);
			wb.EnvSetValue(text + "Number", this.Number);
			wb.EnvSetValue(text + "Label", this.Name);
			wb.EnvSetValue(text + "Description", this.Description);
			// Only RCPLUS_60 and RCPLUS_70 store the packed Undefined mask. Later blocks under the
			// same check also write R, S, T and the two joint angles.
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
				wb.EnvSetValue(text + "Undefined", this.UndefinedData.GetValue());
			}
			wb.EnvSetValue(text + "X", this.X);
			wb.EnvSetValue(text + "Y", this.Y);
			wb.EnvSetValue(text + "Z", this.Z);
			wb.EnvSetValue(text + "U", this.U);
			wb.EnvSetValue(text + "V", this.V);
			wb.EnvSetValue(text + "W", this.W);
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
				wb.EnvSetValue(text + "R", this.R);
				wb.EnvSetValue(text + "S", this.S);
				wb.EnvSetValue(text + "T", this.T);
			}
			wb.EnvSetValue(text + "Local", this.Local);
			// 2 encodes Lefty, Below or Flip and 1 the opposite, the encoding Read decodes.
			wb.EnvSetValue(text + "Hand", this.Lefty ? 2 : 1);
			wb.EnvSetValue(text + "Elbow", this.Below ? 2 : 1);
			wb.EnvSetValue(text + "Wrist", this.Flip ? 2 : 1);
			// Under RCPLUS_60 or RCPLUS_70 both flags are always written. In other modes a zero
			// flag is left unwritten.
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
				wb.EnvSetValue(text + "J1Flag", this.J1Flag);
				wb.EnvSetValue(text + "J2Flag", this.J2Flag);
			}
			else
			{
				if (this.J1Flag != 0)
				{
					wb.EnvSetValue(text + "J1Flag", this.J1Flag);
				}
				if (this.J2Flag != 0)
				{
					wb.EnvSetValue(text + "J2Flag", this.J2Flag);
				}
			}
			// The J4 and J6 flags, Local and SimVisible are written in every mode.
			wb.EnvSetValue(text + "J4Flag", this.J4Flag);
			wb.EnvSetValue(text + "J6Flag", this.J6Flag);
			if (Utils.RCMode == Utils.ERCMode.RCPLUS_60 || Utils.RCMode == Utils.ERCMode.RCPLUS_70)
			{
				wb.EnvSetValue(text + "J1Angle", this.J1Angle);
				wb.EnvSetValue(text + "J4Angle", this.J4Angle);
			}
			wb.EnvSetValue(text + "SimVisible", this.SimVisible);
			result = 0;
			return result;
		}
	}
}
