/*
 * Fills the status viewer form from a saved controller status folder (m_statusPath) and keeps its
 * pages in step with user actions. LoadRobotGrid turns environment values and the parameter file
 * CurrentMnp01.Prm into label/value rows, and UpdateTreePage maps the selected tree node to a tab,
 * loading a source or point file from the folder when the node names one. UpdateIOGrid refreshes
 * only the I/O rows that are visible now, and the scroll, resize, tab, combo, radio and hex
 * handlers all call it again. frmViewStatus_Load holds m_loading true while it sets controls, so
 * the I/O handlers do no work until the first UpdateData.
 */
using System;
using beldaNor;

namespace beldaTo
{
	partial class frmViewStatus
	{
		/// <summary>
		/// Clears m_robotDataTable and then appends rows in a fixed order. Each EnvGetValue call
		/// gives a default (empty string, 0 or 0f), so a missing key shows a blank or a zero and
		/// does not stop the load. Rows after the pulse row appear only when the parameter file
		/// reads successfully.
		/// </summary>
		private void LoadRobotGrid(CWBCommon wb)
		{
			int i, idx;

			CRobotParams p;
			string str = null, s;
			float[] pose = null;
			int[] pulses = null;

			p = null;
			// Six-slot buffers, one slot per axis, each reused for more than one row below.
			pose = new float[6];
			pulses = new int[6];

			// Clearing first keeps a repeated call, such as one after a folder change, from adding
			// a second copy of every row.
			m_robotDataTable.Clear();

			wb.EnvGetValue("ROBOT01/Model", "", ref(str));
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_2985), str);

