/*
 * Holds a project's GUI forms and answers runtime requests that read and write their properties by
 * name. The form list keeps the form at index i numbered i+1: CreateForm appends, DeleteForm
 * renumbers the rest, and Load rebuilds the list from the project's .gui key/value file, which
 * Save writes. GGet and GSet find a form, then a control or the form itself, then a property code.
 * While they work they lock that form's runtime, and they pass setter calls to the UI thread
 * through SetPropViaInvoke when needed. Both return 0 or a numeric error code. Edits set Changed,
 * which raises DataChanged except while Load runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Globalization;
using beldaNor;

namespace renleRio
{
	public partial class CGUIBuilder
	{
		/// <summary>
		/// Passed to DataChanged handlers so they receive the value that Changed was just set to,
		/// without reading the property back.
		/// </summary>
		public class DataChangedEventArgs : EventArgs
		{
			public bool Changed;
		}

		/// <summary>
		/// One row of the property-name table that the constructor fills and GetPropCode searches.
		/// </summary>
		public class SProperty
		{
			public string name;

			public EGBProps propCode;

			public string uName;

			public SProperty(EGBProps pCode, string pName)
			{
				this.propCode = pCode;
				this.name = pName;
				// The upper-cased copy lets GetPropCode match case-insensitively by upper-casing
				// only the query. Both sides use ToUpper with the current culture, so they stay
				// comparable.
				this.uName = pName.ToUpper();
				return;
			}
		}

		/// <summary>
		/// This delegate and the next two match the static helpers' own signatures, so each helper
		/// can pass itself to Control.Invoke and run again on the control's UI thread.
		/// </summary>
		public delegate void AddItemComboBoxDelegate(ComboBox listBox, string text);

		public delegate void AddItemListBoxDelegate(ListBox listBox, string text);

		public delegate void AppendTextBoxDelegate(TextBox textBox, string text);

		/// <summary>
		/// Wraps Form.Close so CloseRuntime can run it on the thread that owns the form.
		/// </summary>
		public delegate void CloseDelegate();

		public delegate void DataChangedEventHandler(object sender, CGUIBuilder.DataChangedEventArgs e);

		/// <summary>
		/// Has the same shape as PropertyDescriptor.SetValue(object, object), so SetPropViaInvoke
		/// can build it straight from a descriptor method.
		/// </summary>
		public delegate void SetValueDelegate(object obj, object val);

		public string AppDriveAndPath;

		/// <summary>
		/// Cleared by DeleteForm when the deleted form is the current one, so it never points at a
		/// disposed form.
		/// </summary>
		public CGBForm CurrentForm;

		public int LangID;

		/// <summary>
		/// Joined directly with ProjectName and ".gui" in Load, Save and SaveProjectSettings, so it
		/// must already end with a path separator.
		/// </summary>
		public string ProjectDir;

		public string ProjectName;

		public bool ProjectReadOnly;

		/// <summary>
		/// Runtime interface used here for error logging, function and variable lists, camera
		/// selection, video enabling, variable writes and the help file.
		/// </summary>
		public IRCIF3 RCIF;

		/// <summary>
		/// Backing delegate for the DataChanged event; it is null when nothing is subscribed.
		/// </summary>
		private CGUIBuilder.DataChangedEventHandler m_dataChangedHandler;

		/// <summary>
		/// Starts false, so CheckTasksRunning reports tasks as running until something sets
		/// AllTasksStopped to true.
		/// </summary>
		private bool m_allTasksStopped;

		private bool m_changed;

		/// <summary>
		/// Grid height and width both start at 8 in the constructor; they are only stored and
		/// returned here.
		/// </summary>
		private int m_gridHeight;

		private int m_gridWidth;

		private string m_helpFile;

		/// <summary>
		/// List exposed through InputBoxThreads; CloseRuntime closes every entry and then empties
		/// it.
		/// </summary>
		private List<CInputBoxThread> m_inputBoxThreads;

		private bool m_needsIOUpdate;

		/// <summary>
		/// Built once in the constructor. Entries are compared in order, and the first one whose
		/// upper-cased name matches wins.
		/// </summary>
		private List<SProperty> m_propList;

		/// <summary>
		/// Ordered form list; the form at index i has FormNumber i+1, which lets DeleteForm remove
		/// a form by FormNumber - 1.
		/// </summary>
		private List<CGBForm> m_forms;

		private List<CMsgBoxThread> m_msgBoxThreads;

		/// <summary>
		/// True only while Load runs; it makes the Changed setter ignore writes, so loading forms
		/// does not mark the project dirty.
		/// </summary>
		private bool m_loading;

		private bool m_snapToLines;

		/// <summary>
		/// Setting this from false to true closes the whole runtime. A repeated true, or a false,
		/// only stores the value.
		/// </summary>
		public bool AllTasksStopped
		{
			get
			{
				bool result;
				result = this.m_allTasksStopped;
				return result;
			}
			set
			{
				if ((value) && !(this.m_allTasksStopped))
				{
					// The flag is raised before CloseRuntime runs, so a nested attempt to set true
					// during the shutdown sees it already set and does not start a second
					// CloseRuntime.
					this.m_allTasksStopped = true;
					this.CloseRuntime();
				}
				this.m_allTasksStopped = value;
				return;
			}
		}

		/// <summary>
		/// The setter raises DataChanged on every write outside Load, even when the value does not
		/// change.
		/// </summary>
		public bool Changed
		{
			get
			{
				bool result;
				result = this.m_changed;
				return result;
			}
			set
			{
				CGUIBuilder.DataChangedEventArgs da = null;
				if (!(this.m_loading))
				{
					da = new CGUIBuilder.DataChangedEventArgs();
					this.m_changed = value;
					da.Changed = value;
					this.raise_DataChanged(this, da);
				}
				return;
			}
		}

		/// <summary>
		/// Reads a stack that is static on CGBForm, so it counts open dialogs from every form, not
		/// just this builder's.
		/// </summary>
		public bool DialogsOpened
		{
			get
			{
				bool result;
				result = CGBForm.OpenDialogs.Count > 0;
				return result;
			}
		}

		/// <summary>
		/// The name match is case-insensitive, and the first matching form wins. If no name matches
		/// but the text is an integer, the 1-based number indexer is used, so "2" finds the second
		/// form. A form actually named "2" still takes priority over form number 2.
		/// </summary>
		public CGBForm this[string name]
		{
			get
			{
				CGBForm result;
				int i;
				int formNumber;
				for (i = 0; i < this.m_forms.Count; ++i)
				{
					if (string.Compare(name, this.m_forms[i].Name, true) == 0)
					{
						return this.m_forms[i];
					}
				}
				if (int.TryParse(name, out formNumber))
				{
					result = this[formNumber];
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		/// <summary>
		/// Indexes by 1-based form number. Index 1 returns the first form; 0, negative values and
		/// values above Count return null instead of throwing.
		/// </summary>
		public CGBForm this[int index]
		{
			get
			{
				CGBForm result;
				--index;
				if (index < 0 || index >= this.m_forms.Count)
				{
					result = null;
				}
				else
				{
					result = this.m_forms[index];
				}
				return result;
			}
		}

		/// <summary>
		/// Returns a new CGBFormList wrapper around this builder on every read.
		/// </summary>
		public CGBFormList Forms
		{
			get
			{
				CGBFormList result;
				result = new CGBFormList(this);
				return result;
			}
		}

		public int GridHeight
		{
			get
			{
				int result;
				result = this.m_gridHeight;
				return result;
			}
			set
			{
				this.m_gridHeight = value;
				return;
			}
		}

		public int GridWidth
		{
			get
			{
				int result;
				result = this.m_gridWidth;
				return result;
			}
			set
			{
				this.m_gridWidth = value;
				return;
			}
		}

		public string HelpFile
		{
			get
			{
				string result;
				result = this.m_helpFile;
				return result;
			}
			set
			{
				this.m_helpFile = value;
				return;
			}
		}

		public List<CInputBoxThread> InputBoxThreads
		{
			get
			{
				List<CInputBoxThread> result;
				result = this.m_inputBoxThreads;
				return result;
			}
		}

		public bool NeedsIOUpdate
		{
			get
			{
				bool result;
				result = this.m_needsIOUpdate;
				return result;
			}
			set
			{
				this.m_needsIOUpdate = value;
				return;
			}
		}

		public List<CMsgBoxThread> MsgBoxThreads
		{
			get
			{
				List<CMsgBoxThread> result;
				result = this.m_msgBoxThreads;
				return result;
			}
		}

		public bool SnapToLines
		{
			get
			{
				bool result;
				result = this.m_snapToLines;
				return result;
			}
			set
			{
				this.m_snapToLines = value;
				return;
			}
		}

		/// <summary>
		/// Forwards to a static on CGBForm, so the value is shared process-wide. 0 is what Load and
		/// DeleteForm store when no startup form is selected.
		/// </summary>
		public int StartupForm
		{
			get
			{
				int result;
				result = CGBForm.StartupForm;
				return result;
			}
			set
			{
				CGBForm.StartupForm = value;
				return;
			}
		}

		/// <summary>
		/// Sets the defaults: an 8 by 8 grid, snapping on, an empty help file, no forms, and tasks
		/// not marked as stopped.
		/// </summary>
		public CGUIBuilder()
		{
			this.CurrentForm = null;
			this.ProjectReadOnly = false;
			this.m_propList = new List<SProperty>();
			this.m_forms = new List<CGBForm>();
			this.m_allTasksStopped = false;
			this.m_gridHeight = 8;
			this.m_gridWidth = 8;
			this.m_helpFile = "";
			this.m_inputBoxThreads = new List<CInputBoxThread>();
			this.m_loading = false;
			this.m_msgBoxThreads = new List<CMsgBoxThread>();
			this.m_needsIOUpdate = false;
			this.m_snapToLines = true;
			// The name table uses the exact casing shown, but lookups ignore case. Property codes
			// that GGet or GSet handle but that are not listed here can only be reached by passing
			// their number as propName.
			this.m_propList.Add(new SProperty(EGBProps.GP_ACCEPTBUTTON, "AcceptButton"));
			this.m_propList.Add(new SProperty(EGBProps.GP_ADDITEM, "AddItem"));
			this.m_propList.Add(new SProperty(EGBProps.GP_ALLOWSTATECHANGE, "AllowStateChange"));
			this.m_propList.Add(new SProperty(EGBProps.GP_APPENDTEXT, "AppendText"));
			this.m_propList.Add(new SProperty(EGBProps.GP_BACKCOLOR, "BackColor"));
			this.m_propList.Add(new SProperty(EGBProps.GP_BACKCOLORMODE, "BackColorMode"));
			this.m_propList.Add(new SProperty(EGBProps.GP_BORDERSTYLE, "BorderStyle"));
			this.m_propList.Add(new SProperty(EGBProps.GP_CAMERA, "Camera"));
			this.m_propList.Add(new SProperty(EGBProps.GP_CANCELBUTTON, "CancelButton"));
			this.m_propList.Add(new SProperty(EGBProps.GP_CHECKED, "Checked"));
			this.m_propList.Add(new SProperty(EGBProps.GP_CONTROLBOX, "ControlBox"));
			this.m_propList.Add(new SProperty(EGBProps.GP_COUNT, "Count"));
			this.m_propList.Add(new SProperty(EGBProps.GP_DIALOGRESULT, "DialogResult"));
			this.m_propList.Add(new SProperty(EGBProps.GP_DROPDOWNSTYLE, "DropDownStyle"));
			this.m_propList.Add(new SProperty(EGBProps.GP_ENABLED, "Enabled"));
			this.m_propList.Add(new SProperty(EGBProps.GP_FONTBOLD, "FontBold"));
			this.m_propList.Add(new SProperty(EGBProps.GP_FONTITALIC, "FontItalic"));
			this.m_propList.Add(new SProperty(EGBProps.GP_FONTNAME, "FontName"));
			this.m_propList.Add(new SProperty(EGBProps.GP_FONTSIZE, "FontSize"));
			this.m_propList.Add(new SProperty(EGBProps.GP_FORECOLOR, "ForeColor"));
			this.m_propList.Add(new SProperty(EGBProps.GP_GRAPHICSENABLED, "GraphicsEnabled"));
			this.m_propList.Add(new SProperty(EGBProps.GP_HEIGHT, "Height"));
			this.m_propList.Add(new SProperty(EGBProps.GP_HELPBUTTON, "HelpButton"));
			this.m_propList.Add(new SProperty(EGBProps.GP_HELPID, "HelpID"));
			this.m_propList.Add(new SProperty(EGBProps.GP_IMAGE, "Image"));
			this.m_propList.Add(new SProperty(EGBProps.GP_IMAGEALIGN, "ImageAlign"));
			this.m_propList.Add(new SProperty(EGBProps.GP_IMAGEOFF, "ImageOff"));
			this.m_propList.Add(new SProperty(EGBProps.GP_IMAGEON, "ImageOn"));
			this.m_propList.Add(new SProperty(EGBProps.GP_IOBIT, "IOBit"));
			this.m_propList.Add(new SProperty(EGBProps.GP_IOTYPE, "IOType"));
			this.m_propList.Add(new SProperty(EGBProps.GP_LEFT, "Left"));
			this.m_propList.Add(new SProperty(EGBProps.GP_LIST, "List"));
			this.m_propList.Add(new SProperty(EGBProps.GP_LISTCOUNT, "ListCount"));
			this.m_propList.Add(new SProperty(EGBProps.GP_MAXIMIZEBOX, "MaximizeBox"));
			this.m_propList.Add(new SProperty(EGBProps.GP_MINIMIZEBOX, "MinimizeBox"));
			this.m_propList.Add(new SProperty(EGBProps.GP_MULTILINE, "Multiline"));
			this.m_propList.Add(new SProperty(EGBProps.GP_NAME, "Name"));
			this.m_propList.Add(new SProperty(EGBProps.GP_PASSWORDCHAR, "PasswordChar"));
			this.m_propList.Add(new SProperty(EGBProps.GP_SCROLLBARS, "ScrollBars"));
			this.m_propList.Add(new SProperty(EGBProps.GP_SELECTEDINDEX, "SelectedIndex"));
			this.m_propList.Add(new SProperty(EGBProps.GP_SIZEMODE, "SizeMode"));
			this.m_propList.Add(new SProperty(EGBProps.GP_SORTED, "Sorted"));
			this.m_propList.Add(new SProperty(EGBProps.GP_STARTPOSITION, "StartPosition"));
			this.m_propList.Add(new SProperty(EGBProps.GP_TABINDEX, "TabIndex"));
			this.m_propList.Add(new SProperty(EGBProps.GP_TEXT, "Text"));
			this.m_propList.Add(new SProperty(EGBProps.GP_TEXTALIGN, "TextAlign"));
			this.m_propList.Add(new SProperty(EGBProps.GP_TOOLTIPTEXT, "ToolTipText"));
			this.m_propList.Add(new SProperty(EGBProps.GP_TOP, "Top"));
			this.m_propList.Add(new SProperty(EGBProps.GP_TYPE, "Type"));
			this.m_propList.Add(new SProperty(EGBProps.GP_UPDATE, "Update"));
			this.m_propList.Add(new SProperty(EGBProps.GP_VARIABLE, "Variable"));
			this.m_propList.Add(new SProperty(EGBProps.GP_VIDEOENABLED, "VideoEnabled"));
			this.m_propList.Add(new SProperty(EGBProps.GP_VISIBLE, "Visible"));
			this.m_propList.Add(new SProperty(EGBProps.GP_WIDTH, "Width"));
			this.m_propList.Add(new SProperty(EGBProps.GP_WINDOWSTATE, "WindowState"));
			this.m_propList.Add(new SProperty(EGBProps.GP_WORDWRAP, "WordWrap"));
			return;
		}

		public event CGUIBuilder.DataChangedEventHandler DataChanged
		{
			// Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
			// calls cannot lose a handler while the delegate is being combined.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.m_dataChangedHandler = (CGUIBuilder.DataChangedEventHandler)Delegate.Combine(this.m_dataChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.m_dataChangedHandler = (CGUIBuilder.DataChangedEventHandler)Delegate.Remove(this.m_dataChangedHandler, value);
			}
		}

		/// <summary>
		/// The handler field is copied to a local first, so an unsubscribe on another thread
		/// between the null check and the call cannot cause a null invocation.
		/// </summary>
		protected void raise_DataChanged(object value0, CGUIBuilder.DataChangedEventArgs value1)
		{
			CGUIBuilder.DataChangedEventHandler dataChangedEventHandler;
			dataChangedEventHandler = this.m_dataChangedHandler;
			if (dataChangedEventHandler != null)
			{
				dataChangedEventHandler(value0, value1);
			}
		}

		/// <summary>
		/// On a non-UI thread this method runs itself again through Invoke on the list box's owning
		/// thread, where InvokeRequired is false, so the item is added there. Invoke blocks until
		/// the add finishes.
		/// </summary>
		public static void AddItemListBox(ListBox listBox, string txt)
		{
			object[] objArray = null;
			if (listBox.InvokeRequired)
			{
				objArray = new object[] { listBox, txt };
				listBox.Invoke(new AddItemListBoxDelegate(CGUIBuilder.AddItemListBox), objArray);
			}
			else
			{
				listBox.Items.Add(txt);
			}
			return;
		}

		/// <summary>
		/// Same pattern as AddItemListBox, applied to a combo box's item list.
		/// </summary>
		public static void AddItemComboBox(ComboBox comboBox, string txt)
		{
			object[] objArray = null;
			if (comboBox.InvokeRequired)
			{
				objArray = new object[] { comboBox, txt };
				comboBox.Invoke(new AddItemComboBoxDelegate(CGUIBuilder.AddItemComboBox), objArray);
			}
			else
			{
				comboBox.Items.Add(txt);
			}
			return;
		}

		/// <summary>
		/// Same pattern, appending text to a text box on its UI thread. GSet uses it for
		/// AppendText.
		/// </summary>
		public static void AppendTextBox(TextBox textBox, string txt)
		{
			object[] objArray = null;
			if (textBox.InvokeRequired)
			{
				objArray = new object[] { textBox, txt };
				textBox.Invoke(new AppendTextBoxDelegate(CGUIBuilder.AppendTextBox), objArray);
			}
			else
			{
				textBox.AppendText(txt);
			}
		}

		/// <summary>
		/// Returns true after showing a captioned message when the project is read-only. Callers
		/// use true as the signal to abort an edit.
		/// </summary>
		public bool CheckReadOnly()
		{
			bool result;
			if (this.ProjectReadOnly)
			{
				Utils.MsgBox(CCaptions.GetCaption(1952));
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns true, with a message, while AllTasksStopped is false. Callers use this to refuse
		/// actions that need tasks stopped.
		/// </summary>
		public bool CheckTasksRunning()
		{
			bool result;
			if (!(this.AllTasksStopped))
			{
				Utils.MsgBox(CCaptions.GetCaption(3395));
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Shuts down runtime UI in a fixed order: message boxes, input boxes, each form's runtime,
		/// modal dialogs, modeless forms, and finally disposal of runtime forms. Video is
		/// re-enabled at the end even if a step threw.
		/// </summary>
		public void CloseRuntime()
		{
			int i;
			int iStackSize;
			Form form = null;
			IDisposable disposable = null;
			// Message-box threads are closed from last to first. The list is then cleared and the
			// static instance counter reset, so the next message box starts counting from zero.
			for (i = this.m_msgBoxThreads.Count - 1; i >= 0; --i)
			{
				this.m_msgBoxThreads[i].Close();
			}
			this.m_msgBoxThreads.Clear();
			CMsgBoxThread.InstanceCount = 0;
			for (i = this.m_inputBoxThreads.Count - 1; i >= 0; --i)
			{
				this.m_inputBoxThreads[i].Close();
			}
			this.m_inputBoxThreads.Clear();
			CInputBoxThread.InstanceCount = 0;
			try
			{
				// Every form is locked before its runtime is closed. The finally block unlocks all
				// of them, whether or not an exception occurs.
				foreach (CGBForm cGBForm in this.Forms)
				{
					cGBForm.LockRuntime();
					cGBForm.CloseRuntime();
				}
				// Closes the top dialog on its own thread, then pumps messages until the stack
				// count changes, meaning that dialog's close has popped it. Only after that is the
				// next top dialog closed. The loop ends when the stack is empty.
				while (true)
				{
					iStackSize = CGBForm.OpenDialogs.Count;
					if (iStackSize == 0)
					{
						break;
					}
					form = CGBForm.OpenDialogs.Peek();
					form.Invoke(new CloseDelegate(form.Close));
					do
					{
						System.Windows.Forms.Application.DoEvents();
					}
					while (iStackSize == CGBForm.OpenDialogs.Count);
				}
				// Modeless forms are closed from the front of the list. Each close is awaited by
				// pumping messages until the count drops, and the loop ends when the list is
				// empty.
				while (true)
				{
					iStackSize = CGBForm.OpenModeless.Count;
					if (iStackSize == 0)
					{
						break;
					}
					form = CGBForm.OpenModeless[0];
					form.Invoke(new CloseDelegate(form.Close));
					do
					{
						System.Windows.Forms.Application.DoEvents();
					}
					while (iStackSize == CGBForm.OpenModeless.Count);
				}
				// Disposes each runtime form and sets it to null. GGet sees the null later and
				// calls InitRuntime to build a fresh one.
				foreach (CGBForm f in this.Forms)
				{
					if (f.RuntimeForm == null)
					{
						continue;
					}
					disposable = f.RuntimeForm;
					if (disposable != null)
					{
						disposable.Dispose();
					}
					f.RuntimeForm = null;
				}
			}
			catch (Exception exception)
			{
				// Errors are logged and not rethrown. Shutdown continues with unlocking and
				// re-enabling video.
				this.RCIF.LogError(exception);
			}
			finally
			{
				foreach (CGBForm cGBForm in this.Forms)
				{
					cGBForm.UnlockRuntime();
				}
			}
			this.RCIF.EnableVideo(true);
			return;
		}

		/// <summary>
		/// Writes one "Global String Key&lt;id&gt;$" line for each text box that has a KeyPress
		/// function set to something other than null or "(None)", using the id from
		/// MakeEventTaskID. For form 1, control 3, the id is 1048576 + 768 + the KeyPress code. The
		/// file is written only if at least one line was produced; otherwise nothing at path is
		/// touched. The return value is 0 in every case, and the created flag reports whether a
		/// file was written.
		/// </summary>
		public int CreateGlobalsFile(string path, ref bool created)
		{
			int num = 0;
			StreamWriter streamWriter = null;
			CGBTextBox cGBTextBox = null;
			StringBuilder stringBuilder = null;
			stringBuilder = new StringBuilder();
			created = false;
			foreach (CGBForm cGBForm in this.Forms)
			{
				foreach (CGBControl control in cGBForm.Controls)
				{
					if (control.ControlType != EGBObjectTypes.G_TEXTBOX)
					{
						continue;
					}
					cGBTextBox = (CGBTextBox)control;
					if (cGBTextBox.Events["KeyPress"].Function != null && cGBTextBox.Events["KeyPress"].Function != "(None)")
					{
						int taskID = this.MakeEventTaskID(cGBForm.FormNumber, control.ControlNumber, EGBEvents.GP_KEYPRESS);
						stringBuilder.Append(string.Format("Global String Key{0}$\r\n", taskID));
						created = true;
					}
				}
			}
			if (created)
			{
				// The file is opened only after the scan, so a project with no KeyPress handlers
				// leaves any existing file at path unchanged.
				streamWriter = new StreamWriter(path);
				streamWriter.Write(stringBuilder.ToString());
				streamWriter.Close();
			}
			num = 0;
			return num;
		}

		/// <summary>
		/// The new form is appended with number Count+1 and is already in the list before the copy
		/// runs. copyFormName goes through the name-or-number indexer, so "1" copies the first
		/// form.
		/// </summary>
		public CGBForm CreateForm(string formName, string copyFormName)
		{
			CGBForm result = null;
			result = new CGBForm();
			result.GUIBuilder = this;
			result.Name = formName;
			result.Text = formName;
			result.FormNumber = this.m_forms.Count + 1;
			this.m_forms.Add(result);
			if (!string.IsNullOrEmpty(copyFormName))
			{
				result.Copy(this[copyFormName]);
			}
			this.Changed = true;
			return result;
		}

		/// <summary>
		/// Removes a form by name or number and keeps StartupForm pointing at the same form. If
		/// form 3 is deleted, a startup form of 5 becomes 4, a startup form of 3 becomes 0, and a
		/// startup form of 2 is unchanged. The remaining forms are then renumbered 1..n.
		/// </summary>
		public void DeleteForm(string formName)
		{
			int i;
			CGBForm cGBForm = null;
			cGBForm = this[formName];
			if (object.ReferenceEquals(cGBForm, this.CurrentForm))
			{
				this.CurrentForm = null;
			}
			if (this.StartupForm == cGBForm.FormNumber)
			{
				this.StartupForm = 0;
			}
			else if (this.StartupForm > cGBForm.FormNumber)
			{
				this.StartupForm = this.StartupForm - 1;
			}
			// Removal by FormNumber - 1 depends on the list keeping the form at index i numbered
			// i+1.
			this.m_forms.RemoveAt(cGBForm.FormNumber - 1);
			IDisposable disposable = (object)cGBForm as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			// Renumbering after removal restores that rule. Event task ids from MakeEventTaskID
			// include the form number, so ids for later forms change.
			for (i = 0; i < this.m_forms.Count; ++i)
			{
				this.m_forms[i].FormNumber = i + 1;
			}
			this.Changed = true;
		}

		/// <summary>
		/// Returns null when the event has no parameter signature in GetFunctionParams. Otherwise
		/// it returns the runtime's names of functions that match that signature.
		/// </summary>
		public string[] GetFunctionNames(EGBEvents eventCode)
		{
			string[] result;
			SFuncParamInfo[] sFuncParamInfoArray = null;
			sFuncParamInfoArray = this.GetFunctionParams(eventCode);
			if (sFuncParamInfoArray != null)
			{
				result = this.RCIF.GetFunctionNames(sFuncParamInfoArray);
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// KeyPress handlers take two string parameters, Sender$ and Key$. Click, Closed, DblClick,
		/// Load, Resize and Tick handlers take only Sender$. Any other event code gets null.
		/// </summary>
		public SFuncParamInfo[] GetFunctionParams(EGBEvents eventCode)
		{
			SFuncParamInfo[] result = null;
			switch (eventCode)
			{
				case EGBEvents.GP_KEYPRESS:
				{
					result = new SFuncParamInfo[2];
					result[0] = new SFuncParamInfo("Sender$", EDataType.String, false, false, false);
					result[1] = new SFuncParamInfo("Key$", EDataType.String, false, true, true);
					break;
				}
				case EGBEvents.GP_CLICK:
				case EGBEvents.GP_CLOSED:
				case EGBEvents.GP_DBLCLICK:
				case EGBEvents.GP_LOAD:
				case EGBEvents.GP_RESIZE:
				case EGBEvents.GP_TICK:
				{
					result = new SFuncParamInfo[1];
					result[0] = new SFuncParamInfo("Sender$", EDataType.String, false, false, false);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Shows an open-file dialog for an image. It starts in the current image's directory, or
		/// in defaultDir when the image is "(None)", empty, or has no directory. imageFile is
		/// replaced, and true returned, only when the user confirms a file.
		/// </summary>
		public bool GetImageFile(ref string imageFile, string defaultDir)
		{
			bool result;
			OpenFileDialog openFileDialog = null;
			string directory = null;
			DialogResult dialogResult;
			string drive;
			string fileName = null;
			drive = null;
			openFileDialog = new OpenFileDialog();
			directory = "";
			// "(None)" and "" both mean no image is set, so the path is not split and directory
			// stays "".
			if (imageFile != "(None)" && imageFile != "")
			{
				Utils.SplitPath(imageFile, ref drive, ref directory, ref fileName);
			}
			if (directory == "")
			{
				directory = defaultDir;
			}
			openFileDialog.Filter = string.Format("{0}|{1}", "Image Files (*.bmp;*.ico;*.jpg;*.jpeg;*.gif;*.wmf;*.png)|*.bmp;*.ico;*.jpg;*.jpeg;*.gif;*.wmf;*.png", "All Files (*.*)|*.*");
			openFileDialog.ShowReadOnly = false;
			openFileDialog.CheckFileExists = true;
			openFileDialog.InitialDirectory = directory;
			openFileDialog.Title = CCaptions.GetCaption(1878);
			// RestoreDirectory makes the dialog put back the process's current directory after it
			// closes, so later relative paths still resolve as before.
			openFileDialog.RestoreDirectory = true;
			dialogResult = openFileDialog.ShowDialog();
			if (dialogResult != System.Windows.Forms.DialogResult.OK)
			{
				result = false;
			}
			else
			{
				imageFile = openFileDialog.FileName;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Maps the task type to a task flag value: 0 for Normal or an unlisted type, 32 for
		/// NoPause, 64 for NoEmgAbort.
		/// </summary>
		public int GetSpelEventTaskType(EGBTaskTypes eventTaskType)
		{
			int result;
			result = 0;
			switch (eventTaskType)
			{
				case EGBTaskTypes.Normal:
				{
					result = 0;
					break;
				}
				case EGBTaskTypes.NoPause:
				{
					result = 32;
					break;
				}
				case EGBTaskTypes.NoEmgAbort:
				{
					result = 64;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads one property into data as text. It returns 0 on success, 7651 if no form matches,
		/// 10800 if checkRuntime is set and the runtime form is not available, 7652 if no control
		/// matches, and 7650 for an unhandled property code. If an exception is thrown, it is
		/// logged and the code reached so far, usually 0, is returned, with data possibly
		/// unchanged.
		/// </summary>
		public int GGet(string formName, string controlName, string propName, int index, ref string data, [MarshalAs(UnmanagedType.U1)] bool checkRuntime)
		{
			int result;
			Control control = null;
			CGBForm cGBForm = null;
			CGBControl cGBControl = null;
			PropertyDescriptor property = null;
			ListBox listBox = null;
			ComboBox comboBox = null;
			EGBProps propCode;
			int propNumber;
			int num = 0;
			bool locked = false;
			cGBForm = this[formName];
			if (cGBForm == null)
			{
				result = 7651;
			}
			else
			{
				// The runtime lock is taken only when the form was not closed in this cycle. The
				// locked flag ensures the unlock below matches exactly the lock taken here.
				if (!cGBForm.FormClosedInCycle)
				{
					locked = true;
					cGBForm.LockRuntime();
				}
				try
				{
					if (checkRuntime && !cGBForm.RuntimeFormAvailable)
					{
						num = 10800;
					}
					else
					{
						// The runtime form is built lazily on the first read, so a property can be
						// read before the form has been shown.
						if (cGBForm.RuntimeForm == null)
						{
							cGBForm.InitRuntime(false);
						}
						// A numeric propName is cast straight to the enum, so codes missing from
						// the name table are still reachable. A non-numeric name goes through
						// GetPropCode.
						if (int.TryParse(propName, out propNumber))
						{
							propCode = (EGBProps)propNumber;
						}
						else
						{
							propCode = this.GetPropCode(propName);
						}
						// An empty control name or "0" targets the form itself, and cGBControl
						// stays null. Cases that read cGBControl therefore need a real control
						// name.
						if (string.IsNullOrEmpty(controlName) || controlName == "0")
						{
							control = cGBForm.RuntimeForm;
						}
						else
						{
							cGBControl = cGBForm[controlName];
							if (cGBControl == null)
							{
								num = 7652;
							}
							else
							{
								control = cGBControl.RuntimeControl;
							}
						}
						if (num == 0)
						{
							switch (propCode)
							{
								case EGBProps.GP_ACCEPTBUTTON:
								{
									// Reports the Name of the runtime button set as AcceptButton,
									// or "" when none is set.
									if (cGBForm.RuntimeForm.AcceptButton != null)
									{
										data = ((Button)cGBForm.RuntimeForm.AcceptButton).Name;
									}
									else
									{
										data = "";
									}
									break;
								}
								case EGBProps.GP_ALLOWSTATECHANGE:
								{
									data = this.GetSpelBoolStr(((Led)control).AllowStateChange);
									break;
								}
								case EGBProps.GP_BACKCOLOR:
								{
									data = control.BackColor.Name;
									break;
								}
								case EGBProps.GP_BACKCOLORMODE:
								{
									// "0" means the button uses the visual-style background and
									// "1" means a custom color. GSet applies the same mapping in
									// reverse.
									if (((Button)control).UseVisualStyleBackColor)
									{
										data = "0";
									}
									else
									{
										data = "1";
									}
									break;
								}
								case EGBProps.GP_BORDERSTYLE:
								{
									// BorderStyle is returned as the enum's integer. Control types
									// not listed here leave data unchanged.
									switch (cGBControl.ControlType)
									{
										case EGBObjectTypes.G_LABEL:
											data = ((int)((Label)control).BorderStyle).ToString();
											break;
										case EGBObjectTypes.G_TEXTBOX:
											data = ((int)((TextBox)control).BorderStyle).ToString();
											break;
										case EGBObjectTypes.G_LISTBOX:
											data = ((int)((ListBox)control).BorderStyle).ToString();
											break;
										case EGBObjectTypes.G_PICTUREBOX:
											data = ((int)((PictureBox)control).BorderStyle).ToString();
											break;
										case EGBObjectTypes.G_LED:
											data = ((int)((Led)control).BorderStyle).ToString();
											break;
									}
									break;
								}
								case EGBProps.GP_CAMERA:
								{
									data = ((VideoBox)cGBControl.RuntimeControl).Camera.ToString();
									break;
								}
								case EGBProps.GP_CANCELBUTTON:
								{
									if (cGBForm.RuntimeForm.CancelButton != null)
									{
										data = ((Button)cGBForm.RuntimeForm.CancelButton).Name;
									}
									else
									{
										data = "";
									}
									break;
								}
								case EGBProps.GP_CHECKED:
								{
									// Any control that is not a check box is read as a radio
									// button.
									if (cGBControl.ControlType == EGBObjectTypes.G_CHECKBOX)
									{
										data = this.GetSpelBoolStr(((CheckBox)control).Checked);
									}
									else
									{
										data = this.GetSpelBoolStr(((RadioButton)control).Checked);
									}
									break;
								}
								case EGBProps.GP_CONTROLBOX:
								{
									data = this.GetSpelBoolStr(cGBForm.RuntimeForm.ControlBox);
									break;
								}
								case EGBProps.GP_COUNT:
								{
									// Counts the form's design-time controls, not the runtime
									// form's child controls.
									data = cGBForm.Controls.Count.ToString();
									break;
								}
								case EGBProps.GP_DIALOGRESULT:
								{
									data = ((int)cGBForm.DialogResult).ToString();
									break;
								}
								case EGBProps.GP_DROPDOWNSTYLE:
								{
									data = ((int)((ComboBox)control).DropDownStyle).ToString();
									break;
								}
								case EGBProps.GP_ENABLED:
								{
									// A timer has no runtime Control, so Enabled is read from its
									// RuntimeTimer.
									if (cGBControl.ControlType == EGBObjectTypes.G_TIMER)
									{
										data = this.GetSpelBoolStr(((CGBTimer)cGBControl).RuntimeTimer.Enabled);
									}
									else
									{
										data = this.GetSpelBoolStr(control.Enabled);
									}
									break;
								}
								case EGBProps.GP_EVENTTASKTYPE:
								{
									// With no control named, the form's own event task type is
									// returned as an integer.
									if (cGBControl != null)
									{
										data = ((int)cGBControl.EventTaskType).ToString();
									}
									else
									{
										data = ((int)cGBForm.EventTaskType).ToString();
									}
									break;
								}
								case EGBProps.GP_FONTBOLD:
								{
									data = this.GetSpelBoolStr(control.Font.Bold);
									break;
								}
								case EGBProps.GP_FONTITALIC:
								{
									data = this.GetSpelBoolStr(control.Font.Italic);
									break;
								}
								case EGBProps.GP_FONTNAME:
								{
									data = control.Font.Name;
									break;
								}
								case EGBProps.GP_FONTSIZE:
								{
									// The size is formatted with the current culture. GSet reads
									// it back with float.Parse under the same culture, so the text
									// round-trips on the same machine.
									data = control.Font.Size.ToString();
									break;
								}
								case EGBProps.GP_FORECOLOR:
								{
									data = control.ForeColor.Name;
									break;
								}
								case EGBProps.GP_FORMBORDERSTYLE:
								{
									data = ((int)cGBForm.RuntimeForm.FormBorderStyle).ToString();
									break;
								}
								case EGBProps.GP_GRAPHICSENABLED:
								{
									data = this.GetSpelBoolStr(((CGBVideoBox)cGBControl).RuntimeGraphicsEnabled);
									break;
								}
								case EGBProps.GP_HEIGHT:
								{
									data = control.Height.ToString();
									break;
								}
								case EGBProps.GP_HELPBUTTON:
								{
									data = this.GetSpelBoolStr(cGBForm.RuntimeForm.HelpButton);
									break;
								}
								case EGBProps.GP_HELPID:
								{
									data = cGBForm.RuntimeHelpID.ToString();
									break;
								}
								case EGBProps.GP_IMAGE:
								{
									data = cGBControl.RuntimeImage;
									break;
								}
								case EGBProps.GP_IMAGEOFF:
								{
									data = ((Led)control).ImageOff;
									break;
								}
								case EGBProps.GP_IMAGEON:
								{
									data = ((Led)control).ImageOn;
									break;
								}
								case EGBProps.GP_IMAGEALIGN:
								{
									// ImageAlign is looked up by name because it lives on several
									// unrelated control classes. The nine alignments are numbered
									// 1..9 row by row, so MiddleRight becomes "6".
									property = TypeDescriptor.GetProperties(control)["ImageAlign"];
									switch ((ContentAlignment)property.GetValue(control))
									{
										case ContentAlignment.TopLeft:
											data = "1";
											break;
										case ContentAlignment.TopCenter:
											data = "2";
											break;
										case ContentAlignment.TopRight:
											data = "3";
											break;
										case ContentAlignment.MiddleLeft:
											data = "4";
											break;
										case ContentAlignment.MiddleCenter:
											data = "5";
											break;
										case ContentAlignment.MiddleRight:
											data = "6";
											break;
										case ContentAlignment.BottomLeft:
											data = "7";
											break;
										case ContentAlignment.BottomCenter:
											data = "8";
											break;
										case ContentAlignment.BottomRight:
											data = "9";
											break;
									}
									break;
								}
								case EGBProps.GP_INTERVAL:
								{
									data = ((CGBTimer)cGBControl).RuntimeTimer.Interval.ToString();
									break;
								}
								case EGBProps.GP_IOBIT:
								{
									data = ((Led)cGBControl.RuntimeControl).IOBit.ToString();
									break;
								}
								case EGBProps.GP_IOTYPE:
								{
									data = ((Led)cGBControl.RuntimeControl).IOType.ToString();
									break;
								}
								case EGBProps.GP_LEFT:
								{
									data = control.Left.ToString();
									break;
								}
								case EGBProps.GP_LIST:
								{
									// List reads the item at a zero-based index. An index outside
									// 0..Count-1 returns "" instead of an error.
									if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										listBox = (ListBox)control;
										if (index >= 0 && index < listBox.Items.Count)
										{
											data = (string)listBox.Items[index];
										}
										else
										{
											data = "";
										}
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_COMBOBOX)
									{
										comboBox = (ComboBox)control;
										if (index >= 0 && index < comboBox.Items.Count)
										{
											data = (string)comboBox.Items[index];
										}
										else
										{
											data = "";
										}
									}
									break;
								}
								// For controls that are neither list boxes nor combo boxes, data
								// is left as passed in.
								case EGBProps.GP_LISTCOUNT:
								{
									if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										data = ((ListBox)control).Items.Count.ToString();
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_COMBOBOX)
									{
										data = ((ComboBox)control).Items.Count.ToString();
									}
									break;
								}
								case EGBProps.GP_MAXIMIZEBOX:
								{
									data = this.GetSpelBoolStr(cGBForm.RuntimeForm.MaximizeBox);
									break;
								}
								case EGBProps.GP_MINIMIZEBOX:
								{
									data = this.GetSpelBoolStr(cGBForm.RuntimeForm.MinimizeBox);
									break;
								}
								case EGBProps.GP_MULTILINE:
								{
									data = this.GetSpelBoolStr(((TextBox)control).Multiline);
									break;
								}
								// With no control named, the form's own name is returned.
								case EGBProps.GP_NAME:
								{
									if (cGBControl != null)
									{
										data = cGBControl.Name;
									}
									else
									{
										data = cGBForm.Name;
									}
									break;
								}
								case EGBProps.GP_PASSWORDCHAR:
								{
									// An unset password character is '\0', so the result is a
									// one-character string holding that character, not "".
									data = ((TextBox)control).PasswordChar.ToString();
									break;
								}
								case EGBProps.GP_READONLY:
								{
									data = this.GetSpelBoolStr(((TextBox)control).ReadOnly);
									break;
								}
								case EGBProps.GP_SCROLLBARS:
								{
									data = ((int)((TextBox)control).ScrollBars).ToString();
									break;
								}
								case EGBProps.GP_SELECTEDINDEX:
								{
									if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										data = ((ListBox)control).SelectedIndex.ToString();
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_COMBOBOX)
									{
										data = ((ComboBox)control).SelectedIndex.ToString();
									}
									break;
								}
								case EGBProps.GP_SIZEMODE:
								{
									if (cGBControl.ControlType == EGBObjectTypes.G_PICTUREBOX)
									{
										data = ((int)((PictureBox)control).SizeMode).ToString();
									}
									break;
								}
								case EGBProps.GP_SORTED:
								{
									if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										data = this.GetSpelBoolStr(((ListBox)control).Sorted);
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_COMBOBOX)
									{
										data = this.GetSpelBoolStr(((ComboBox)control).Sorted);
									}
									break;
								}
								case EGBProps.GP_STARTPOSITION:
								{
									data = ((int)cGBForm.RuntimeForm.StartPosition).ToString();
									break;
								}
								case EGBProps.GP_TABINDEX:
								{
									data = control.TabIndex.ToString();
									break;
								}
								case EGBProps.GP_TEXT:
								{
									// A null Text is returned as "", so callers always receive a
									// string.
									if (string.IsNullOrEmpty(control.Text))
									{
										data = "";
									}
									else
									{
										data = control.Text;
									}
									break;
								}
								case EGBProps.GP_TEXTALIGN:
								{
									// Text boxes use horizontal alignment numbered 1..3 (Left,
									// Center, Right). Other controls use the same 1..9 grid as
									// ImageAlign. A control without a TextAlign property leaves
									// data unchanged.
									property = TypeDescriptor.GetProperties(control)["TextAlign"];
									if (property != null)
									{
										if (cGBControl.ControlType == EGBObjectTypes.G_TEXTBOX)
										{
											switch ((HorizontalAlignment)property.GetValue(control))
											{
												case HorizontalAlignment.Left:
													data = "1";
													break;
												case HorizontalAlignment.Center:
													data = "2";
													break;
												case HorizontalAlignment.Right:
													data = "3";
													break;
											}
										}
										else
										{
											switch ((ContentAlignment)property.GetValue(control))
											{
												case ContentAlignment.TopLeft:
													data = "1";
													break;
												case ContentAlignment.TopCenter:
													data = "2";
													break;
												case ContentAlignment.TopRight:
													data = "3";
													break;
												case ContentAlignment.MiddleLeft:
													data = "4";
													break;
												case ContentAlignment.MiddleCenter:
													data = "5";
													break;
												case ContentAlignment.MiddleRight:
													data = "6";
													break;
												case ContentAlignment.BottomLeft:
													data = "7";
													break;
												case ContentAlignment.BottomCenter:
													data = "8";
													break;
												case ContentAlignment.BottomRight:
													data = "9";
													break;
											}
										}
									}
									break;
								}
								case EGBProps.GP_TOOLTIPTEXT:
								{
									// LED and video boxes keep their own ToolTipText. Every other
									// control's tooltip is read from the owning form's shared
									// ToolTip component.
									if (cGBControl.ControlType == EGBObjectTypes.G_LED)
									{
										data = ((Led)cGBControl.RuntimeControl).ToolTipText;
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_VIDEOBOX)
									{
										data = ((VideoBox)cGBControl.RuntimeControl).ToolTipText;
									}
									else
									{
										data = cGBControl.GBForm.ToolTip.GetToolTip(control);
									}
									break;
								}
								case EGBProps.GP_TOP:
								{
									data = control.Top.ToString();
									break;
								}
								case EGBProps.GP_TYPE:
								{
									data = cGBControl.GetControlTypeName();
									break;
								}
								case EGBProps.GP_UPDATE:
								{
									// Update is returned as "1" or "0" from the text box's Update
									// flag.
									data = this.GetSpelBoolStr(((CGBTextBox)cGBControl).Update);
									break;
								}
								case EGBProps.GP_VARIABLE:
								{
									data = ((CGBTextBox)cGBControl).RuntimeVariable;
									break;
								}
								case EGBProps.GP_VIDEOENABLED:
								{
									data = this.GetSpelBoolStr(((CGBVideoBox)cGBControl).RuntimeVideoEnabled);
									break;
								}
								case EGBProps.GP_VISIBLE:
								{
									data = this.GetSpelBoolStr(control.Visible);
									break;
								}
								case EGBProps.GP_WIDTH:
								{
									data = control.Width.ToString();
									break;
								}
								case EGBProps.GP_WINDOWSTATE:
								{
									data = ((int)cGBForm.RuntimeForm.WindowState).ToString();
									break;
								}
								case EGBProps.GP_WORDWRAP:
								{
									data = this.GetSpelBoolStr(((TextBox)control).WordWrap);
									break;
								}
								// Any code without a case here, including the default code
								// GetPropCode returns for an unknown name, yields 7650.
								default:
								{
									num = 7650;
									break;
								}
							}
						}
					}
				}
				catch (Exception exception)
				{
					// Exceptions, such as a cast that fails because the property does not fit the
					// control type, are logged rather than passed to the caller.
					this.RCIF.LogError(exception);
				}
				if (locked)
				{
					cGBForm.UnlockRuntime();
				}
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Writes one property from text. It uses the same form, control and property lookup and
		/// return codes as GGet, plus 7656 when a value is rejected, 7655 for a list index out of
		/// range, 7714 when an image file does not exist, and the runtime's own code for Camera.
		/// When a setter runs on a thread that does not own the control, it is passed to the
		/// runtime form's thread through SetPropViaInvoke.
		/// </summary>
		public int GSet(string formName, string controlName, string propName, int index, string data, [MarshalAs(UnmanagedType.U1)] bool checkRuntime)
		{
			int result;
			Control control = null;
			CGBForm cGBForm = null;
			CGBControl cGBControl = null;
			int num = 0;
			FontStyle fontStyle = FontStyle.Regular;
			PropertyDescriptor property = null;
			ListBox listBox = null;
			ComboBox comboBox = null;
			Font font = null;
			bool flag;
			bool flag2;
			Image image = null;
			FileStream stream = null;
			Bitmap bitmap = null;
			Color color = default(Color);
			EGBProps propCode;
			int propNumber;
			int intValue;
			int alignIndex;
			bool locked = false;
			cGBForm = this[formName];
			if (cGBForm == null)
			{
				result = 7651;
			}
			else
			{
				if (!cGBForm.FormClosedInCycle)
				{
					locked = true;
					cGBForm.LockRuntime();
				}
				try
				{
					if (checkRuntime && !cGBForm.RuntimeFormAvailable)
					{
						num = 10800;
					}
					else
					{
						// Unlike GGet, InitRuntime(false) is called on every write, not only when
						// the runtime form is null.
						cGBForm.InitRuntime(false);
						if (string.IsNullOrEmpty(controlName) || controlName == "0")
						{
							control = cGBForm.RuntimeForm;
						}
						else
						{
							cGBControl = cGBForm[controlName];
							if (cGBControl == null)
							{
								num = 7652;
							}
							else
							{
								control = cGBControl.RuntimeControl;
							}
						}
						// The property code is resolved only after the form and control checks, so
						// a missing control returns 7652 even when the property name is also
						// unknown.
						if (num == 0)
						{
							if (int.TryParse(propName, out propNumber))
							{
								propCode = (EGBProps)propNumber;
							}
							else
							{
								propCode = this.GetPropCode(propName);
							}
							switch (propCode)
							{
								case EGBProps.GP_ADDITEM:
								{
									// AddItem goes through the static helpers, which handle thread
									// marshalling themselves. Other control types are silently
									// ignored.
									if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										CGUIBuilder.AddItemListBox((ListBox)control, data);
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_COMBOBOX)
									{
										CGUIBuilder.AddItemComboBox((ComboBox)control, data);
									}
									break;
								}
								case EGBProps.GP_ALLOWSTATECHANGE:
								{
									((Led)cGBControl.RuntimeControl).AllowStateChange = this.ParseInteger(data) != 0;
									break;
								}
								case EGBProps.GP_ACCEPTBUTTON:
								{
									// data names the button control, not a value. cGBControl is
									// replaced by that button, and any name that does not resolve
									// to a button gives 7656.
									cGBControl = cGBForm[data];
									if (cGBControl != null && cGBControl.ControlType == EGBObjectTypes.G_BUTTON)
									{
										cGBForm.RuntimeForm.AcceptButton = (Button)cGBControl.RuntimeControl;
									}
									else
									{
										num = 7656;
									}
									break;
								}
								case EGBProps.GP_APPENDTEXT:
								{
									CGUIBuilder.AppendTextBox((TextBox)control, data);
									break;
								}
								case EGBProps.GP_BACKCOLOR:
								{
									// Text that parses as hex is used as a raw ARGB value, and any
									// other text is treated as a color name. "FF0000FF" is opaque
									// blue. "FF0000" is 0x00FF0000, which has alpha 0, so it is
									// fully transparent red. Decimal-looking text is also read as
									// hex, so "255" becomes 0x255.
									if (int.TryParse(data, NumberStyles.HexNumber, null, out intValue))
									{
										color = Color.FromArgb(intValue);
									}
									else
									{
										color = Color.FromName(data);
									}
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "BackColor", color);
									}
									else
									{
										control.BackColor = color;
									}
									break;
								}
								case EGBProps.GP_BACKCOLORMODE:
								{
									if (control.InvokeRequired)
									{
										// Mode 0 means the button uses the visual-style
										// background, the reverse of a custom color; GGet reports
										// the same mapping.
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "UseVisualStyleBackColor", this.ParseInteger(data) == 0);
									}
									else
									{
										((Button)control).UseVisualStyleBackColor = this.ParseInteger(data) == 0;
									}
									break;
								}
								case EGBProps.GP_BORDERSTYLE:
								{
									if (control.InvokeRequired)
									{
										// Off the UI thread, BorderStyle is set by name on any
										// control type. On the UI thread, only labels, list boxes
										// and picture boxes are updated.
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "BorderStyle", (BorderStyle)this.ParseInteger(data));
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_LABEL)
									{
										((Label)control).BorderStyle = (BorderStyle)this.ParseInteger(data);
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										((ListBox)control).BorderStyle = (BorderStyle)this.ParseInteger(data);
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_PICTUREBOX)
									{
										((PictureBox)control).BorderStyle = (BorderStyle)this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_CAMERA:
								{
									((VideoBox)control).Camera = this.ParseInteger(data);
									// The video box's camera number is stored and the runtime's
									// current camera is changed too. The runtime's return value
									// becomes this method's result.
									num = this.RCIF.SetCurrentCamera(this.ParseInteger(data));
									break;
								}
								case EGBProps.GP_CANCELBUTTON:
								{
									cGBControl = cGBForm[data];
									if (cGBControl != null && cGBControl.ControlType == EGBObjectTypes.G_BUTTON)
									{
										cGBForm.RuntimeForm.CancelButton = (Button)cGBControl.RuntimeControl;
									}
									else
									{
										num = 7656;
									}
									break;
								}
								case EGBProps.GP_CHECKED:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Checked", this.ParseInteger(data) != 0);
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_CHECKBOX)
									{
										((CheckBox)control).Checked = this.ParseInteger(data) != 0;
									}
									else
									{
										((RadioButton)control).Checked = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_CONTROLBOX:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "ControlBox", this.ParseInteger(data) != 0);
									}
									else
									{
										cGBForm.RuntimeForm.ControlBox = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_DIALOGRESULT:
								{
									// The number is cast to the dialog result enum without a range
									// check.
									cGBForm.DialogResult = (EGBDialogResults)this.ParseInteger(data);
									break;
								}
								case EGBProps.GP_DROPDOWNSTYLE:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "DropDownStyle", (ComboBoxStyle)this.ParseInteger(data));
									}
									else
									{
										((ComboBox)control).DropDownStyle = (ComboBoxStyle)this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_ENABLED:
								{
									if (cGBControl.ControlType == EGBObjectTypes.G_TIMER)
									{
										// Timer Enabled always goes through SetPropViaInvoke on
										// the runtime form, so the change runs on that form's UI
										// thread whatever thread calls GSet.
										this.SetPropViaInvoke(cGBForm.RuntimeForm, ((CGBTimer)cGBControl).RuntimeTimer, "Enabled", this.ParseInteger(data) != 0);
									}
									else if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Enabled", this.ParseInteger(data) != 0);
									}
									else
									{
										control.Enabled = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_FONTBOLD:
								{
									// Bold is true for any text other than exactly "0", without
									// numeric parsing, so "0.0" turns bold on. The current italic
									// state is kept. If neither bold nor italic is set, the style
									// stays Regular.
									flag = data != "0";
									flag2 = control.Font.Italic;
									if (flag && !flag2)
									{
										fontStyle = FontStyle.Bold;
									}
									else if (flag2 && !flag)
									{
										fontStyle = FontStyle.Italic;
									}
									else if (flag && flag2)
									{
										fontStyle = FontStyle.Italic | FontStyle.Bold;
									}
									// A new Font is built because Font objects are immutable. Name
									// and size are copied from the control's current font.
									font = new Font(control.Font.Name, control.Font.Size, fontStyle);
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Font", font);
									}
									else
									{
										control.Font = font;
									}
									break;
								}
								case EGBProps.GP_FONTITALIC:
								{
									flag = control.Font.Bold;
									// The mirror of FontBold: italic comes from data (anything but
									// "0"), and bold is kept from the current font.
									flag2 = data != "0";
									if (flag && !flag2)
									{
										fontStyle = FontStyle.Bold;
									}
									else if (flag2 && !flag)
									{
										fontStyle = FontStyle.Italic;
									}
									else if (flag && flag2)
									{
										fontStyle = FontStyle.Italic | FontStyle.Bold;
									}
									font = new Font(control.Font.Name, control.Font.Size, fontStyle);
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Font", font);
									}
									else
									{
										control.Font = font;
									}
									break;
								}
								case EGBProps.GP_FONTNAME:
								{
									// A font-name change keeps the current size and combined
									// bold/italic style.
									flag = control.Font.Bold;
									flag2 = control.Font.Italic;
									if (flag && !flag2)
									{
										fontStyle = FontStyle.Bold;
									}
									else if (flag2 && !flag)
									{
										fontStyle = FontStyle.Italic;
									}
									else if (flag && flag2)
									{
										fontStyle = FontStyle.Italic | FontStyle.Bold;
									}
									font = new Font(data, control.Font.Size, fontStyle);
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Font", font);
									}
									else
									{
										control.Font = font;
									}
									break;
								}
								case EGBProps.GP_FONTSIZE:
								{
									flag = control.Font.Bold;
									flag2 = control.Font.Italic;
									if (flag && !flag2)
									{
										fontStyle = FontStyle.Bold;
									}
									else if (flag2 && !flag)
									{
										fontStyle = FontStyle.Italic;
									}
									else if (flag && flag2)
									{
										fontStyle = FontStyle.Italic | FontStyle.Bold;
									}
									// float.Parse uses the current culture and throws on text it
									// cannot read. The exception is logged, and GSet returns 0
									// without changing the font.
									font = new Font(control.Font.Name, float.Parse(data), fontStyle);
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Font", font);
									}
									else
									{
										control.Font = font;
									}
									break;
								}
								case EGBProps.GP_FORECOLOR:
								{
									if (int.TryParse(data, NumberStyles.HexNumber, null, out intValue))
									{
										color = Color.FromArgb(intValue);
									}
									else
									{
										color = Color.FromName(data);
									}
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "ForeColor", color);
									}
									else
									{
										control.ForeColor = color;
									}
									break;
								}
								case EGBProps.GP_FORMBORDERSTYLE:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "FormBorderStyle", (FormBorderStyle)this.ParseInteger(data));
									}
									else
									{
										cGBForm.RuntimeForm.FormBorderStyle = (FormBorderStyle)this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_GRAPHICSENABLED:
								{
									((CGBVideoBox)cGBControl).RuntimeGraphicsEnabled = this.ParseInteger(data) != 0;
									break;
								}
								case EGBProps.GP_HEIGHT:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Height", this.ParseInteger(data));
									}
									else
									{
										control.Height = this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_HELPBUTTON:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "HelpButton", this.ParseInteger(data) != 0);
									}
									else
									{
										cGBForm.RuntimeForm.HelpButton = this.ParseInteger(data) != 0;
									}
									// Help is enabled when the help button is shown or a positive
									// HelpID is set. With the button off and HelpID 12, help stays
									// enabled; with the button off and HelpID 0, it is disabled.
									if (cGBForm.RuntimeForm.HelpButton)
									{
										flag = true;
									}
									else
									{
										flag = cGBForm.RuntimeHelpID > 0;
									}
									cGBForm.EnableRuntimeHelp(flag);
									break;
								}
								case EGBProps.GP_HELPID:
								{
									// Setting HelpID re-evaluates help with the same rule used for
									// HelpButton.
									cGBForm.RuntimeHelpID = this.ParseInteger(data);
									if (cGBForm.RuntimeForm.HelpButton)
									{
										flag = true;
									}
									else
									{
										flag = cGBForm.RuntimeHelpID > 0;
									}
									cGBForm.EnableRuntimeHelp(flag);
									break;
								}
								case EGBProps.GP_IMAGE:
								{
									// An empty value clears the image, because bitmap stays null.
									// A path that does not exist gives 7714. Otherwise the file is
									// decoded and copied into a new Bitmap, which does not depend
									// on the stream, so the stream can be closed right away.
									if (string.IsNullOrEmpty(data))
									{
										image = null;
									}
									else if (!File.Exists(data))
									{
										num = 7714;
									}
									else
									{
										stream = new FileStream(data, FileMode.Open, FileAccess.Read);
										image = Image.FromStream(stream);
										bitmap = new Bitmap(image);
										stream.Close();
									}
									if (num == 0)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Image", bitmap);
										// The path text is kept in RuntimeImage so GGet can return
										// the file name rather than the image.
										cGBControl.RuntimeImage = data;
									}
									break;
								}
								case EGBProps.GP_IMAGEALIGN:
								{
									property = TypeDescriptor.GetProperties(control)["ImageAlign"];
									if (property != null)
									{
										ContentAlignment value = ContentAlignment.TopLeft;
										// Alignment text 1..9 maps to index 0..8 in the same
										// row-by-row order GGet uses, so "5" gives MiddleCenter.
										// Anything outside 1..9 gives 7656, and the alignment is
										// left unchanged.
										alignIndex = this.ParseInteger(data) - 1;
										switch (alignIndex)
										{
											case 0:
											{
												value = ContentAlignment.TopLeft;
												break;
											}
											case 1:
											{
												value = ContentAlignment.TopCenter;
												break;
											}
											case 2:
											{
												value = ContentAlignment.TopRight;
												break;
											}
											case 3:
											{
												value = ContentAlignment.MiddleLeft;
												break;
											}
											case 4:
											{
												value = ContentAlignment.MiddleCenter;
												break;
											}
											case 5:
											{
												value = ContentAlignment.MiddleRight;
												break;
											}
											case 6:
											{
												value = ContentAlignment.BottomLeft;
												break;
											}
											case 7:
											{
												value = ContentAlignment.BottomCenter;
												break;
											}
											case 8:
											{
												value = ContentAlignment.BottomRight;
												break;
											}
											default:
											{
												num = 7656;
												break;
											}
										}
										if (num == 0)
										{
											// This descriptor write runs on the calling thread,
											// not through SetPropViaInvoke.
											property.SetValue(control, value);
										}
									}
									break;
								}
								case EGBProps.GP_IMAGEOFF:
								{
									((Led)control).ImageOff = data;
									break;
								}
								case EGBProps.GP_IMAGEON:
								{
									((Led)control).ImageOn = data;
									break;
								}
								case EGBProps.GP_INTERVAL:
								{
									// Interval must be a whole number of at least 1; "0", "-5" and
									// "1.5" all give 7656.
									if (!int.TryParse(data, out intValue) || intValue < 1)
									{
										num = 7656;
									}
									else
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, ((CGBTimer)cGBControl).RuntimeTimer, "Interval", intValue);
									}
									break;
								}
								case EGBProps.GP_IOBIT:
								{
									((Led)cGBControl.RuntimeControl).IOBit = this.ParseInteger(data);
									break;
								}
								case EGBProps.GP_IOTYPE:
								{
									((Led)cGBControl.RuntimeControl).IOType = this.ParseInteger(data);
									break;
								}
								case EGBProps.GP_LEFT:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Left", this.ParseInteger(data));
									}
									else
									{
										control.Left = this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_LIST:
								{
									// Writing an empty value removes the item and shifts later
									// items down; writing text replaces the item. For items a, b,
									// c, setting index 1 to "" leaves a, c. An index outside
									// 0..Count-1 gives 7655.
									if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										listBox = (ListBox)control;
										if (index >= 0 && index < listBox.Items.Count)
										{
											if (string.IsNullOrEmpty(data))
											{
												listBox.Items.RemoveAt(index);
											}
											else
											{
												listBox.Items[index] = data;
											}
										}
										else
										{
											num = 7655;
										}
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_COMBOBOX)
									{
										comboBox = (ComboBox)control;
										if (index >= 0 && index < comboBox.Items.Count)
										{
											if (string.IsNullOrEmpty(data))
											{
												comboBox.Items.RemoveAt(index);
											}
											else
											{
												comboBox.Items[index] = data;
											}
										}
										else
										{
											num = 7655;
										}
									}
									break;
								}
								case EGBProps.GP_MAXIMIZEBOX:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "MaximizeBox", this.ParseInteger(data) != 0);
									}
									else
									{
										cGBForm.RuntimeForm.MaximizeBox = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_MINIMIZEBOX:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "MinimizeBox", this.ParseInteger(data) != 0);
									}
									else
									{
										cGBForm.RuntimeForm.MinimizeBox = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_MULTILINE:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Multiline", this.ParseInteger(data) != 0);
									}
									else
									{
										((TextBox)control).Multiline = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_PASSWORDCHAR:
								{
									((TextBox)control).PasswordChar = string.IsNullOrEmpty(data) ? '\0' : data[0];
									break;
								}
								case EGBProps.GP_READONLY:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "ReadOnly", this.ParseInteger(data) != 0);
									}
									else
									{
										((TextBox)control).ReadOnly = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_SCROLLBARS:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "ScrollBars", (ScrollBars)this.ParseInteger(data));
									}
									else
									{
										((TextBox)control).ScrollBars = (ScrollBars)this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_SELECTEDINDEX:
								{
									if (control.InvokeRequired)
									{
										// Off the UI thread, SelectedIndex is set by name whatever
										// the control type. On the UI thread, only list boxes and
										// combo boxes are updated.
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "SelectedIndex", this.ParseInteger(data));
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										((ListBox)control).SelectedIndex = this.ParseInteger(data);
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_COMBOBOX)
									{
										((ComboBox)control).SelectedIndex = this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_SIZEMODE:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "SizeMode", (PictureBoxSizeMode)this.ParseInteger(data));
									}
									else
									{
										((PictureBox)control).SizeMode = (PictureBoxSizeMode)this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_SORTED:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Sorted", this.ParseInteger(data) != 0);
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_LISTBOX)
									{
										((ListBox)control).Sorted = this.ParseInteger(data) != 0;
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_COMBOBOX)
									{
										((ComboBox)control).Sorted = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_STARTPOSITION:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "StartPosition", (FormStartPosition)this.ParseInteger(data));
									}
									else
									{
										cGBForm.RuntimeForm.StartPosition = (FormStartPosition)this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_TABINDEX:
								{
									// TabIndex takes only a non-negative whole number; anything
									// else gives 7656. It is set directly, without marshalling.
									if (int.TryParse(data, out intValue) && intValue >= 0)
									{
										control.TabIndex = intValue;
									}
									else
									{
										num = 7656;
									}
									break;
								}
								case EGBProps.GP_TEXT:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Text", data);
									}
									else
									{
										control.Text = data;
									}
									break;
								}
								case EGBProps.GP_TEXTALIGN:
								{
									// Text boxes take 1..3 as written. Other controls take 1..9,
									// reduced by one to 0..8, matching the values GGet returns.
									// Values outside those ranges give 7656.
									if (cGBControl.ControlType == EGBObjectTypes.G_TEXTBOX)
									{
										HorizontalAlignment value2 = HorizontalAlignment.Left;
										alignIndex = this.ParseInteger(data);
										switch (alignIndex)
										{
											case 1:
											{
												value2 = HorizontalAlignment.Left;
												break;
											}
											case 2:
											{
												value2 = HorizontalAlignment.Center;
												break;
											}
											case 3:
											{
												value2 = HorizontalAlignment.Right;
												break;
											}
											default:
											{
												num = 7656;
												break;
											}
										}
										if (num == 0)
										{
											this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "TextAlign", value2);
										}
									}
									else
									{
										property = TypeDescriptor.GetProperties(control)["TextAlign"];
										if (property != null)
										{
											ContentAlignment value3 = ContentAlignment.TopLeft;
											alignIndex = this.ParseInteger(data) - 1;
											switch (alignIndex)
											{
												case 0:
												{
													value3 = ContentAlignment.TopLeft;
													break;
												}
												case 1:
												{
													value3 = ContentAlignment.TopCenter;
													break;
												}
												case 2:
												{
													value3 = ContentAlignment.TopRight;
													break;
												}
												case 3:
												{
													value3 = ContentAlignment.MiddleLeft;
													break;
												}
												case 4:
												{
													value3 = ContentAlignment.MiddleCenter;
													break;
												}
												case 5:
												{
													value3 = ContentAlignment.MiddleRight;
													break;
												}
												case 6:
												{
													value3 = ContentAlignment.BottomLeft;
													break;
												}
												case 7:
												{
													value3 = ContentAlignment.BottomCenter;
													break;
												}
												case 8:
												{
													value3 = ContentAlignment.BottomRight;
													break;
												}
												default:
												{
													num = 7656;
													break;
												}
											}
											if (num == 0)
											{
												this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "TextAlign", value3);
											}
										}
									}
									break;
								}
								case EGBProps.GP_TOOLTIPTEXT:
								{
									if (cGBControl.ControlType == EGBObjectTypes.G_LED)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, (Led)control, "ToolTipText", data);
									}
									else if (cGBControl.ControlType == EGBObjectTypes.G_VIDEOBOX)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, (VideoBox)control, "ToolTipText", data);
									}
									else
									{
										// Controls other than LEDs and video boxes get their
										// tooltip through the owning form's SetToolTip.
										cGBControl.GBForm.SetToolTip(control, data);
									}
									break;
								}
								case EGBProps.GP_TOP:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Top", this.ParseInteger(data));
									}
									else
									{
										control.Top = this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_UPDATE:
								{
									// When Update changes from off to on, the text box's current
									// text is first written to its bound variable, and only then
									// is the flag set. Switching on a box that is already on, or
									// switching it off, writes nothing.
									flag = this.ParseInteger(data) != 0;
									if (!((CGBTextBox)cGBControl).Update && flag)
									{
										this.RCIF.SetVarValue(((CGBTextBox)cGBControl).Variable, control.Text);
									}
									((CGBTextBox)cGBControl).Update = flag;
									break;
								}
								case EGBProps.GP_VARIABLE:
								{
									((CGBTextBox)cGBControl).RuntimeVariable = data;
									break;
								}
								case EGBProps.GP_VIDEOENABLED:
								{
									((CGBVideoBox)cGBControl).RuntimeVideoEnabled = this.ParseInteger(data) != 0;
									break;
								}
								case EGBProps.GP_VISIBLE:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Visible", this.ParseInteger(data) != 0);
									}
									else
									{
										control.Visible = this.ParseInteger(data) != 0;
									}
									break;
								}
								case EGBProps.GP_WIDTH:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "Width", this.ParseInteger(data));
									}
									else
									{
										control.Width = this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_WINDOWSTATE:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "WindowState", (FormWindowState)this.ParseInteger(data));
									}
									else
									{
										cGBForm.RuntimeForm.WindowState = (FormWindowState)this.ParseInteger(data);
									}
									break;
								}
								case EGBProps.GP_WORDWRAP:
								{
									if (control.InvokeRequired)
									{
										this.SetPropViaInvoke(cGBForm.RuntimeForm, control, "WordWrap", this.ParseInteger(data) != 0);
									}
									else
									{
										((TextBox)control).WordWrap = this.ParseInteger(data) != 0;
									}
									break;
								}
								default:
								{
									// Unknown or unhandled property codes give 7650, as in GGet.
									num = 7650;
									break;
								}
							}
						}
					}
				}
				catch (Exception exception)
				{
					this.RCIF.LogError(exception);
				}
				if (locked)
				{
					cGBForm.UnlockRuntime();
				}
				result = num;
			}
			return result;
		}

		/// <summary>
		/// The calling task number is stored on the form before it is shown. The return value is
		/// the form's own Show result, or 7651 if no form matches.
		/// </summary>
		public int GShow(int task, string formName)
		{
			CGBForm control = null;
			int num = 0;
			control = this[formName];
			if (control != null)
			{
				control.Task = task;
				num = control.Show();
			}
			else
			{
				num = 7651;
			}
			return num;
		}

		/// <summary>
		/// Same as GShow, but uses the form's ShowDialog.
		/// </summary>
		public int GShowDialog(int task, string formName)
		{
			CGBForm control = null;
			int num = 0;
			control = this[formName];
			if (control != null)
			{
				control.Task = task;
				num = control.ShowDialog();
			}
			else
			{
				num = 7651;
			}
			return num;
		}

		/// <summary>
		/// True as soon as any text box has a runtime variable other than empty or "(None)", or a
		/// KeyPress function other than "(None)". Because only "(None)" is excluded here, a null
		/// KeyPress function also makes this true, unlike in CreateGlobalsFile.
		/// </summary>
		public bool HasVars()
		{
			CGBTextBox textBox = null;
			foreach (CGBForm f in this.Forms)
			{
				foreach (CGBControl c in f.Controls)
				{
					if (c.ControlType == EGBObjectTypes.G_TEXTBOX)
					{
						textBox = (CGBTextBox)c;
						if (!string.IsNullOrEmpty(textBox.RuntimeVariable) && textBox.RuntimeVariable != "(None)")
						{
							return true;
						}
						if (textBox.Events["KeyPress"].Function != "(None)")
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The top open dialog, if there is one, becomes the owner, and the input box runs on its
		/// own thread. The method returns 0 at once, without waiting for the user's answer.
		/// </summary>
		public int InputBox(string title, string prompt, string defaultText, int task)
		{
			int result;
			Form form = null;
			CInputBoxThread cInputBoxThread = null;
			form = CGBForm.OpenDialogs.Count <= 0 ? null : CGBForm.OpenDialogs.Peek();
			cInputBoxThread = new CInputBoxThread(task, form, title, prompt, defaultText, this);
			cInputBoxThread.Start();
			result = 0;
			return result;
		}

		/// <summary>
		/// Discards all current forms, then rebuilds them from the project's .gui file. Each form
		/// section uses keys prefixed "Form&lt;i&gt;/", such as "Form2/Name", and a missing name
		/// defaults to "noname". If the file is missing or cannot be opened, the project ends up
		/// with no forms. True is returned in every case.
		/// </summary>
		public bool Load()
		{
			int i;
			CWBCommon cWBCommon = null;
			CGBForm cGBForm;
			string text;
			IDisposable disposable;
			FileInfo fileInfo = null;
			string text2 = null;
			bool flag;
			int num;
			string text3 = null;
			cGBForm = null;
			cWBCommon = new CWBCommon();
			// Changed writes are ignored from here until loading ends, so the form loads do not
			// raise DataChanged.
			this.m_loading = true;
			text = this.ProjectDir + this.ProjectName + ".gui";
			for (i = 0; i < this.m_forms.Count; ++i)
			{
				this.m_forms[i].Delete();
				disposable = (object)this.m_forms[i] as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			this.m_forms.Clear();
			this.StartupForm = 0;
			this.m_helpFile = "";
			fileInfo = new FileInfo(text);
			if (fileInfo.Exists && cWBCommon.EnvOpenFile(text))
			{
				num = cWBCommon.EnvGetValue("FormCount", 0);
				CGBForm.StartupForm = cWBCommon.EnvGetValue("StartupForm", 0);
				cWBCommon.EnvGetValue("HelpFile", "", ref this.m_helpFile);
				// Forms are numbered 1..FormCount in file order, which sets up the rule that index
				// i holds form number i+1.
				for (i = 1; i <= num; ++i)
				{
					text2 = "Form" + i + '/';
					cWBCommon.EnvGetValue(text2 + "Name", "noname", ref text3);
					cGBForm = new CGBForm();
					cGBForm.GUIBuilder = this;
					cGBForm.Name = text3;
					cGBForm.FormNumber = i;
					cGBForm.Load(cWBCommon);
					this.m_forms.Add(cGBForm);
				}
				cWBCommon.EnvCloseFile();
			}
			this.m_loading = false;
			// The dirty flag is cleared directly, so no DataChanged event is raised for the reset.
			this.m_changed = false;
			flag = true;
			return flag;
		}

		/// <summary>
		/// Packs three values into one task id: the event code in bits 0-7, the control number in
		/// bits 8-19, and the form number from bit 20 up. Form 2, control 5, event 3 gives 2097152
		/// + 1280 + 3 = 2098435. The fields stay separate only while the event code is below 256
		/// and the control number below 4096.
		/// </summary>
		public int MakeEventTaskID(int formNumber, int controlNumber, EGBEvents guiEvent)
		{
			int result;
			result = (formNumber << 20) + (controlNumber << 8) + (int) guiEvent;
			return result;
		}

		/// <summary>
		/// Splits the flags argument. Bits 16-64 choose the icon, bits 256 and 512 choose the
		/// default button, and what remains is cast to MessageBoxButtons. Flags 36 gives icon bits
		/// 32 (Question) and leaves 4, which is MessageBoxButtons.YesNo. The box runs on its own
		/// thread, owned by the top open dialog if there is one, and the method returns 0 at once.
		/// </summary>
		public int MsgBox(string title, string prompt, int flags, int task)
		{
			MessageBoxIcon messageBoxIcon;
			int num;
			MessageBoxDefaultButton messageBoxDefaultButton;
			Form form = null;
			CMsgBoxThread cMsgBoxThread = null;
			messageBoxIcon = MessageBoxIcon.None;
			messageBoxDefaultButton = MessageBoxDefaultButton.Button1;
			num = flags & 112;
			// -113 is the complement of 112, so this clears the icon bits and keeps the rest.
			flags = flags & -113;
			if (num == 64)
			{
				messageBoxIcon = MessageBoxIcon.Asterisk;
			}
			else if (num == 48)
			{
				messageBoxIcon = MessageBoxIcon.Exclamation;
			}
			else if (num == 32)
			{
				messageBoxIcon = MessageBoxIcon.Question;
			}
			else if (num == 16)
			{
				messageBoxIcon = MessageBoxIcon.Hand;
			}
			// If both 256 and 512 are set, the later test wins and Button3 becomes the default.
			if ((flags & 256) != 0)
			{
				messageBoxDefaultButton = MessageBoxDefaultButton.Button2;
				flags = flags & -257;
			}
			if ((flags & 512) != 0)
			{
				messageBoxDefaultButton = MessageBoxDefaultButton.Button3;
				flags = flags & -513;
			}
			MessageBoxButtons messageBoxButtons = (MessageBoxButtons)flags;
			form = CGBForm.OpenDialogs.Count <= 0 ? null : CGBForm.OpenDialogs.Peek();
			cMsgBoxThread = new CMsgBoxThread(task, form, prompt, title, messageBoxButtons, messageBoxIcon, messageBoxDefaultButton, this);
			cMsgBoxThread.Start();
			return 0;
		}

		/// <summary>
		/// Only forms currently open as dialogs are checked; each dialog's Tag holds its CGBForm.
		/// Returns true as soon as one has a text box with Update on and a non-empty runtime
		/// variable.
		/// </summary>
		public bool NeedsVarUpdate()
		{
			CGBTextBox textBox = null;
			CGBForm f;
			foreach (Form form in CGBForm.OpenDialogs)
			{
				f = (CGBForm)form.Tag;
				foreach (CGBControl c in f.Controls)
				{
					if (c.ControlType == EGBObjectTypes.G_TEXTBOX)
					{
						textBox = (CGBTextBox)c;
						if (textBox.Update && !string.IsNullOrEmpty(textBox.RuntimeVariable))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Tries a whole number first, then a decimal that is truncated toward zero: "3.7" gives 3
		/// and "-2.9" gives -2. Text that is neither gives 0. Both parses use the current culture.
		/// </summary>
		public int ParseInteger(string strValue)
		{
			int result;
			int num = 0;
			double num2;
			if (!int.TryParse(strValue, out num) && double.TryParse(strValue, out num2))
			{
				num = (int) num2;
			}
			result = num;
			return result;
		}

		/// <summary>
		/// Writes the project to "&lt;name&gt;.gui.tmp", backs up the existing .gui to ".gui.bak",
		/// copies the temp file over the .gui and deletes the temp file. A form whose Save fails
		/// makes the result false, but the file is still replaced. Changed is cleared only when the
		/// result is true.
		/// </summary>
		public bool Save()
		{
			CWBCommon cWBCommon = null;
			string fileName;
			string guiFile = null;
			bool flag;
			bool exists;
			FileInfo fileInfo = null;
			exists = false;
			cWBCommon = new CWBCommon();
			guiFile = this.ProjectDir + this.ProjectName + ".gui";
			fileName = guiFile + ".tmp";
			try
			{
				fileInfo = new FileInfo(fileName);
				// Any old temp file is removed first; FileInfo.Delete does nothing when the file
				// does not exist.
				fileInfo.Delete();
				exists = File.Exists(guiFile);
				if (exists)
				{
					File.Copy(guiFile, guiFile + ".bak", true);
				}
				cWBCommon.EnvOpenFile(fileName);
				flag = true;
				cWBCommon.EnvSetValue("HelpFile", this.m_helpFile);
				cWBCommon.EnvSetValue("StartupForm", CGBForm.StartupForm);
				// FormCount is written only when there are forms. With none, Load reads its
				// default of 0.
				if (this.m_forms.Count > 0)
				{
					cWBCommon.EnvSetValue("FormCount", this.m_forms.Count);
					foreach (CGBForm f in this.m_forms)
					{
						if (!f.Save(cWBCommon))
						{
							flag = false;
						}
					}
				}
				cWBCommon.EnvFlushFile();
				cWBCommon.EnvCloseFile();
				File.Copy(fileName, guiFile, true);
				File.Delete(fileName);
			}
			catch (Exception exception)
			{
				// Any exception is shown to the user and makes the result false. When that
				// happens, Changed stays set.
				Utils.MsgBox(exception.Message);
				flag = false;
			}
			if (flag)
			{
				this.Changed = false;
			}
			return flag;
		}

		/// <summary>
		/// Rewrites only the help file and startup form keys, directly in the existing .gui file.
		/// It makes no temp file or backup and does not touch Changed.
		/// </summary>
		public bool SaveProjectSettings()
		{
			bool result;
			CWBCommon cWBCommon = null;
			bool flag;
			string fileName = null;
			cWBCommon = new CWBCommon();
			flag = true;
			fileName = this.ProjectDir + this.ProjectName + ".gui";
			try
			{
				cWBCommon.EnvOpenFile(fileName);
				cWBCommon.EnvSetValue("HelpFile", this.m_helpFile);
				cWBCommon.EnvSetValue("StartupForm", CGBForm.StartupForm);
				cWBCommon.EnvFlushFile();
				cWBCommon.EnvCloseFile();
			}
			catch (Exception exception)
			{
				Utils.MsgBox(exception.Message);
				flag = false;
			}
			result = flag;
			return result;
		}

		/// <summary>
		/// Looks up the property by name on the component and runs PropertyDescriptor.SetValue
		/// through the form's Invoke, which blocks until the UI thread has applied it. A property
		/// name the component lacks is ignored without an error.
		/// </summary>
		public void SetPropViaInvoke(Form form, object component, string propName, object value)
		{
			object[] objArray = null;
			PropertyDescriptor properties = null;
			SetValueDelegate setValueDelegate = null;
			objArray = null;
			properties = TypeDescriptor.GetProperties(component)[propName];
			if (properties != null)
			{
				setValueDelegate = new SetValueDelegate(properties.SetValue);
				objArray = new object[] { component, value };
				form.Invoke(setValueDelegate, objArray);
			}
		}

		public void ShowHelp(int helpID)
		{
			// Uses the runtime interface's help file, not the project's HelpFile property.
			Utils.HtmlHelpDisplayContext(this.RCIF.HelpFile, helpID);
		}

		public void Update()
		{
			this.UpdateLEDs();
			this.UpdateVars();
		}

		/// <summary>
		/// Checks every form event and control event that names a function other than empty or
		/// "(None)". Each name must match, ignoring case, one of the runtime's functions with that
		/// event's parameter signature. Each miss adds a formatted line with code 7654 and makes
		/// the result false. A supplied list is cleared first; a null list is created on the first
		/// miss.
		/// </summary>
		public bool VerifyEventFunctions(ref List<string> errorLines)
		{
			bool result;
			CGBGUIEvent cGBGUIEvent = null;
			bool flag = false;
			string text = null;
			bool flag2 = false;
			SFuncParamInfo[] functionParams = null;
			string[] functionNames = null;
			SFuncInfo[] pFunctionInfo = null;
			int i;
			int j;
			if (errorLines != null)
			{
				errorLines.Clear();
			}
			flag2 = true;
			foreach (CGBForm cGBForm in this.Forms)
			{
				for (i = 0; i < cGBForm.Events.Count; ++i)
				{
					cGBGUIEvent = cGBForm.Events[i];
					functionParams = this.GetFunctionParams(cGBGUIEvent.EventCode);
					functionNames = this.RCIF.GetFunctionNames(functionParams, ref pFunctionInfo);
					if (!string.IsNullOrEmpty(cGBGUIEvent.Function) && cGBGUIEvent.Function != "(None)")
					{
						flag = false;
						if (functionNames != null)
						{
							for (j = 0; j < functionNames.Length; ++j)
							{
								if (string.Compare(cGBGUIEvent.Function, functionNames[j], true) == 0)
								{
									flag = true;
									break;
								}
							}
						}
						if (!flag)
						{
							if (errorLines == null)
							{
								errorLines = new List<string>();
							}
							text = string.Format(CCaptions.GetCaption(1458), cGBGUIEvent.Function, cGBForm.Name);
							errorLines.Add(string.Format(CCaptions.GetCaption(1231), 7654, text));
							flag2 = false;
						}
					}
				}
				foreach (CGBControl cGBControl in cGBForm.Controls)
				{
					for (i = 0; i < cGBControl.Events.Count; ++i)
					{
						cGBGUIEvent = cGBControl.Events[i];
						functionParams = this.GetFunctionParams(cGBGUIEvent.EventCode);
						functionNames = this.RCIF.GetFunctionNames(functionParams, ref pFunctionInfo);
						if (!string.IsNullOrEmpty(cGBGUIEvent.Function) && cGBGUIEvent.Function != "(None)")
						{
							flag = false;
							if (functionNames != null)
							{
								for (j = 0; j < functionNames.Length; ++j)
								{
									if (string.Compare(cGBGUIEvent.Function, functionNames[j], true) == 0)
									{
										flag = true;
										break;
									}
								}
							}
							if (!flag)
							{
								if (errorLines == null)
								{
									errorLines = new List<string>();
								}
								// Control events are reported as "Form.Control" so the user can
								// find the control.
								text = string.Format(CCaptions.GetCaption(1458), cGBGUIEvent.Function, cGBForm.Name + '.' + cGBControl.Name);
								errorLines.Add(string.Format(CCaptions.GetCaption(1231), 7654, text));
								flag2 = false;
							}
						}
					}
				}
			}
			result = flag2;
			return result;
		}

		/// <summary>
		/// Checks each text box's design-time Variable, other than empty or "(None)", against the
		/// runtime's global variable names, ignoring case. Each miss adds a line with code 3052 and
		/// makes the result false. With no forms it returns true at once, before the runtime is
		/// queried and without clearing errorLines.
		/// </summary>
		public bool VerifyTextboxVars(ref List<string> errorLines)
		{
			bool result;
			string text = null;
			bool flag = false;
			bool flag2;
			string[] globalVarNames = null;
			CGBTextBox cGBTextBox = null;
			string text2 = null;
			if (this.Forms.Count == 0)
			{
				return true;
			}
			globalVarNames = this.RCIF.GetGlobalVarNames();
			flag = true;
			if (errorLines != null)
			{
				errorLines.Clear();
			}
			foreach (CGBForm cGBForm in this.Forms)
			{
				foreach (CGBControl cGBControl in cGBForm.Controls)
				{
					if (cGBControl.ControlType == EGBObjectTypes.G_TEXTBOX)
					{
						cGBTextBox = (CGBTextBox)cGBControl;
						text = cGBTextBox.Variable;
						if (!string.IsNullOrEmpty(text) && text != "(None)")
						{
							flag2 = false;
							for (int num = 0; num < globalVarNames.Length; ++num)
							{
								if (string.Compare(text, globalVarNames[num], true) == 0)
								{
									flag2 = true;
									break;
								}
							}
							if (!flag2)
							{
								if (errorLines == null)
								{
									errorLines = new List<string>();
								}
								text2 = string.Format(CCaptions.GetCaption(3477), text, cGBForm.Name + '.' + cGBControl.Name + ".Variable");
								errorLines.Add(string.Format(CCaptions.GetCaption(1231), 3052, text2));
								flag = false;
							}
						}
					}
				}
			}
			result = flag;
			return result;
		}

		/// <summary>
		/// Scans the table in order and returns the first code whose upper-cased name matches. An
		/// unknown name returns the enum's default value, which GGet and GSet then handle like any
		/// other code.
		/// </summary>
		private EGBProps GetPropCode(string propName)
		{
			propName = propName.ToUpper();
			foreach (SProperty item in this.m_propList)
			{
				if (item.uName == propName)
				{
					return item.propCode;
				}
			}
			return default(EGBProps);
		}

		/// <summary>
		/// Gives "1" for true and "0" for false. GSet accepts these back, along with any other
		/// nonzero number.
		/// </summary>
		private string GetSpelBoolStr([MarshalAs(UnmanagedType.U1)] bool value)
		{
			string result;
			result = !(value) ? "0" : "1";
			return result;
		}
	}
}
