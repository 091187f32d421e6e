using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using beldaNor;

namespace renleRio
{
	/// <summary>
	/// The project's forms as the main program reaches them: by 1-based form number or by name
	/// (as CGUIBuilder's indexers), and in form-number order with foreach.
	/// </summary>
	public class CGBFormList : IEnumerable<CGBForm>
	{
		private CGUIBuilder m_gui;

		public CGBFormList(CGUIBuilder gui)
		{
			m_gui = gui;
		}

		public int Count { get { return m_gui.FormCount; } }
		public CGBForm this[int formNumber] { get { return m_gui[formNumber]; } }
		public CGBForm this[string name] { get { return m_gui[name]; } }

		public IEnumerator<CGBForm> GetEnumerator()
		{
			for (int i = 1; i <= Count; i++)
				yield return m_gui[i];
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public partial class CGUIBuilder
	{
		internal int FormCount { get { return this.m_forms.Count; } }

		public CGBForm get_Forms(int formNumber)
		{
			return this[formNumber];
		}

		/// <summary>
		/// Closes the form's open runtime window on its own thread without waiting for it; a form
		/// that is not open is left as it is.
		/// </summary>
		public int GClose(int task, string formName)
		{
			CGBForm form = this[formName];

			if (form == null)
				return 7651;
			if (form.RuntimeFormAvailable && form.RuntimeForm.IsHandleCreated)
				form.RuntimeForm.BeginInvoke(new CloseDelegate(form.RuntimeForm.Close));
			return 0;
		}

		/// <summary>
		/// Shows the I/O state on the LEDs of the open runtime forms. A LED double-clicked with
		/// AllowStateChange set first switches its output or memory bit.
		/// </summary>
		private void UpdateLEDs()
		{
			bool on = false;
			Led led = null;

			if (!this.m_needsIOUpdate)
				return;
			foreach (CGBForm f in this.m_forms)
			{
				if (!f.RuntimeFormAvailable)
					continue;
				foreach (CGBControl c in f.Controls)
				{
					if (c.ControlType != EGBObjectTypes.G_LED || c.RuntimeControl == null)
						continue;
					led = (Led)c.RuntimeControl;
					if (led.ToggleStatePending)
					{
						led.ToggleStatePending = false;
						if (led.IOType == (int)EGBIOTypes.Output || led.IOType == (int)EGBIOTypes.Memory)
							this.RCIF.ExecRobotCmd(string.Format("{0}{1} {2}", led.IOType == (int)EGBIOTypes.Memory ? "Mem" : "", led.IsOn ? "Off" : "On", led.IOBit), false, false, 2000);
					}
					if (this.RCIF.GetIOStatus(led.IOType, led.IOBit, ref on) == 0 && on != led.IsOn)
						led.TurnOn(on);
				}
			}
		}

		/// <summary>
		/// Shows the values of the variables bound to the text boxes (Update on) of the open
		/// runtime forms; a text box is written only when its text differs.
		/// </summary>
		private void UpdateVars()
		{
			string value = null;
			CGBTextBox textBox = null;

			foreach (CGBForm f in this.m_forms)
			{
				if (!f.RuntimeFormAvailable)
					continue;
				foreach (CGBControl c in f.Controls)
				{
					textBox = c as CGBTextBox;
					if (textBox == null || textBox.RuntimeControl == null || !textBox.Update
						|| string.IsNullOrEmpty(textBox.RuntimeVariable) || textBox.RuntimeVariable == "(None)")
						continue;
					value = "";
					if (this.RCIF.GetVarValue(textBox.RuntimeVariable, ref value) != 0 || value == textBox.RuntimeControl.Text)
						continue;
					if (textBox.RuntimeControl.InvokeRequired)
						this.SetPropViaInvoke(f.RuntimeForm, textBox.RuntimeControl, "Text", value);
					else
						textBox.RuntimeControl.Text = value;
				}
			}
		}
	}
}
