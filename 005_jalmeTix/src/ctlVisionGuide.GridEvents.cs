/*
 * Handles events from the vision guide control's property grids for sequences, objects and
 * calibrations, plus the calibration selector and the teach-points button. The property grids'
 * ClickEvent handlers tell the grid how many drop-down choices the clicked row has, and the
 * matching LoadPropChoice handlers then return the text for each choice index. Each pair must
 * agree on counts and index offsets. Grid row numbers index directly into m_seqProps, m_objProps
 * and m_calProps, so grid rows must stay in list order. Click and key-up handlers also store the
 * row's help ID in m_helpID, and key presses set Vision.Changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PropGridLibSh;

namespace jalmeTix
{
	public partial class ctlVisionGuide : System.Windows.Forms.UserControl 
	{
		/// <summary>
		/// Runs when a sequence property row's button is clicked. Only the image-file and
		/// save-image rows do anything, and both are refused with a captioned message while any
		/// vision task is still running.
		/// </summary>
		private void dgSeqProps_BtnClick(object sender, AxPropGridLibSh._DPropGridEvents_BtnClickEvent e)
		{
			CVision vision;
			CVisionSequence seq;
			byte camEnabled;
			string strDrive = null;
			string strFolder = null;
			string strFile = null;
			int row;
			TeltaVikProps propCode;
			vision = Vision;
			if (!vision.AllTasksStopped)
			{
				beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(2286));
				return;
			}
			seq = vision.CurrentSequence;
			row = dgSeqProps.Row;
			// The grid row number indexes m_seqProps directly, so the list and the grid rows must
			// be in the same order.
			propCode = ((CGUIProperty)m_seqProps[row]).PropCode;
			if (propCode != TeltaVikProps.VP_IMAGEFILE)
			{
				// If GUISaveImage returns false, nothing is updated. Only the file-name part of
				// the saved path is shown in the ImageFile row.
				if (propCode == TeltaVikProps.VP_SAVEIMAGE && seq.GUISaveImage())
				{
					beldaNor.Utils.SplitPath(Vision.CurrentSequence.ImageFile, ref strDrive, ref strFolder, ref strFile);
					((CGUIProperty)m_seqProps["ImageFile"]).ValueText = strFile;
					dgSeqProps.set_Value(((CGUIProperty)m_seqProps["ImageFile"]).Index, strFile);
					return;
				}
				else
				{
					return;
				}
			}
			// The negation means this block runs only when the sequence is not read-only and
			// GUIImageFile returns true. PropValue keeps the full path, while the grid shows only
			// the file name.
			if (!(Vision.CheckReadOnly() || !seq.GUIImageFile()))
			{
				((CGUIProperty)m_seqProps[e.propNum]).PropValue = Vision.CurrentSequence.ImageFile;
				beldaNor.Utils.SplitPath(Vision.CurrentSequence.ImageFile, ref strDrive, ref strFolder, ref strFile);
				((CGUIProperty)m_seqProps[e.propNum]).ValueText = strFile;
				dgSeqProps.set_Value(e.propNum, strFile);
				// The comparison ignores case, so an image file of "none" also switches the source
				// to Camera. Any other name switches it to File and turns off live display.
				if (string.Compare((string)((CGUIProperty)m_seqProps[e.propNum]).PropValue, "None", true) == 0)
				{
					((CGUIProperty)m_seqProps["ImageSource"]).PropValue = CVisionSequence.EImageSource.Camera;
					strDrive = "1 - Camera";
					((CGUIProperty)m_seqProps["ImageSource"]).ValueText = strDrive;
					Vision.CurrentSequence.ImageSource = CVisionSequence.EImageSource.Camera;
				}
				else
				{
					((CGUIProperty)m_seqProps["ImageSource"]).PropValue = CVisionSequence.EImageSource.File;
					strFolder = "2 - File";
					((CGUIProperty)m_seqProps["ImageSource"]).ValueText = strFolder;
					Vision.CurrentSequence.ImageSource = CVisionSequence.EImageSource.File;
					Vision.ShowLive = false;
				}
				// Writes the chosen source text back to the ImageSource row so the grid shows the
				// same value as the model.
				dgSeqProps.set_Value(((CGUIProperty)m_seqProps["ImageSource"]).Index, ((CGUIProperty)m_seqProps["ImageSource"]).ValueText);
				vision = Vision;
				if (vision.CurrentSequence.ImageSource == CVisionSequence.EImageSource.Camera)
				{
					// When the source is the camera, live display follows the Freeze toolbar
					// button: live display is off when Freeze is checked and on when it is not.
					// When the source is a file, NewVideoReady is set instead.
					camEnabled = (byte)(IsToolbarItemChecked("Freeze") ? 0 : 1);
					Vision.ShowLive = camEnabled != 0;
				}
				else
				{
					vision.NewVideoReady = true;
				}
			}
		}

		/// <summary>
		/// Before the grid opens a drop-down, this sets how many choices the clicked sequence row
		/// has. dgSeqProps_LoadPropChoice must produce text for choice indexes 0 to count-1.
		/// Nothing happens when no sequence is listed.
		/// </summary>
		private void dgSeqProps_ClickEvent(object sender, System.EventArgs e)
		{
			int row;
			int choiceCount;
			TeltaVikProps propCode;
			if (cmbSeq.Items.Count == 0)
			{
				return;
			}
			row = dgSeqProps.Row;
			propCode = ((CGUIProperty)m_seqProps[row]).PropCode;
			switch (propCode)
			{
				case TeltaVikProps.VP_RUNTIME_ACQUIRE:
				case TeltaVikProps.VP_RUNTIME_FREEZE:
				case TeltaVikProps.VP_SHOWPROCESS:
				case TeltaVikProps.VP_IMAGESRC:
				case TeltaVikProps.VP_TRIGGERMODE:
				{
					choiceCount = ((CGUIProperty)m_seqProps[row]).GetChoiceCount();
					dgSeqProps.set_Choices(row, choiceCount);
					break;
				}
				case TeltaVikProps.VP_CALIBRATION:
				{
					// One extra choice because choice 0 is "None" and choice i maps to calibration
					// i. For example, 2 calibrations give 3 choices: None, calibration 1 and
					// calibration 2.
					dgSeqProps.set_Choices(row, Vision.Calibs.Count + 1);
					break;
				}
				case TeltaVikProps.VP_CAMERA:
				{
					// Cameras are offered as 1 to MaxCameras. LoadPropChoice adds 1 to the
					// zero-based choice index.
					dgSeqProps.set_Choices(row, Vision.MaxCameras);
					break;
				}
			}
			m_helpID = ((CGUIProperty)m_seqProps[row]).HelpID;
		}

		/// <summary>
		/// Toggles a boolean row between "1 - True" and "0 - False", then sends the new value
		/// through dgSeqProps_VerifyChoice so it is checked and applied exactly as if it had been
		/// picked from the list. Rows with any other text are ignored.
		/// </summary>
		private void dgSeqProps_DblClick(object sender, System.EventArgs e)
		{
			int row;
			string newValue;
			AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent args;
			row = dgSeqProps.Row;
			if (dgSeqProps.get_Value(row) == "1 - True")
			{
				newValue = "0 - False";
			}
			else if (dgSeqProps.get_Value(row) == "0 - False")
			{
				newValue = "1 - True";
			}
			else
			{
				return;
			}
			dgSeqProps.set_Value(row, newValue);
			args = new AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent(row, newValue, true);
			dgSeqProps_VerifyChoice(sender, args);
		}

		private void dgSeqProps_Enter(object sender, System.EventArgs e)
		{
		}

		private void dgSeqProps_KeyDownEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyDownEvent e)
		{
		}

		private void dgSeqProps_KeyPressEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyPressEvent e)
		{
			Vision.Changed = true;
		}

		/// <summary>
		/// Supplies the text for one drop-down choice, using the counts set in
		/// dgSeqProps_ClickEvent. Property codes that are not listed leave e.choice unchanged.
		/// </summary>
		private void dgSeqProps_LoadPropChoice(object sender, AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEvent e)
		{
			int n;
			int index;
			TeltaVikProps propCode;
			propCode = ((CGUIProperty)m_seqProps[e.propNum]).PropCode;
			switch (propCode)
			{
				case TeltaVikProps.VP_RUNTIME_ACQUIRE:
				case TeltaVikProps.VP_RUNTIME_FREEZE:
				case TeltaVikProps.VP_SHOWPROCESS:
				case TeltaVikProps.VP_IMAGESRC:
				case TeltaVikProps.VP_TRIGGERMODE:
				{
					e.choice = ((CGUIProperty)m_seqProps[e.propNum]).GetChoiceNameByIndex(e.choiceNum);
					break;
				}
				case TeltaVikProps.VP_CALIBRATION:
				{
					index = e.choiceNum;
					if (index == 0)
					{
						e.choice = "None";
					}
					else
					{
						// Choice indexes above 0 go straight to get_Calibs, so calibrations are
						// looked up from 1 here.
						e.choice = Vision.get_Calibs(index).Name;
					}
					break;
				}
				case TeltaVikProps.VP_CAMERA:
				{
					n = e.choiceNum + 1;
					e.choice = n.ToString();
					break;
				}
			}
		}

		/// <summary>
		/// Only records the help ID of the clicked result row. It needs at least one sequence in
		/// cmbSeq.
		/// </summary>
		private void dgSeqResults_ClickEvent(object sender, System.EventArgs e)
		{
			int row;
			if (cmbSeq.Items.Count == 0)
			{
				return;
			}
			row = dgSeqResults.Row;
			m_helpID = ((CGUIResult)m_seqResults[row]).HelpID;
		}

		private void dgSeqResults_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Only the show-model row acts. It is refused while tasks run, when the object takes its
		/// model from another step (ModelStep &gt; 0), or when its model is not OK. Otherwise
		/// ShowModel is called.
		/// </summary>
		private void dgObjProps_BtnClick(object sender, AxPropGridLibSh._DPropGridEvents_BtnClickEvent e)
		{
			CVisionObject obj;
			int row;
			CVision vision;
			vision = Vision;
			if (!vision.AllTasksStopped)
			{
				beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(2286));
				return;
			}
			obj = vision.CurrentSequence.CurrentObject;
			row = dgObjProps.Row;
			if (((CGUIProperty)m_objProps[row]).PropCode == TeltaVikProps.VP_SHOWMODEL)
			{
				if (obj.ModelStep > 0)
				{
					beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(1870));
				}
				else if (!obj.ModelOK)
				{
					beldaNor.Utils.MsgBox(string.Format(beldaNor.CCaptions.GetCaption(1141), obj.Name));
				}
				else
				{
					ShowModel(true, false);
				}
				return;
			}
		}

		/// <summary>
		/// Sets the choice count for the clicked object property row. The object comes from
		/// cmbObj.SelectedIndex + 1 because sequence objects are indexed from 1, so combo entry 0
		/// is step 1. dgObjProps_LoadPropChoice must use the same counts and offsets.
		/// </summary>
		private void dgObjProps_ClickEvent(object sender, System.EventArgs e)
		{
			int row;
			int choiceCount;
			int numToFind;
			int step;
			CVisionObject obj;
			TeltaVikProps propCode;
			if (cmbObj.Items.Count == 0)
			{
				return;
			}
			obj = Vision.CurrentSequence[cmbObj.SelectedIndex + 1];
			row = dgObjProps.Row;
			propCode = ((CGUIProperty)m_objProps[row]).PropCode;
			switch (propCode)
			{
				case TeltaVikProps.VP_OPERATION:
				case TeltaVikProps.VP_SIZETOFIND:
				case TeltaVikProps.VP_DETAIL_LEVEL:
				case TeltaVikProps.VP_SCALEENABLE:
				case TeltaVikProps.VP_EDGE_TYPE:
				case TeltaVikProps.VP_POLARITY:
				case TeltaVikProps.VP_POINTTYPE:
				case TeltaVikProps.VP_SORT:
				case TeltaVikProps.VP_BACKCOLOR:
				case TeltaVikProps.VP_FOUNDCOLOR:
				case TeltaVikProps.VP_THRESHOLD_COLOR:
				case TeltaVikProps.VP_REJECTONEDGE:
				{
					choiceCount = m_objProps[row].GetChoiceCount();
					dgObjProps.set_Choices(row, choiceCount);
					break;
				}
				case TeltaVikProps.VP_ROBUSTNESS:
				{
					dgObjProps.set_Choices(row, 5);
					break;
				}
				// If the end step is a line, the first choice name is dropped (count - 1), and
				// LoadPropChoice shifts each index up by 1 to match. For example, 3 named choices
				// give 2 entries, showing names 1 and 2. For no end step, or one that is not a
				// line, only choice 0 is offered.
				case TeltaVikProps.VP_ENDPOINTTYPE:
				{
					if (obj.EndStep == 0)
					{
						choiceCount = 1;
					}
					else if (Vision.CurrentSequence[obj.EndStep].ObjectType == EObjectTypes.V_LINE)
					{
						choiceCount = m_objProps[row].GetChoiceCount() - 1;
					}
					else
					{
						choiceCount = 1;
					}
					dgObjProps.set_Choices(row, choiceCount);
					break;
				}
				// Always gives at least one result to pick. NumberToFind is used when it is
				// non-zero; otherwise NumberFound is used, or 1 when nothing was found.
				case TeltaVikProps.VP_CURRESULT:
				{
					numToFind = obj.NumberToFind;
					if (numToFind == 0)
					{
						if (obj.NumberFound == 0)
						{
							numToFind = 1;
						}
						else
						{
							numToFind = obj.NumberFound;
						}
					}
					dgObjProps.set_Choices(row, numToFind);
					break;
				}
				case TeltaVikProps.VP_STARTPOINTTYPE:
				{
					if (obj.StartStep == 0)
					{
						choiceCount = 1;
					}
					else if (Vision.CurrentSequence[obj.StartStep].ObjectType == EObjectTypes.V_LINE)
					{
						choiceCount = m_objProps[row].GetChoiceCount() - 1;
					}
					else
					{
						choiceCount = 1;
					}
					dgObjProps.set_Choices(row, choiceCount);
					break;
				}
				case TeltaVikProps.VP_FRAME:
				{
					dgObjProps.set_Choices(row, Vision.CurrentSequence.GetPreviousObjectCount(obj.StepNumber, EObjectTypes.V_FRAME) + 1);
					break;
				}
				// Choice 0 is "Self". Each earlier step with the same object type that owns its
				// own model (ModelStep 0) adds one more choice. LoadPropChoice repeats this scan
				// to turn a choice index back into a step.
				case TeltaVikProps.VP_MODELOBJECT:
				{
					choiceCount = 1;
					for (step = 1; step < obj.StepNumber; step++)
					{
						if ((Vision.CurrentSequence[step].ObjectType == obj.ObjectType) && (Vision.CurrentSequence[step].ModelStep == 0))
						{
							choiceCount += 1;
						}
					}
					dgObjProps.set_Choices(row, choiceCount);
					break;
				}
				case TeltaVikProps.VP_ANGLEOBJECT:
				case TeltaVikProps.VP_CENTERPOINT:
				case TeltaVikProps.VP_ENDPOINT:
				case TeltaVikProps.VP_STARTPOINT:
				case TeltaVikProps.VP_YAXISPOINT:
				case TeltaVikProps.VP_ORIGINPOINT:
				{
					dgObjProps.set_Choices(row, Vision.CurrentSequence.GetObjDropDownCount(obj));
					break;
				}
				case TeltaVikProps.VP_LINEOBJ1:
				case TeltaVikProps.VP_LINEOBJ2:
				{
					dgObjProps.set_Choices(row, Vision.CurrentSequence.GetPreviousObjectCount(obj.StepNumber, EObjectTypes.V_LINE) + 1);
					break;
				}
				case TeltaVikProps.VP_GRAPHICS:
				case TeltaVikProps.VP_ANGLEENABLE:
				case TeltaVikProps.VP_ORGINANGLEENABLED:
				case TeltaVikProps.VP_MODELORGAUTOCENTER:
				case TeltaVikProps.VP_ABORTSEQONFAIL:
				case TeltaVikProps.VP_SHOWEXTS:
				case TeltaVikProps.VP_SHARED_EDGES:
				{
					choiceCount = m_objProps[row].GetChoiceCount();
					dgObjProps.set_Choices(row, choiceCount);
					break;
				}
			}
			m_helpID = ((CGUIProperty)m_objProps[row]).HelpID;
		}

		private void dgObjProps_DblClick(object sender, System.EventArgs e)
		{
			int row;
			string newValue;
			AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent args;
			row = dgObjProps.Row;
			if (dgObjProps.get_ValueStyle(row) == default(pgValueStyle))
			{
				return;
			}
			if (dgObjProps.get_Value(row) == "1 - True")
			{
				newValue = "0 - False";
			}
			else if (dgObjProps.get_Value(row) == "0 - False")
			{
				newValue = "1 - True";
			}
			else
			{
				return;
			}
			dgObjProps.set_Value(row, newValue);
			args = new AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent(row, newValue, true);
			dgObjProps_VerifyChoice(sender, args);
		}

		private void dgObjProps_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Shift+Up or Shift+Down on the current-result row cycles through the results with
		/// wraparound. For example, with 3 results, Up from 1 goes to 3 and Down from 3 goes to 1.
		/// The model, the results title and the image are updated right away.
		/// </summary>
		private void dgObjProps_KeyDownEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyDownEvent e)
		{
			int numToFind;
			int value;
			int newValue;
			CVisionObject obj;
			Keys key;
			key = (Keys)e.keyCode;
			if ((e.shift == 1) && ((key == Keys.Up) || (key == Keys.Down)) && (((CGUIProperty)m_objProps[dgObjProps.Row]).PropCode == TeltaVikProps.VP_CURRESULT))
			{
				// Int32.Parse throws if the cell text is not a whole number.
				value = Int32.Parse(dgObjProps.get_Value(-1));
				obj = Vision.CurrentSequence.CurrentObject;
				numToFind = obj.NumberToFind;
				// Same rule as the click handler: NumberToFind, or NumberFound when that is 0, or
				// 1 when both are 0.
				if (numToFind == 0)
				{
					if (obj.NumberFound == 0)
					{
						numToFind = 1;
					}
					else
					{
						numToFind = obj.NumberFound;
					}
				}
				if (key == Keys.Up)
				{
					value -= 1;
					if (value == 0)
					{
						value = numToFind;
					}
				}
				else
				{
					value += 1;
					if (value > numToFind)
					{
						value = 1;
					}
				}
				dgObjProps.set_Value(-1, value.ToString());
				newValue = value;
				((CGUIProperty)m_objProps[dgObjProps.Row]).PropValue = newValue.ToString();
				obj.CurrentResult = value;
				UpdateObjResultsTitle(obj.StepNumber);
				// Result rows and the image are refreshed only when the object has results. The
				// key code is zeroed in the event arguments once the key has been handled.
				if (obj.HasResults)
				{
					UpdateObjectResults();
					Vision.PaintImage();
				}
				e.keyCode = (short)0;
			}
		}

		private void dgObjProps_KeyPressEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyPressEvent e)
		{
			Vision.Changed = true;
		}

		/// <summary>
		/// Updates the help ID when the row is changed with the keyboard as well as by clicking. A
		/// negative row is skipped.
		/// </summary>
		private void dgObjProps_KeyUpEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyUpEvent e)
		{
			int row;
			row = dgObjProps.Row;
			if (row >= 0)
			{
				m_helpID = ((CGUIProperty)m_objProps[row]).HelpID;
			}
		}

		/// <summary>
		/// Turns a zero-based choice index into the text shown in the drop-down for an object
		/// property. It must match the counts set by dgObjProps_ClickEvent.
		/// </summary>
		private void dgObjProps_LoadPropChoice(object sender, AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEvent e)
		{
			int n;
			int adjustment;
			int choiceIndex;
			CVisionObject step;
			CVisionObject obj;
			TeltaVikProps propCode;
			obj = Vision.CurrentSequence[cmbObj.SelectedIndex + 1];
			propCode = ((CGUIProperty)m_objProps[e.propNum]).PropCode;
			switch (propCode)
			{
				case TeltaVikProps.VP_ANGLEOBJECT:
				case TeltaVikProps.VP_CENTERPOINT:
				case TeltaVikProps.VP_ENDPOINT:
				case TeltaVikProps.VP_STARTPOINT:
				case TeltaVikProps.VP_YAXISPOINT:
				case TeltaVikProps.VP_ORIGINPOINT:
				{
					e.choice = Vision.CurrentSequence.GetObjDropDownName(obj, e.choiceNum);
					break;
				}
				case TeltaVikProps.VP_OPERATION:
				case TeltaVikProps.VP_SIZETOFIND:
				case TeltaVikProps.VP_DETAIL_LEVEL:
				case TeltaVikProps.VP_SCALEENABLE:
				case TeltaVikProps.VP_EDGE_TYPE:
				case TeltaVikProps.VP_POLARITY:
				case TeltaVikProps.VP_POINTTYPE:
				case TeltaVikProps.VP_SORT:
				case TeltaVikProps.VP_BACKCOLOR:
				case TeltaVikProps.VP_FOUNDCOLOR:
				case TeltaVikProps.VP_THRESHOLD_COLOR:
				case TeltaVikProps.VP_REJECTONEDGE:
				{
					e.choice = m_objProps[e.propNum].GetChoiceNameByIndex(e.choiceNum);
					break;
				}
				// Uses the same +1 shift as the count of GetChoiceCount() - 1 when the end step is
				// a line, so choice 0 shows the second name.
				case TeltaVikProps.VP_ENDPOINTTYPE:
				{
					choiceIndex = e.choiceNum;
					if (obj.EndStep > 0)
					{
						step = Vision.CurrentSequence[obj.EndStep];
						if (step.ObjectType == EObjectTypes.V_LINE)
						{
							choiceIndex += 1;
						}
					}
					e.choice = m_objProps[e.propNum].GetChoiceNameByIndex(choiceIndex);
					break;
				}
				// Result numbers are shown from 1, so choice 0 shows "1".
				case TeltaVikProps.VP_CURRESULT:
				{
					n = e.choiceNum + 1;
					e.choice = n.ToString();
					break;
				}
				case TeltaVikProps.VP_STARTPOINTTYPE:
				{
					adjustment = e.choiceNum;
					if (obj.StartStep > 0)
					{
						step = Vision.CurrentSequence[obj.StartStep];
						if (step.ObjectType == EObjectTypes.V_LINE)
						{
							adjustment += 1;
						}
					}
					e.choice = m_objProps[e.propNum].GetChoiceNameByIndex(adjustment);
					break;
				}
				case TeltaVikProps.VP_FRAME:
				{
					e.choice = Vision.CurrentSequence.GetPreviousObjectName(e.choiceNum, EObjectTypes.V_FRAME);
					break;
				}
				// Finds the step that matches the nth qualifying earlier step. For example, if
				// steps 2 and 4 qualify before step 5, choice 2 gives step 4's name. If no step
				// matches, e.choice is left unchanged.
				case TeltaVikProps.VP_MODELOBJECT:
				{
					if (e.choiceNum == 0)
					{
						e.choice = "Self";
					}
					else
					{
						n = 1;
						for (choiceIndex = 1; choiceIndex < obj.StepNumber; choiceIndex++)
						{
							if ((Vision.CurrentSequence[choiceIndex].ObjectType == obj.ObjectType) && (Vision.CurrentSequence[choiceIndex].ModelStep == 0))
							{
								if (n == e.choiceNum)
								{
									break;
								}
								else
								{
									n += 1;
								}
							}
						}
						if (choiceIndex < obj.StepNumber)
						{
							e.choice = Vision.CurrentSequence[choiceIndex].Name;
						}
					}
					break;
				}
				case TeltaVikProps.VP_LINEOBJ1:
				case TeltaVikProps.VP_LINEOBJ2:
				{
					e.choice = Vision.CurrentSequence.GetPreviousObjectName(e.choiceNum, EObjectTypes.V_LINE);
					break;
				}
				case TeltaVikProps.VP_GRAPHICS:
				case TeltaVikProps.VP_ANGLEENABLE:
				case TeltaVikProps.VP_ORGINANGLEENABLED:
				case TeltaVikProps.VP_MODELORGAUTOCENTER:
				case TeltaVikProps.VP_ABORTSEQONFAIL:
				case TeltaVikProps.VP_SHOWEXTS:
				case TeltaVikProps.VP_SHARED_EDGES:
				{
					e.choice = m_objProps[e.propNum].GetChoiceNameByIndex(e.choiceNum);
					break;
				}
			}
		}

		/// <summary>
		/// The show-all-results row opens a modal dialog for the current object. Other rows do
		/// nothing.
		/// </summary>
		private void dgObjResults_BtnClick(object sender, AxPropGridLibSh._DPropGridEvents_BtnClickEvent e)
		{
			int row;
			row = dgObjResults.Row;
			if (((CGUIResult)m_objResults[row]).ResultCode == TeltaVikProps.VP_SHOWALLRESULTS)
			{
				frmShowResults f = new frmShowResults(Vision.CurrentSequence.CurrentObject);
				f.ShowDialog();
			}
		}

		private void dgObjResults_ClickEvent(object sender, System.EventArgs e)
		{
			int row;
			if (cmbObj.Items.Count == 0)
			{
				return;
			}
			row = dgObjResults.Row;
			m_helpID = ((CGUIResult)m_objResults[row]).HelpID;
		}

		private void dgObjResults_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Sets the choice count for the clicked calibration property row.
		/// dgCalProps_LoadPropChoice must match these counts. Nothing happens when no calibration
		/// is listed.
		/// </summary>
		private void dgCalProps_ClickEvent(object sender, System.EventArgs e)
		{
			int row;
			int choiceCount;
			TeltaVikProps propCode;
			CCalib.ECameraOrientation cameraOrientation;
			CVision vision;
			if (cmbCal.Items.Count == 0)
			{
				return;
			}
			row = dgCalProps.Row;
			propCode = ((CGUIProperty)m_calProps[row]).PropCode;
			switch (propCode)
			{
				// The mobile orientations offer two reference types (taught points or upward
				// camera). Every other orientation offers only one, and LoadPropChoice decides
				// which one it is.
				case TeltaVikProps.VP_REFTYPE:
				{
					cameraOrientation = Vision.CurrentCalib.CameraOrientation;
					switch (cameraOrientation)
					{
						case CCalib.ECameraOrientation.MobileJ2:
						case CCalib.ECameraOrientation.MobileJ4:
						case CCalib.ECameraOrientation.MobileJ5:
						case CCalib.ECameraOrientation.MobileJ6:
						{
							choiceCount = 2;
							break;
						}
						default:
						{
							choiceCount = 1;
							break;
						}
					}
					dgCalProps.set_Choices(row, choiceCount);
					break;
				}
				case TeltaVikProps.VP_ROBOTARM:
				{
					dgCalProps.set_Choices(row, Vision.RCIF.MaxArms);
					break;
				}
				case TeltaVikProps.VP_ROBOTLOCAL:
				{
					// Gives a fixed 16 choices. LoadPropChoice shows them as 0 to 15.
					dgCalProps.set_Choices(row, 16);
					break;
				}
				case TeltaVikProps.VP_TARGETSEQ:
				{
					// Choice 0 is "None", and choice i is Vision[i], so sequences are indexed from
					// 1.
					dgCalProps.set_Choices(row, Vision.Sequences.Count + 1);
					break;
				}
				case TeltaVikProps.VP_UPWARDSEQ:
				{
					// An upward sequence can be picked only for the mobile orientations. Every
					// other orientation gets just the single "None" choice.
					vision = Vision;
					cameraOrientation = vision.CurrentCalib.CameraOrientation;
					switch (cameraOrientation)
					{
						case CCalib.ECameraOrientation.MobileJ2:
						case CCalib.ECameraOrientation.MobileJ4:
						case CCalib.ECameraOrientation.MobileJ5:
						case CCalib.ECameraOrientation.MobileJ6:
						{
							choiceCount = vision.Sequences.Count + 1;
							break;
						}
						default:
						{
							choiceCount = 1;
							break;
						}
					}
					dgCalProps.set_Choices(row, choiceCount);
					break;
				}
				case TeltaVikProps.VP_LAMP:
				case TeltaVikProps.VP_UPWARDLAMP:
				{
					// One extra choice for "None". Choice i maps to OutputBits[i - 1], because
					// OutputBits is indexed from 0.
					dgCalProps.set_Choices(row, Vision.OutputBits.Count + 1);
					break;
				}
				case TeltaVikProps.VP_ROBOTTOOL:
				{
					dgCalProps.set_Choices(row, Vision.RCIF.MaxTools);
					break;
				}
				case TeltaVikProps.VP_CAMERA:
				{
					dgCalProps.set_Choices(row, Vision.MaxCameras);
					break;
				}
				case TeltaVikProps.VP_CAMORIENTATION:
				case TeltaVikProps.VP_TWOPOINTREF:
				{
					choiceCount = m_calProps[row].GetChoiceCount();
					dgCalProps.set_Choices(row, choiceCount);
					break;
				}
			}
			m_helpID = ((CGUIProperty)m_calProps[row]).HelpID;
		}

		private void dgCalProps_KeyPressEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyPressEvent e)
		{
			Vision.Changed = true;
		}

		private void dgCalProps_LoadPropChoice(object sender, AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEvent e)
		{
			int index;
			CCalib.ECameraOrientation cameraOrientation;
			int n;
			TeltaVikProps propCode;
			propCode = ((CGUIProperty)m_calProps[e.propNum]).PropCode;
			switch (propCode)
			{
				// With a mobile orientation, choice 0 is taught points and choice 1 is the upward
				// camera. FixedUpward shows only the upward camera, and every other orientation
				// shows only taught points.
				case TeltaVikProps.VP_REFTYPE:
				{
					cameraOrientation = Vision.CurrentCalib.CameraOrientation;
					switch (cameraOrientation)
					{
						case CCalib.ECameraOrientation.MobileJ2:
						case CCalib.ECameraOrientation.MobileJ4:
						case CCalib.ECameraOrientation.MobileJ5:
						case CCalib.ECameraOrientation.MobileJ6:
						{
							if (e.choiceNum == 0)
							{
								e.choice = "1 - Taught Points";
							}
							else
							{
								e.choice = "2 - Upward Camera";
							}
							break;
						}
						case CCalib.ECameraOrientation.FixedUpward:
						{
							e.choice = "2 - Upward Camera";
							break;
						}
						default:
						{
							e.choice = "1 - Taught Points";
							break;
						}
					}
					break;
				}
				case TeltaVikProps.VP_TWOPOINTREF:
				case TeltaVikProps.VP_CAMORIENTATION:
				{
					e.choice = m_calProps[e.propNum].GetChoiceNameByIndex(e.choiceNum);
					break;
				}
				case TeltaVikProps.VP_UPWARDLAMP:
				case TeltaVikProps.VP_LAMP:
				{
					index = e.choiceNum;
					if (index == 0)
					{
						e.choice = "None";
					}
					else
					{
						e.choice = Vision.OutputBits[index - 1];
					}
					break;
				}
				case TeltaVikProps.VP_UPWARDSEQ:
				case TeltaVikProps.VP_TARGETSEQ:
				{
					index = e.choiceNum;
					if (index == 0)
					{
						e.choice = "None";
					}
					else
					{
						e.choice = Vision[index].Name;
					}
					break;
				}
				case TeltaVikProps.VP_ROBOTLOCAL:
				case TeltaVikProps.VP_ROBOTARM:
				case TeltaVikProps.VP_ROBOTTOOL:
				{
					// Arm, tool and local numbers are shown from 0, unlike cameras, which are
					// shown from 1.
					n = e.choiceNum;
					e.choice = n.ToString();
					break;
				}
				case TeltaVikProps.VP_CAMERA:
				{
					n = e.choiceNum + 1;
					e.choice = n.ToString();
					break;
				}
			}
		}

		private void dgCalResults_ClickEvent(object sender, System.EventArgs e)
		{
			int row;
			if (cmbCal.Items.Count == 0)
			{
				return;
			}
			row = dgCalResults.Row;
			m_helpID = ((CGUIResult)m_calResults[row]).HelpID;
		}

		private void dgCalResults_KeyDownEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyDownEvent e)
		{
		}

		/// <summary>
		/// Rebuilds both calibration grids for the newly selected calibration. While cmbCal.Tag is
		/// true, the change is ignored, and Tag must hold a bool for the cast to work.
		/// </summary>
		private void cmbCal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			byte enableIt;
			CVision vision;
			Color fg;
			int index;
			if ((bool)cmbCal.Tag != true)
			{
				Vision.CurrentCalib = GetSelectedCalib();
				Vision.CurrentCalib.GetGUIProps(m_calProps);
				dgCalProps.RemoveAllProps();
				// Rows are added in list order, so grid row i matches m_calProps[i]. The click and
				// choice handlers depend on this.
				index = 0;
				while (index < m_calProps.Count)
				{
					dgCalProps.AddProperty(((CGUIProperty)m_calProps[index]).PropName, ((CGUIProperty)m_calProps[index]).ValueText, (PropGridLibSh.pgValueStyle)((CGUIProperty)m_calProps[index]).Style);
					dgCalProps.set_ValueEditStyle(index, (PropGridLibSh.pgEditStyle)((CGUIProperty)m_calProps[index]).EditStyle);
					dgCalProps.set_ValueMaxChars(index, ((CGUIProperty)m_calProps[index]).MaxChars);
					dgCalProps.set_ValueSpecialChars(index, ((CGUIProperty)m_calProps[index]).SpecialChars);
					fg = Color.DarkBlue;
					dgCalProps.set_ValueForeColor(index, (uint)ColorTranslator.ToOle(fg));
					index += 1;
				}
				Vision.CurrentCalib.GetGUIResults(m_calResults);
				dgCalResults.RemoveAllProps();
				// Result rows are added with empty values. UpdateCalResults fills them in at the
				// end.
				index = 0;
				while (index < m_calResults.Count)
				{
					dgCalResults.AddProperty(((CGUIResult)m_calResults[index]).ResultName, "", (PropGridLibSh.pgValueStyle)((CGUIResult)m_calResults[index]).Style);
					fg = Color.DarkBlue;
					dgCalResults.set_ValueForeColor(index, (uint)ColorTranslator.ToOle(fg));
					index += 1;
				}
				vision = Vision;
				// Calibrate is enabled only when points are taught, the vision system is not
				// offline and the control is not in run mode.
				if (vision.CurrentCalib.PointsTaught && !vision.OffLineMode && !m_runMode)
				{
					enableIt = 1;
				}
				else
				{
					enableIt = 0;
				}
				btnCalibrate.Enabled = enableIt != 0;
				UpdateCalResults();
			}
		}

		/// <summary>
		/// Does nothing if the vision system is read-only. Standalone calibrations teach their
		/// points in a single call and save them only if teaching worked. Other orientations open
		/// the step-by-step teach panel instead.
		/// </summary>
		private void btnTeachPoints_Click(object sender, System.EventArgs e)
		{
			CCalib cal;
			if (Vision.CheckReadOnly())
			{
				return;
			}
			cal = Vision.CurrentCalib;
			if (cal.CameraOrientation == CCalib.ECameraOrientation.Standalone)
			{
				cal.TeachPoints();
				btnCalibrate.Enabled = cal.PointsTaught;
				if (cal.PointsTaught)
				{
					cal.SaveCalPoints();
					UpdateCalResults();
				}
			}
			else
			{
				ShowCalTeachPoints(true);
				if (cal.CameraOrientation == CCalib.ECameraOrientation.FixedDownward)
				{
					// FixedDownward teaching ends at step 19, and other orientations end at step
					// 12. Teaching starts again from step 1.
					m_calTeachLastStep = 19;
				}
				else
				{
					m_calTeachLastStep = 12;
				}
				m_calTeachCurrStep = 1;
				// Clears 19 entries of the taught flags, which covers the highest last step.
				Array.Clear(m_calTeachStepsTaught, 0, 19);
				UpdateCalTeachPrompt();
			}
		}
	}
}
