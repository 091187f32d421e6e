using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;

namespace renleRio
{
    public partial class CGBForm
    {
        /// <summary>
        /// Builds the runtime window from the model when there is none (or it was disposed), so
        /// values set by GSet stay until the window is closed for good. Timers are made later, in
        /// FormLoad. Showing clears the closed state.
        /// </summary>
        public void InitRuntime(bool show)
        {
            Control parent = null;

            if (m_runtimeForm == null || m_runtimeForm.IsDisposed)
            {
                m_runtimeForm = new Form();
                m_runtimeForm.Tag = this;
                m_runtimeForm.Name = m_name;
                m_runtimeForm.Text = m_text;
                m_runtimeForm.BackColor = m_backColor;
                m_runtimeForm.ControlBox = m_controlBox;
                m_runtimeForm.FormBorderStyle = m_formBorderStyle;
                m_runtimeForm.HelpButton = m_helpButton;
                m_runtimeForm.MaximizeBox = m_maximizeBox;
                m_runtimeForm.MinimizeBox = m_minimizeBox;
                m_runtimeForm.StartPosition = m_startPosition;
                m_runtimeForm.Bounds = new Rectangle(m_left, m_top, m_width, m_height);
                m_runtimeForm.WindowState = m_windowState;
                m_runtimeHelpID = m_helpID;
                EnableRuntimeHelp(m_helpButton || m_helpID > 0);
                m_runtimeForm.Load += new EventHandler(FormLoad);
                m_runtimeForm.Shown += new EventHandler(FormShown);
                m_runtimeForm.FormClosing += new FormClosingEventHandler(FormClosing);
                m_runtimeForm.FormClosed += new FormClosedEventHandler(FormClosed);

                // Every runtime object exists before any is set up, as menu items attach to
                // their owners' runtime objects.
                foreach (CGBControl c in m_controls)
                {
                    if (c.ControlType != EGBObjectTypes.G_TIMER)
                        c.CreateRuntime();
                }
                foreach (CGBControl c in m_controls)
                {
                    if (c.ControlType == EGBObjectTypes.G_TIMER)
                        continue;
                    c.InitRuntime();
                    if (c.RuntimeControl == null)
                        continue;
                    parent = (this[c.ParentName] != null && c.ParentName != m_name) ? this[c.ParentName].RuntimeControl : null;
                    c.RuntimeControl.Parent = parent ?? m_runtimeForm;
                    c.RuntimeControl.Parent.Controls.SetChildIndex(c.RuntimeControl, c.ChildIndex);
                    if (!string.IsNullOrEmpty(c.ToolTipText))
                    {
                        PropertyDescriptor pd = TypeDescriptor.GetProperties(c.RuntimeControl)["ToolTipText"];
                        if (pd != null)
                            pd.SetValue(c.RuntimeControl, c.ToolTipText);
                        else
                            SetToolTip(c.RuntimeControl, c.ToolTipText);
                    }
                }
                m_runtimeForm.AcceptButton = this[m_acceptButtonName] == null ? null : this[m_acceptButtonName].RuntimeControl as IButtonControl;
                m_runtimeForm.CancelButton = this[m_cancelButtonName] == null ? null : this[m_cancelButtonName].RuntimeControl as IButtonControl;
                m_closed = false;
            }
            if (show)
                m_closed = false;
        }

        /// <summary>
        /// Writes the keys Load reads (and the name CGUIBuilder.Load reads), then each control
        /// under its position in the list, numbered from 1.
        /// </summary>
        public bool Save(CWBCommon wb)
        {
            string context = string.Format("Form{0}/", FormNumber);
            bool ok = true;

            wb.EnvSetValue(context + "Name", m_name);
            wb.EnvSetValue(context + "AcceptButton", m_acceptButtonName);
            wb.EnvSetValue(context + "BackColor", m_backColor.Name);
            wb.EnvSetValue(context + "CancelButton", m_cancelButtonName);
            wb.EnvSetValue(context + "ControlBox", m_controlBox);
            wb.EnvSetValue(context + "EventTaskType", (int)m_eventTaskType);
            wb.EnvSetValue(context + "Left", m_left);
            wb.EnvSetValue(context + "FormBorderStyle", (int)m_formBorderStyle);
            wb.EnvSetValue(context + "Height", m_height);
            wb.EnvSetValue(context + "HelpButton", m_helpButton);
            wb.EnvSetValue(context + "HelpID", m_helpID);
            wb.EnvSetValue(context + "MaximizeBox", m_maximizeBox);
            wb.EnvSetValue(context + "MinimizeBox", m_minimizeBox);
            wb.EnvSetValue(context + "Top", m_top);
            wb.EnvSetValue(context + "Width", m_width);
            wb.EnvSetValue(context + "StartPosition", (int)m_startPosition);
            wb.EnvSetValue(context + "WindowState", (int)m_windowState);
            wb.EnvSetValue(context + "Text", m_text);
            for (int i = 0; i < m_events.Count; i++)
                wb.EnvSetValue(context + m_events[i].EventName, m_events[i].Function);
            wb.EnvSetValue(context + "ControlCount", m_controls.Count);
            for (int i = 0; i < m_controls.Count; i++)
            {
                m_controls[i].ControlNumber = i + 1;
                wb.EnvSetValue(string.Format("Form{0}/Control{1}/ControlType", FormNumber, i + 1), (int)m_controls[i].ControlType);
                ok = m_controls[i].Save(wb) && ok;
            }
            m_changed = false;
            return ok;
        }
    }
}