			wb.EnvGetValue("ROBOT01/Name", "", ref(str));
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_2986), str);

			wb.EnvGetValue("ROBOT01/Serial", "", ref(str));
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_2987), str);

			int secs = wb.EnvGetValue("SRAM/MnpTotalTime", 0);
			// Converts the total in seconds to hours with one decimal, e.g. 5400 seconds gives
			// 1.5, shown as "1.5".
			float hours = (float)((float)secs / 3600.0);
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3019), hours.ToString("0.0"));

			int mtrCount = wb.EnvGetValue("SRAM/MnpMotorOnCnt", 0);
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3020), mtrCount.ToString());

			wb.EnvGetValue("SRAM/HOFS_Date", "", ref(str));
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3016), str);

			// Reads SRAM/HOFS_Pulse_1 through _6 into pulses[0..5].
			for (i = 0; i < 6; ++i)
			{
				s = "SRAM/HOFS_Pulse_" + (i + 1).ToString();
				pulses[i] = wb.EnvGetValue(s, 0);
			}
			str = String.Format("{0}, {1}, {2}, {3}, {4}, {5}", pulses[0], pulses[1], pulses[2], pulses[3], pulses[4], pulses[5]);
			AddRobotGridRow("Hofs", str);

			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_2988), GetOnOffSetting(wb, "System/CurStatus/MotorStatus",
				CAPTIONS.CAPTION_2992, CAPTIONS.CAPTION_2993));

			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_2989), GetOnOffSetting(wb, "System/CurStatus/PowerStatus",
				CAPTIONS.CAPTION_2994, CAPTIONS.CAPTION_2995));

			idx = wb.EnvGetValue("ROBOT01/Arm", 0);
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_2990), idx.ToString());

			idx = wb.EnvGetValue("ROBOT01/Tool", 0);
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_2991), idx.ToString());

			// pose first holds the six pose values X, Y, Z, U, V, W; the joint loop further down
			// overwrites it after this row is formatted.
			pose[0] = wb.EnvGetValue("ROBOT01/X", 0f);
			pose[1] = wb.EnvGetValue("ROBOT01/Y", 0f);
			pose[2] = wb.EnvGetValue("ROBOT01/Z", 0f);
			pose[3] = wb.EnvGetValue("ROBOT01/U", 0f);
			pose[4] = wb.EnvGetValue("ROBOT01/V", 0f);
			pose[5] = wb.EnvGetValue("ROBOT01/W", 0f);
			str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}", pose[0], pose[1], pose[2], pose[3], pose[4], pose[5]);
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3008), str);

			for (i = 0; i < 6; ++i)
			{
				s = "ROBOT01/J" + (i + 1).ToString();
				pose[i] = wb.EnvGetValue(s, 0f);
			}
			str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}", pose[0], pose[1], pose[2], pose[3], pose[4], pose[5]);
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3009), str);

			// Reuses the pulses buffer for P1..P6; the Hofs values were already turned into text,
			// so losing them here is harmless.
			for (i = 0; i < 6; ++i)
			{
				s = "ROBOT01/P" + (i + 1).ToString();
				pulses[i] = wb.EnvGetValue(s, 0);
			}
			str = String.Format("{0}, {1}, {2}, {3}, {4}, {5}", pulses[0], pulses[1], pulses[2], pulses[3], pulses[4], pulses[5]);
			AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3010), str);

			p = new CRobotParams();

			// If Read fails, nothing past the pulse row is added and no error is shown.
			if (p.Read(m_statusPath + "\\CurrentMnp01.Prm"))
			{
				float f;

				f = p.Params.Weight;
				AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3021), f.ToString("0.000"));

				f = p.Params.WeightLength;
				AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3022), f.ToString("0.000"));

				f = p.Params.Inertia;
				AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3023), f.ToString("0.000"));

				f = p.Params.Eccentricity;
				AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3024), f.ToString("0.000"));

				// Every "Defined" check in this block shows the CAPTION_3025 text in place of
				// numbers when the set is not defined.
				if (p.Params.HomeSet.Defined)
					str = String.Format("{0}, {1}, {2}, {3}, {4}, {5}", p.Params.HomeSet.Pulses[0], p.Params.HomeSet.Pulses[1],
						p.Params.HomeSet.Pulses[2], p.Params.HomeSet.Pulses[3], p.Params.HomeSet.Pulses[4], p.Params.HomeSet.Pulses[5]);
				else
					str = CCaptions.GetCaption(CAPTIONS.CAPTION_3025);
				AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3026), str);

				str = String.Format("{0}, {1}, {2}, {3}, {4}, {5}", p.Params.HomeOrder.Order[0], p.Params.HomeOrder.Order[1],
					p.Params.HomeOrder.Order[2], p.Params.HomeOrder.Order[3], p.Params.HomeOrder.Order[4], p.Params.HomeOrder.Order[5]);
				AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3027), str);

				// The Base row shows only four components: X, Y, Z and U.
				str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}",
					p.Params.Base.Base0Pose.DataX, p.Params.Base.Base0Pose.DataY,
					p.Params.Base.Base0Pose.DataZ, p.Params.Base.Base0Pose.DataU);
				AddRobotGridRow("Base", str);

				// Values alternate min and max per axis: minX, maxX, minY, maxY, minZ, maxZ.
				if (p.Params.XYLim.Defined)
					str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}",
						p.Params.XYLim.MinPose.DataX, p.Params.XYLim.MaxPose.DataX, p.Params.XYLim.MinPose.DataY,
						p.Params.XYLim.MaxPose.DataY, p.Params.XYLim.MinPose.DataZ, p.Params.XYLim.MaxPose.DataZ);
				else
					str = CCaptions.GetCaption(CAPTIONS.CAPTION_3025);
				AddRobotGridRow("XYLim", str);

				// Twelve values, min then max for each of joints 1 to 6 in turn.
				str = String.Format("{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}",
					p.Params.Range.MinRanges[0], p.Params.Range.MaxRanges[0], p.Params.Range.MinRanges[1],
					p.Params.Range.MaxRanges[1], p.Params.Range.MinRanges[2], p.Params.Range.MaxRanges[2],
					p.Params.Range.MinRanges[3], p.Params.Range.MaxRanges[3], p.Params.Range.MinRanges[4],
					p.Params.Range.MaxRanges[4], p.Params.Range.MinRanges[5], p.Params.Range.MaxRanges[5]);
				AddRobotGridRow(CCaptions.GetCaption(CAPTIONS.CAPTION_3028), str);

				// Seven Arch rows, numbered 0 to 6, each pairing the up and down value of the same
				// index.
				for (i = 0; i < 7; ++i)
				{
					str = String.Format("{0:0.000}, {1:0.000}", p.Params.ArchParam.Arch_Up[i], p.Params.ArchParam.Arch_Down[i]);
					AddRobotGridRow("Arch " + i.ToString(), str);
				}

				// Starts at 1, so entry 0 is never shown; the upper bound comes from the
				// controller, e.g. MaxArms 4 gives rows Arm 1 to Arm 3. The tool loop below works
				// the same way with MaxTools.
				for (i = 1; i < m_controller.MaxArms; ++i)
				{
					if (p.Params.ArmSet.Data[i].Defined)
						str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}",
							p.Params.ArmSet.Data[i].Params[0], p.Params.ArmSet.Data[i].Params[1],
							p.Params.ArmSet.Data[i].Params[2], p.Params.ArmSet.Data[i].Params[3],
							p.Params.ArmSet.Data[i].Params[4]);
					else
						str = CCaptions.GetCaption(CAPTIONS.CAPTION_3025);
					AddRobotGridRow("Arm " + i.ToString(), str);
				}

				for (i = 1; i < m_controller.MaxTools; ++i)
				{
					if (p.Params.TLSet.Data[i].Defined)
						str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}",
							p.Params.TLSet.Data[i].Pose.DataX, p.Params.TLSet.Data[i].Pose.DataY,
							p.Params.TLSet.Data[i].Pose.DataZ, p.Params.TLSet.Data[i].Pose.DataU,
							p.Params.TLSet.Data[i].Pose.DataV, p.Params.TLSet.Data[i].Pose.DataW);
					else
						str = CCaptions.GetCaption(CAPTIONS.CAPTION_3025);
					AddRobotGridRow("Tool " + i.ToString(), str);
				}

				// Local and ECP rows use a fixed range of 1 to 15, without asking the controller
				// for a count.
				for (i = 1; i < 16; ++i)
				{
					if (p.Params.Locals.Data[i].Defined)
						str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}",
							p.Params.Locals.Data[i].Pose.DataX, p.Params.Locals.Data[i].Pose.DataY,
							p.Params.Locals.Data[i].Pose.DataZ, p.Params.Locals.Data[i].Pose.DataU,
							p.Params.Locals.Data[i].Pose.DataV, p.Params.Locals.Data[i].Pose.DataW);
					else
						str = CCaptions.GetCaption(CAPTIONS.CAPTION_3025);
					AddRobotGridRow("Local " + i.ToString(), str);
				}

				for (i = 1; i < 16; ++i)
				{
					if (p.Params.ECPs.Data[i].Defined)
						str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}",
							p.Params.ECPs.Data[i].Pose.DataX, p.Params.ECPs.Data[i].Pose.DataY,
							p.Params.ECPs.Data[i].Pose.DataZ, p.Params.ECPs.Data[i].Pose.DataU,
							p.Params.ECPs.Data[i].Pose.DataV, p.Params.ECPs.Data[i].Pose.DataW);
					else
						str = CCaptions.GetCaption(CAPTIONS.CAPTION_3025);
					AddRobotGridRow("ECP " + i.ToString(), str);
				}

				if (Utils.CompareVersions(m_controller.FirmwareVersion, "1.5.0.0") >= 0)
				{
					for (i = 1; i < 16; ++i)
					{
						if (p.Params.BoxSet.Data[i].Defined)
							str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}",
								p.Params.BoxSet.Data[i].MinPose.DataX, p.Params.BoxSet.Data[i].MaxPose.DataX,
								p.Params.BoxSet.Data[i].MinPose.DataY, p.Params.BoxSet.Data[i].MaxPose.DataY,
								p.Params.BoxSet.Data[i].MinPose.DataZ, p.Params.BoxSet.Data[i].MaxPose.DataZ);
						else
							str = CCaptions.GetCaption(CAPTIONS.CAPTION_3025);
						AddRobotGridRow("Box " + i.ToString(), str);
					}

					for (i = 1; i < 16; ++i)
					{
						if (p.Params.PlaneSet.Data[i].Defined)
							str = String.Format("{0:0.000}, {1:0.000}, {2:0.000}, {3:0.000}, {4:0.000}, {5:0.000}",
								p.Params.PlaneSet.Data[i].Pose.DataX, p.Params.PlaneSet.Data[i].Pose.DataY,
								p.Params.PlaneSet.Data[i].Pose.DataZ, p.Params.PlaneSet.Data[i].Pose.DataU,
								p.Params.PlaneSet.Data[i].Pose.DataV, p.Params.PlaneSet.Data[i].Pose.DataW);
						else
							str = CCaptions.GetCaption(CAPTIONS.CAPTION_3025);
						AddRobotGridRow("Plane " + i.ToString(), str);
					}
				}
			}
		}

		/// <summary>
		/// Refreshes the Status column of the I/O grid for rows on screen only, so cost depends on
		/// the visible height and not the table size. The combo selects the source (0 input, 1
		/// output, 2 memory) and the radio buttons select width (0 bits, 1 bytes, 2 words).
		/// </summary>
		private void UpdateIOGrid()
		{
			int i;
			System.Data.DataRow row;
			Infragistics.Win.UltraWinGrid.UltraGridRow grd;
			int ioType, row1, row2, l;
			string hexStr;

			string intStr;

			intStr = null;
			hexStr = null;
			row = null;
			grd = null;

			ioType = 0;

			// "X" gives hexadecimal and "0" plain decimal text through int.ToString; both
			// variables always get the same format.
			if (chkHexValues.Checked)
			{
				intStr = "X";
				hexStr = "X";
			}
			else
			{
				intStr = "0";
				hexStr = "0";
			}

			// If no radio button is checked, ioType stays 0 and the grid is treated as bits.
			if (optBits.Checked)
				ioType = 0;
			else if (optBytes.Checked)
				ioType = 1;
			else if (optWords.Checked)
				ioType = 2;

			dgIO.BeginUpdate();
			try
			{
				// For each row scroll region, rows from FirstRow.Index up to FirstRow.Index plus
				// VisibleRows.Count minus one are refreshed; e.g. first row 40 with 20 visible
				// covers rows 40 to 59. m_ioDataTable.Rows[i] and dgIO.Rows[i] must stay in the
				// same order, since the same index reaches both.
				for (l = 0; l < dgIO.DisplayLayout.RowScrollRegions.Count; ++l)
				{
					row1 = dgIO.DisplayLayout.RowScrollRegions[l].FirstRow.Index;
					row2 = dgIO.DisplayLayout.RowScrollRegions[l].VisibleRows.Count;

					for (i = row1; i < row1 + row2; ++i)
					{
						row = m_ioDataTable.Rows[i];
						grd = dgIO.Rows[i];
						// The "Index" column holds the I/O number that is passed to m_ioStatus,
						// which can differ from the row position.
						int num = (int)row["Index"];
						switch (cmbIO.SelectedIndex)
						{
							case 0:
								switch (ioType)
								{
									case 0:
										// In bit mode the cached "Value" column is compared first,
										// so the image is only swapped when the bit changed: image
										// 1 for 0, image 0 for any other value. The new value is
										// then stored for the next compare.
										if (m_ioStatus.get_InputBits(num) != (int)row["Value"])
										{
											if (m_ioStatus.get_InputBits(num) == 0)
												grd.Cells["Status"].Appearance.Image = imgList.Images[1];
											else
												grd.Cells["Status"].Appearance.Image = imgList.Images[0];
											row["Value"] = m_ioStatus.get_InputBits(num);
										}
										break;
									case 1:
										{
											int ibs = m_ioStatus.get_InputBytes(num);
											// Byte and word modes write text instead and clear any
											// image left over from bit mode.
											row["Status"] = ibs.ToString(intStr);
											grd.Cells["Status"].Appearance.Image = null;
											break;
										}
									case 2:
										{
											int iws = m_ioStatus.get_InputWords(num);
											row["Status"] = iws.ToString(hexStr);
											grd.Cells["Status"].Appearance.Image = null;
											break;
										}
								}
								break;
							case 1:
								switch (ioType)
								{
									case 0:
										if (m_ioStatus.get_OutputBits(num) != (int)row["Value"])
										{
											if (m_ioStatus.get_OutputBits(num) == 0)
												grd.Cells["Status"].Appearance.Image = imgList.Images[1];
											else
												grd.Cells["Status"].Appearance.Image = imgList.Images[0];
											row["Value"] = m_ioStatus.get_OutputBits(num);
										}
										break;
									case 1:
										{
											int obs = m_ioStatus.get_OutputBytes(num);
											row["Status"] = obs.ToString(intStr);
											grd.Cells["Status"].Appearance.Image = null;
											break;
										}
									case 2:
										{
											int ows = m_ioStatus.get_OutputWords(num);
											row["Status"] = ows.ToString(hexStr);
											grd.Cells["Status"].Appearance.Image = null;
											break;
										}
								}
								break;
							case 2:
								switch (ioType)
								{
									case 0:
										if (m_ioStatus.get_MemBits(num) != (int)row["Value"])
										{
											if (m_ioStatus.get_MemBits(num) == 0)
												grd.Cells["Status"].Appearance.Image = imgList.Images[1];
											else
												grd.Cells["Status"].Appearance.Image = imgList.Images[0];
											row["Value"] = m_ioStatus.get_MemBits(num);
										}
										break;
									case 1:
										{
											int mbs = m_ioStatus.get_MemBytes(num);
											row["Status"] = mbs.ToString(intStr);
											grd.Cells["Status"].Appearance.Image = null;
											break;
										}
									case 2:
										{
											// Memory words are read through the CIOStatus indexer
											// instead of a get_ method.
											int mws = m_ioStatus[num];
											row["Status"] = mws.ToString(hexStr);
											grd.Cells["Status"].Appearance.Image = null;
											break;
										}
								}
								break;
						}
					}
				}
			}
			finally
			{
				// In finally, so grid painting resumes even if a row lookup or cast throws.
				dgIO.EndUpdate();
			}
		}

		/// <summary>
		/// Maps the node's Name to a tab key. Group nodes clear the editor or point grid, and
		/// maintenance nodes load their page. Any name with the prefix prg, inc or pts loads the
		/// file named by node.Text from the status folder. A name matched by none of these is used
		/// as the tab key unchanged.
		/// </summary>
		private void UpdateTreePage(System.Windows.Forms.TreeNode node)
		{
			string page = null, name, prefix = null;

			name = null;

			page = node.Name;
			int len = page.Length;

			if (page == "IO")
				page = "IOInstalled";
			else if (page == "ProgramFiles")
			{
				page = "SourceFile";
				txtEdit.DeleteAllLines();
			}
			else if (page == "IncludeFiles")
			{
				page = "SourceFile";
				txtEdit.DeleteAllLines();
			}
			else if (page == "Maintenance" || page == "MaintController" || page == "MaintControllerGeneral")
			{
				page = "MaintControllerGeneral";
				LoadMaintController();
			}
			else if (page == "MaintRobot" || page == "MaintRobotGeneral")
			{
				page = "MaintRobotGeneral";
				LoadMaintRobotGeneral();
			}
			else if (len > 10 && page.Substring(0, 10) == "MaintJoint")
			{
				m_maintJointNumber = System.Int32.Parse(page.Substring(10));

				page = "MaintRobotJoint";
				LoadMaintRobotJoint();
			}
			else if (page == "RobotPoints")
			{
				page = "PointFile";
				dgPoints.ClearAll();
			}
			else if (len > 3)
			{
				prefix = page.Substring(0, 3);

				if (prefix == "prg")
				{
					page = "SourceFile";
					// m_currFileName is set before Load, because txtEdit_FormatLine passes it to
					// the syntax checker for each line it formats.
					m_currFileName = node.Text;

					name = m_statusPath + "\\" + m_currFileName;

					// A missing file clears the editor so it does not keep showing the last file.
					if (ecCore.FileExists(name))
						txtEdit.Load(ref(name));
					else
						txtEdit.DeleteAllLines();
				}
				else if (prefix == "inc")
				{
					page = "SourceFile";
					m_currFileName = node.Text;

					name = m_statusPath + "\\" + m_currFileName;

					if (ecCore.FileExists(name))
						txtEdit.Load(ref(name));
					else
						txtEdit.DeleteAllLines();
				}
				else if (prefix == "pts")
				{
					page = "PointFile";
					m_currFileName = node.Text;

					name = m_statusPath + "\\" + m_currFileName;

					if (ecCore.FileExists(name))
						dgPoints.LoadFile(name, false);
					else
						dgPoints.ClearAll();
				}
			}

			// Looks up the tab by its key.
			tabStatus.SelectedTab = tabStatus.Tabs[page];
		}

		/// <summary>
		/// Sets up layout, editor options, data objects and grids, and then loads data. m_loading
		/// stays true while optBits and cmbIO are set, so their change handlers skip
		/// LoadIOStatusGrid until the form is ready.
		/// </summary>
		private void frmViewStatus_Load(object sender, System.EventArgs e)
		{
			m_loading = true;

			CancelButton = btnClose;

			CCaptions.LoadCaptions(Controls);
			Text = CCaptions.GetCaption(CAPTIONS.CAPTION_2949);

			int langid = ecCore.LangID;

			// Moves and resizes controls for some language IDs: case 1 sets absolute positions,
			// case 2 shifts the controller tab controls right, and case 3 moves only the field bus
			// labels. Any other ID keeps the designer layout.
			switch (langid)
			{
				case 1:
					{
						// controller tab
						txtStatusFolder.Left = 100;
						btnStatusFolder.Left = 296;
						lblStatusDateLabel.Left = 336;
						lblStatusDate.Left = 420;
						// general and robot tabs
						System.Drawing.Size size = new System.Drawing.Size(524, 300);
						dgGeneral.Size = size;

						size = new System.Drawing.Size(524, 300);
						dgRobot.Size = size;

						size = new System.Drawing.Size(524, 300);
						dgTasks.Size = size;

						// field bus tab
						dgRemoteIn.Height = 200 - 4;
						dgRemoteOut.Height = 200 - 4;

						lblFbusType.Left = 272;
						lblFbusID.Left = 272;

						break;
					}
				case 2:
					{
						// controller tab
						txtStatusFolder.Left += 20;
						btnStatusFolder.Left += 20;
						lblStatusDateLabel.Left += 20;
						lblStatusDate.Left += 10;
						break;
					}
				case 3:
					{
						// field bus tab
						lblFbusType.Left = 320;
						lblFbusID.Left = 320;
						break;
					}
			}

			// initialize the editor
			txtEdit.MarginIndicator = false;
			txtEdit.DoubleClickSelects = false;
			txtEdit.ReadOnly = true;

			txtEdit.AutoIndent = AppMain.Preferences.Editor.AutoIndent;
			txtEdit.FunctionSeparators = AppMain.Preferences.Editor.FunctionSeparators;
			txtEdit.TabSize = (short)AppMain.Preferences.Editor.TabStops;
			txtEdit.FontName = AppMain.Preferences.Editor.Font.Name;
			txtEdit.FontSize = (int)AppMain.Preferences.Editor.Font.Size;
			txtEdit.FontBold = AppMain.Preferences.Editor.Font.Bold;
			if (ecCore.LangID == 1)	// Japanese
				txtEdit.FontCharSet = 128;

			dgPoints.ReadOnly = true;
			dgPoints.NumberCaption = CCaptions.GetCaption(CAPTIONS.CAPTION_543);

			// These objects are created before the Init calls and UpdateData below, which run
			// after them.
			m_ioStatus = new CIOStatus();

			m_controller = new CController();
			m_controller.AppMain = AppMain;

			m_historyArray = null;

			m_remoteInDataTable = new System.Data.DataTable("TableRemoteIn");
			m_remoteOutDataTable = new System.Data.DataTable("TableRemoteOut");
			dgRemoteIn.DataSource = m_remoteInDataTable;
			dgRemoteOut.DataSource = m_remoteOutDataTable;

			beldaNor.Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);

			InitTree();
			InitGeneralGrid();
			InitHistoryGrid();
			InitIOStatusGrid();
			InitRemoteGrid(dgRemoteIn);
			InitRemoteGrid(dgRemoteOut);
			InitRobotGrid();
			InitTaskGrid();
			InitMaintGrid(dgController);
			InitMaintGrid(dgRobotGeneral);
			InitMaintGrid(dgRobotJoint);

			// The three entries must stay in this order, since UpdateIOGrid reads SelectedIndex 0,
			// 1 and 2 as input, output and memory.
			cmbIO.Items.Add(CCaptions.GetCaption(CAPTIONS.CAPTION_2958));
			cmbIO.Items.Add(CCaptions.GetCaption(CAPTIONS.CAPTION_2959));
			cmbIO.Items.Add(CCaptions.GetCaption(CAPTIONS.CAPTION_2960));

			optBits.Checked = true;

			m_projectFile = "";
			m_project = null;

			// Set while m_loading is still true, so cmbIO_SelectedIndexChanged skips its work
			// here.
			cmbIO.SelectedIndex = 0;

			m_loading = false;
			// Pending window messages are processed after m_loading is cleared and before the
			// first UpdateData.
			ecCore.MyDoEvents();

			UpdateData();
		}

		private void frmViewStatus_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling stops the form's default help button behavior; the help topic is shown
			// directly.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.ViewControllerStatus);
		}

		private void frmViewStatus_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.ViewControllerStatus);
		}

		private void treeStatus_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			UpdateTreePage(e.Node);
		}

		private void btnStatusFolder_Click(object sender, System.EventArgs e)
		{
			string path = null, display = null;

			path = null;
			display = null;

			// The path and caption are kept and the data reloaded only when GetStatusFolder
			// returns true.
			if (GetStatusFolder(CCaptions.GetCaption(CAPTIONS.CAPTION_2950), ref(path), ref(display)))
			{
				m_statusPath = path;
				txtStatusFolder.Text = display;

				UpdateData();
			}
		}

		/// <summary>
		/// Shared by the bits, bytes and words radio buttons. CheckedChanged fires for the button
		/// being cleared as well as the one being set, so the o.Checked test means a switch reloads
		/// only once.
		/// </summary>
		private void optIO_CheckedChanged(object sender, System.EventArgs e)
		{
			beldaNor.ecRadioButton o;

			o = (beldaNor.ecRadioButton)sender;

			if (!m_loading && o.Checked)
			{
				LoadIOStatusGrid();
				UpdateIOGrid();
			}
		}

		private void cmbIO_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_loading)
			{
				LoadIOStatusGrid();
				UpdateIOGrid();
			}
		}

		private void dgHistory_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Lets users sort the history grid on more than one column by clicking headers.
			e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
		}

		private void treeStatus_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		private void treeStatus_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		/// <summary>
		/// Each line drawn by the editor goes through the syntax checker with the current file name
		/// and line number, and the out results are written back into the event arguments.
		/// </summary>
		private void txtEdit_FormatLine(object sender, AxProgEditLibSh._DProgeditEvents_FormatLineEvent e)
		{
			AppMain.Parser.SpelParser.CheckSyntax(e.lineText, m_currFileName, e.lineNumber, out e.lineText, out e.fLineText);
		}

		private void tabStatus_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			Infragistics.Win.UltraWinTabControl.UltraTab tab;

			tab = e.Tab;

			// Refreshes the I/O grid whenever the tab at index 2 is selected, since its visible
			// rows may be stale.
			if (tab.Index == 2)
			{
				UpdateIOGrid();
			}
		}

		/// <summary>
		/// Scrolling changes which rows are visible, and UpdateIOGrid fills only visible rows, so
		/// they need a refresh.
		/// </summary>
		private void dgIO_AfterRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{
			UpdateIOGrid();
		}

		/// <summary>
		/// Resizing a region can show rows that were never filled.
		/// </summary>
		private void dgIO_AfterRowRegionSize(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
		{
			UpdateIOGrid();
		}

        /// <summary>
        /// Reformats byte and word text between decimal and hex; bit rows show images and are
        /// unaffected.
        /// </summary>
        private void chkHexValues_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateIOGrid();
        }
	}
}
