using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using beldaNor;

namespace jalmeTix
{
	public partial class ctlVisionGuide : UserControl
	{
		private void raise_ClipboardChanged(object sender, ClipboardChangedEventArgs e)
		{
			ClipboardChanged?.Invoke(sender, e);
		}

		/// <summary>
		/// Adds the sequence just created (the last one) to the list and selects it.
		/// </summary>
		private void AppendSequenceList()
		{
			int idx = Vision.Sequences.Count;
			cmbSeq.SelectedIndex = cmbSeq.Items.Add(new SListItem(Vision[idx].Name, idx));
			tabVision.SelectedTab = tabVision.Tabs[0];
			EnableVisButtons(true);
		}

		private void dgSeqProps_VerifyChoice(object sender, AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent e)
		{
			CVisionSequence seq = Vision.CurrentSequence;
			e.choiceOK = SetGUIProperty(seq, m_seqProps[e.propNum], e.newChoice);
			if (e.choiceOK)
			{
				if (m_seqProps[e.propNum].PropCode == TeltaVikProps.VP_NAME)
					cmbSeq.Items[cmbSeq.SelectedIndex] = new SListItem(seq.Name, seq.SequenceNumber);
				RefreshSeqProps();
				Vision.PaintImage();
			}
		}

		private void dgObjProps_VerifyChoice(object sender, AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent e)
		{
			CVisionObject obj = Vision.CurrentSequence.CurrentObject;
			e.choiceOK = SetGUIProperty(obj, m_objProps[e.propNum], e.newChoice);
			if (e.choiceOK)
			{
				if (m_objProps[e.propNum].PropCode == TeltaVikProps.VP_NAME)
					cmbObj.Items[cmbObj.SelectedIndex] = MakeObjectListItem(obj.StepNumber);
				RefreshObjProps();
				Vision.Mouse.UpdateSizeHandles();
				Vision.PaintImage();
			}
		}

		private void dgCalProps_VerifyChoice(object sender, AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent e)
		{
			CCalib calib = Vision.CurrentCalib;
			TeltaVikProps code = m_calProps[e.propNum].PropCode;
			// A lamp shown as "None" is kept as -1.
			bool noLamp = e.newChoice == "None" && (code == TeltaVikProps.VP_LAMP || code == TeltaVikProps.VP_UPWARDLAMP);
			e.choiceOK = SetGUIProperty(calib, m_calProps[e.propNum], noLamp ? "-1" : e.newChoice);
			if (e.choiceOK && code == TeltaVikProps.VP_NAME)
				cmbCal.Items[cmbCal.SelectedIndex] = new SListItem(calib.Name, calib.CalibNumber);
		}

		/// <summary>
		/// Sets the property of the grid row on the sequence, object or calibration through its setter (which
		/// sends it to the camera). A choice "n - Text" gives the number n; the window left and top
		/// rows move the window. A refused value shows the reason and returns false.
		/// </summary>
		private bool SetGUIProperty(object target, CGUIProperty prop, string choice)
		{
			if (Vision.CheckReadOnly())
				return false;
			int dash = choice.IndexOf(" - ");
			string text = dash > 0 ? choice.Substring(0, dash) : choice;
			try
			{
				CVisionObject obj = target as CVisionObject;
				switch (prop.PropCode)
				{
					case TeltaVikProps.VP_SWLEFT:
					case TeltaVikProps.VP_SWTOP:
					case TeltaVikProps.VP_MWLEFT:
					case TeltaVikProps.VP_MWTOP:
						bool search = prop.PropCode == TeltaVikProps.VP_SWLEFT || prop.PropCode == TeltaVikProps.VP_SWTOP;
						CVisWindow win = new CVisWindow();
						win.Copy(search ? obj.SearchWin : obj.ModelWin);
						if (prop.PropCode == TeltaVikProps.VP_SWLEFT || prop.PropCode == TeltaVikProps.VP_MWLEFT)
							win.Left = int.Parse(text);
						else
							win.Top = int.Parse(text);
						if (search)
							obj.UpdateSearchWin(win);
						else
							obj.UpdateModelWin(win);
						break;
					default:
						PropertyInfo pi = target.GetType().GetProperty(prop.PropName.Replace("CenterPnt", "Center").Replace("TwoRefPoints", "TwoPointRef"));
						Type type = pi.PropertyType;
						object value;
						if (type == typeof(string))
							value = choice;
						else if (type == typeof(bool))
							value = int.Parse(text) != 0;
						else if (type.IsEnum)
							value = Enum.ToObject(type, int.Parse(text));
						else
							value = Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
						pi.SetValue(target, value, null);
						break;
				}
			}
			catch (Exception ex)
			{
				Utils.MsgBox((ex is TargetInvocationException ? ex.InnerException : ex).Message);
				return false;
			}
			Vision.Changed = true;
			return true;
		}
	}
}
