/*
 * Builds a design surface from an in-memory form model (`CGBForm`) instead of reading a file.
 * `PerformLoad` creates a root `Form` through the loader host and copies the model's form
 * properties onto it. It then creates a designer component for each model control and copies that
 * control's properties. A second pass over the controls uses the design components stored back on
 * the model objects to attach menu items to their owners, move controls into containers and set
 * their child order, and a third pass sets `Checked` values. Once all components exist, the loader
 * subscribes to the host's component change service so that later edits mark the model as changed,
 * and then finishes with `EndLoad`.
 */
using System;using System.ComponentModel;using System.IO;using System.Collections;using System.ComponentModel.Design;using System.ComponentModel.Design.Serialization;using System.Drawing;using System.Runtime.Serialization;using System.Runtime.Serialization.Formatters.Soap;using System.Text;using System.Xml;using System.Windows.Forms;using System.Reflection;

using beldaNor;

namespace renleRio
{
	/// <summary>
	/// Summary description for BasicHostLoader.
	/// </summary>
	internal class CBasicHostLoader : BasicDesignerLoader
	{
		//CLASS DATA
		bool m_dirty = false;
		/// <summary>
		/// A null value makes `PerformLoad` build from the model or the root type; a non-null value
		/// sends it to `ReadFile`.
		/// </summary>
		string m_fileName;
		/// <summary>
		/// Set only by the `CGBForm` constructor; the `Form` branch of `PerformLoad` and the change
		/// handlers both read it.
		/// </summary>
		CGBForm m_gbForm;
		/// <summary>
		/// Cached from `LoaderHost` in `PerformLoad` and used for every `CreateComponent` call.
		/// </summary>
		IDesignerLoaderHost m_host;
		/// <summary>
		/// Selects the branch in `PerformLoad`: `Form` builds from the model, `UserControl` and
		/// `Component` create an empty root, and any other type throws.
		/// </summary>
		Type m_rootComponentType;
		bool m_unsaved = false;


		//CONSTRUCTORS
		public CBasicHostLoader(CGBForm form)
		{
			// No file here, so `PerformLoad` builds the design form from the given model.
			m_fileName = null;
			m_gbForm = form;
			m_rootComponentType = typeof(Form);
			base.Modified = true;
		}

		/// <summary>
		/// The root type stays unset, which is fine because the file branch of `PerformLoad` never
		/// reads it.
		/// </summary>
		public CBasicHostLoader(string fileName)
		{
			if (fileName == null)
				throw new ArgumentNullException("fileName");
			m_fileName = fileName;
		}

		/// <summary>
		/// Only `Form`, `UserControl` or `Component` are accepted later; `PerformLoad` throws for
		/// any other type.
		/// </summary>
		public CBasicHostLoader(Type rootComponentType)
		{
			m_fileName = null;
			m_rootComponentType = rootComponentType;
			base.Modified = true;
		}
		
		//PUBLIC METHODS
		public void ReloadComponents()
		{
			// `Force` makes the base loader reload even when it is not marked modified, which runs
			// `PerformLoad` again.
			Reload(BasicDesignerLoader.ReloadOptions.Force);
		}

		//PROTECTED METHODS
		protected override void PerformFlush(IDesignerSerializationManager designerSerializationManager)
		{
		}

		/// <summary>
		/// Runs inside the base loader's load; design components are created in order and written
		/// back onto the model objects so that later passes can find them by name.
		/// </summary>
		protected override void PerformLoad(IDesignerSerializationManager designerSerializationManager)
		{
			ArrayList xmlLoadErrorList = null;
			Type mhType = null;
			string rootComponentName = null;
			IComponentChangeService changeService = null;
			string name = null;
			bool succeeded = true;

			// `LoaderHost` is the base class's host; without it nothing can be created.
			m_host = LoaderHost;
			if (m_host == null)
			{
				throw new ArgumentNullException("BasicHostLoader.BeginLoad: Invalid designerLoaderHost.");
			}

			// Passed to `EndLoad`; only `ReadFile` adds entries to it.
			xmlLoadErrorList = new ArrayList();

			if (m_fileName == null)
			{
				if (m_rootComponentType == typeof(Form))
				{
					// Created before any other component, so the host takes this `Form` as its
					// root component.
					m_gbForm.DesignForm = (Form)m_host.CreateComponent(typeof(Form));
					m_gbForm.DesignForm.Name = m_gbForm.Name;

					m_gbForm.DesignForm.Text = m_gbForm.Name;
					Color bc = m_gbForm.BackColor;
					// Properties go through property descriptors rather than direct assignment;
					// the change handlers are attached only after this method has built
					// everything, so these writes do not mark the model changed.
					SetDesignerProperty(m_gbForm.DesignForm, "BackColor", bc);
					SetDesignerProperty(m_gbForm.DesignForm, "ControlBox", m_gbForm.ControlBox);
					SetDesignerProperty(m_gbForm.DesignForm, "Height", m_gbForm.Height);
					SetDesignerProperty(m_gbForm.DesignForm, "HelpButton", m_gbForm.HelpButton);
					SetDesignerProperty(m_gbForm.DesignForm, "MaximizeBox", m_gbForm.MaximizeBox);
					SetDesignerProperty(m_gbForm.DesignForm, "MinimizeBox", m_gbForm.MinimizeBox);
					SetDesignerProperty(m_gbForm.DesignForm, "Width", m_gbForm.Width);
					SetDesignerProperty(m_gbForm.DesignForm, "Text", m_gbForm.Text);
					SetDesignerProperty(m_gbForm.DesignForm, "FormBorderStyle", m_gbForm.FormBorderStyle);
					Point P = new Point(m_gbForm.Left, m_gbForm.Top);
					SetDesignerProperty(m_gbForm.DesignForm, "Location", P);
					// StartPosition stays in the model only: the design form is no top-level window, and
					// Mono would move it to the centre of the screen when it loads.

					foreach(CGBControl ctrl in m_gbForm.Controls)
					{
						// Maps each model type to a designer type. Timers, menu items, tool strip
						// items and main menus are created in their own cases and `continue`,
						// skipping the `Control` setup below; unknown types are skipped entirely.
						switch(ctrl.ControlType)
						{
							case EGBObjectTypes.G_BUTTON : mhType = typeof(Button);  break;
							case EGBObjectTypes.G_LABEL: mhType = typeof(Label); break;
							case EGBObjectTypes.G_TEXTBOX: mhType = typeof(TextBox); break;
							case EGBObjectTypes.G_CHECKBOX: mhType = typeof(CheckBox); break;
							case EGBObjectTypes.G_LISTBOX: mhType = typeof(ListBox); break;
							case EGBObjectTypes.G_RADIOBUTTON: mhType = typeof(RadioButton); break;
							case EGBObjectTypes.G_GROUPBOX: mhType = typeof(GroupBox); break;
							case EGBObjectTypes.G_PICTUREBOX: mhType = typeof(PictureBox); break;
							case EGBObjectTypes.G_COMBOBOX: mhType = typeof(ComboBox); break;
							case EGBObjectTypes.G_TIMER:
								mhType = typeof(System.Windows.Forms.Timer); 
								// A `Timer` is a component, not a control, so it is kept in
								// `DesignTimer` and gets no parent or layout.
								ctrl.DesignTimer = (Timer)m_host.CreateComponent(mhType, ctrl.Name);
								SetDesignerProperty(ctrl.DesignTimer, "Enabled", ctrl.Enabled);
								SetDesignerProperty(ctrl.DesignTimer, "Interval", ((CGBTimer)ctrl).Interval);
								continue;
							case EGBObjectTypes.G_MENU: mhType = typeof(beldaNor.Menu); break;
							case EGBObjectTypes.G_MENUITEM: 
								mhType = typeof(MenuItem); 
								ctrl.DesignMenuItem = (MenuItem)m_host.CreateComponent(mhType, ctrl.Name);
								SetDesignerProperty(ctrl.DesignMenuItem, "Text", ctrl.Text);
								continue;
							case EGBObjectTypes.G_LED: mhType = typeof(Led); break;
							case EGBObjectTypes.G_VIDEOBOX: mhType = typeof(VideoBox); break;
							case EGBObjectTypes.G_MENUSTRIP: mhType = typeof(MyMenuStrip); break;
							case EGBObjectTypes.G_TOOLSTRIPMENUITEM:
								mhType = typeof(ToolStripMenuItem); 
								ctrl.DesignToolStripItem = (ToolStripItem)m_host.CreateComponent(mhType, ctrl.Name);
								Color ccc = ctrl.BackColor;
								SetDesignerProperty(ctrl.DesignToolStripItem, "BackColor", ccc);
								ccc = ctrl.ForeColor;
								SetDesignerProperty(ctrl.DesignToolStripItem, "ForeColor", ccc);
								SetDesignerProperty(ctrl.DesignToolStripItem, "Text", ctrl.Text);
								continue;
							case EGBObjectTypes.G_MAINMENU: 
								mhType = typeof(MainMenu); 
								ctrl.DesignMainMenu = (MainMenu)m_host.CreateComponent(mhType, ctrl.Name);
								// Hooks the main menu onto the form through its `Menu` property.
								SetDesignerProperty(m_gbForm.DesignForm, "Menu", ctrl.DesignMainMenu);
								continue;
							default:
								continue;
						}
						// Each component is named after its model control, and the later passes
						// look up controls by these names; it starts parented to the design form
						// until the second pass moves it.
						ctrl.DesignControl = (Control)m_host.CreateComponent(mhType, ctrl.Name);
						ctrl.DesignControl.Parent = (Control)m_gbForm.DesignForm;

						ctrl.DesignControl.Font = ctrl.Font;
						Color cctemp = ctrl.BackColor;
						SetDesignerProperty(ctrl.DesignControl, "BackColor", cctemp);
						// `ForeColor` is only written when it differs from the new control's
						// current value.
						if (ctrl.DesignControl.ForeColor != ctrl.ForeColor)
						{
							Color ccctemp  = ctrl.ForeColor;
							SetDesignerProperty(ctrl.DesignControl, "ForeColor", ccctemp);
						}

						SetDesignerProperty(ctrl.DesignControl, "Height", ctrl.Height);
						SetDesignerProperty(ctrl.DesignControl, "Width", ctrl.Width);

						if (ctrl.Left+ctrl.Width >= m_gbForm.Width)
							SetDesignerProperty(ctrl.DesignControl, "Left", ctrl.Left);
						else
							SetDesignerProperty(ctrl.DesignControl, "Left", ctrl.Left);

						SetDesignerProperty(ctrl.DesignControl, "TabIndex", ctrl.TabIndex);

						if (ctrl.Top+ctrl.Height >= m_gbForm.Height)
							SetDesignerProperty(ctrl.DesignControl, "Top", ctrl.Top);
						else
							SetDesignerProperty(ctrl.DesignControl, "Top", ctrl.Top);

						SetDesignerProperty(ctrl.DesignControl, "Text", ctrl.Text);

						// Text boxes take `TextAlign` from the `CGBTextBox` value in the type
						// switch below instead.
						if (ctrl.ControlType != EGBObjectTypes.G_TEXTBOX)
						{
							SetDesignerProperty(ctrl.DesignControl, "TextAlign", ctrl.TextAlign);
						}

						// Applied to every control type; `SetDesignerProperty` ignores property
						// names the control does not have.
						SetDesignerProperty(ctrl.DesignControl, "ImageAlign", ctrl.ImageAlign);
						SetDesignerProperty(ctrl.DesignControl, "BorderStyle", ctrl.BorderStyle);

						switch(ctrl.ControlType)
						{
							case EGBObjectTypes.G_BUTTON:
								// `UseVisualStyleBackColor` is true only when the model's back
								// colour mode is `VisualStyle`.
								SetDesignerProperty(ctrl.DesignControl, "UseVisualStyleBackColor", ctrl.BackColorMode == CGBControl.EBackColorMode.VisualStyle);
								break;
							case EGBObjectTypes.G_LABEL: break;
							case EGBObjectTypes.G_TEXTBOX:
								SetDesignerProperty(ctrl.DesignControl, "Multiline", ((CGBTextBox)ctrl).Multiline);
								SetDesignerProperty(ctrl.DesignControl, "TextAlign", ((CGBTextBox)ctrl).TextAlign);
								SetDesignerProperty(ctrl.DesignControl, "ScrollBars", ((CGBTextBox)ctrl).ScrollBars);
								SetDesignerProperty(ctrl.DesignControl, "WordWrap", ((CGBTextBox)ctrl).WordWrap);
								break;
							case EGBObjectTypes.G_CHECKBOX: break;
							case EGBObjectTypes.G_LISTBOX: break;
							case EGBObjectTypes.G_RADIOBUTTON: break;
							case EGBObjectTypes.G_GROUPBOX: break;
							case EGBObjectTypes.G_PICTUREBOX:
								SetDesignerProperty(ctrl.DesignControl, "SizeMode", ((CGBPictureBox)ctrl).SizeMode);
								break;
							case EGBObjectTypes.G_COMBOBOX:
								SetDesignerProperty(ctrl.DesignControl, "DropDownStyle", ((CGBComboBox)ctrl).DropDownStyle);
								break;
							case EGBObjectTypes.G_TIMER: break;
							case EGBObjectTypes.G_MENU: break;
							case EGBObjectTypes.G_MENUITEM: break;
							case EGBObjectTypes.G_LED:
								SetDesignerProperty(ctrl.DesignControl, "IOBit", ((CGBLed)ctrl).IOBit);
								SetDesignerProperty(ctrl.DesignControl, "IOType", ((CGBLed)ctrl).IOType);
								SetDesignerProperty(ctrl.DesignControl, "ImageOff", ((CGBLed)ctrl).ImageOff);
								SetDesignerProperty(ctrl.DesignControl, "ImageOn", ((CGBLed)ctrl).ImageOn);
								break;
							case EGBObjectTypes.G_VIDEOBOX:
								SetDesignerProperty(ctrl.DesignControl, "Camera", ((CGBVideoBox)ctrl).Camera);
								SetDesignerProperty(ctrl.DesignControl, "GraphicsEnabled", ((CGBVideoBox)ctrl).GraphicsEnabled);
								SetDesignerProperty(ctrl.DesignControl, "VideoEnabled", ((CGBVideoBox)ctrl).VideoEnabled);
								break;
						}
						switch(ctrl.ControlType)
						{
							case EGBObjectTypes.G_BUTTON:
							case EGBObjectTypes.G_LABEL:
							case EGBObjectTypes.G_CHECKBOX:
							case EGBObjectTypes.G_RADIOBUTTON:
							case EGBObjectTypes.G_PICTUREBOX:
								// `Image` holds a file path; if the file does not exist, the
								// control keeps no image.
								name = ctrl.Image;
								if (File.Exists(name))
								{
									SetDesignerProperty(ctrl.DesignControl, "Image", new Bitmap(name));
								}
								break;
						}//endswitch
					}//endforeach

					// Runs after every component exists, so owners and parents are found whatever
					// their order in `Controls`. `OwnerItem` takes precedence over `Owner`, and
					// `Owner` over `ParentName`; a control with none of these is only reordered in
					// its current parent.
					foreach(CGBControl gbc in m_gbForm.Controls)
					{
						if (!string.IsNullOrEmpty(gbc.OwnerItem))
						{
							((ToolStripMenuItem)m_gbForm[gbc.OwnerItem].DesignToolStripItem).DropDownItems.Add(gbc.DesignToolStripItem);
						}
						else if (!string.IsNullOrEmpty(gbc.Owner))
						{
							((MyMenuStrip)m_gbForm[gbc.Owner].DesignControl).Items.Add(gbc.DesignToolStripItem);
						}
						else if (!string.IsNullOrEmpty(gbc.ParentName) && (gbc.ParentName != m_gbForm.Name))
						{
							// An unknown parent name leaves the control on the design form.
							if (m_gbForm[gbc.ParentName] != null)
							{
								SetDesignerProperty(gbc.DesignControl, "Parent", m_gbForm[gbc.ParentName].DesignControl);
								// Places the control at the model's child index within its new
								// container.
								gbc.DesignControl.Parent.Controls.SetChildIndex(gbc.DesignControl, gbc.ChildIndex);
							}
						}
						else if ((gbc.DesignControl != null) && (gbc.DesignControl.Parent != null))
						{
							gbc.DesignControl.Parent.Controls.SetChildIndex(gbc.DesignControl, gbc.ChildIndex);
						}
					}

					// `Checked` is set only after all controls have reached their final parents.
					foreach(CGBControl gbc in m_gbForm.Controls)
					{
						switch(gbc.ControlType)
						{
							case EGBObjectTypes.G_CHECKBOX:
								SetDesignerProperty(gbc.DesignControl, "Checked", ((CGBCheckBox)gbc).Checked);
								break;
							case EGBObjectTypes.G_RADIOBUTTON:
								SetDesignerProperty(gbc.DesignControl, "Checked", ((CGBRadioButton)gbc).Checked);
								break;
						}
					}
					// The model's name becomes the root component name reported to the host.
					rootComponentName = m_gbForm.Name;
				}
				else if (m_rootComponentType == typeof(UserControl))
				{
					m_host.CreateComponent(typeof(UserControl));
					rootComponentName = "UserControl1";
				}
				else if (m_rootComponentType == typeof(Component))
				{
					m_host.CreateComponent(typeof(Component));
					rootComponentName = "Component1";
				}
				else
				{
					throw new Exception("Undefined Host Type: "+m_rootComponentType.ToString());
				}
			}
			else
				rootComponentName = ReadFile(m_fileName, xmlLoadErrorList);

			// Subscribed only after the build, so later designer edits and removals set `Changed`
			// on the model.
			changeService = (IComponentChangeService)m_host.GetService(typeof(IComponentChangeService));
			if (changeService != null)
			{
				changeService.ComponentChanged += new ComponentChangedEventHandler(this.OnComponentChanged);
				changeService.ComponentAdded += new ComponentEventHandler(this.OnComponentAdded);
				changeService.ComponentRemoved += new ComponentEventHandler(this.OnComponentRemoved);
			}

			// Completes the load, handing the host the root name and the collected error list.
			m_host.EndLoad(rootComponentName, succeeded, xmlLoadErrorList);

			m_dirty = true;
			m_unsaved = false;
		}

		protected void OnComponentAdded(object sender, ComponentEventArgs ce)
		{
		}

		/// <summary>
		/// Any property change on any designed component marks the model as changed.
		/// </summary>
		protected void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
			m_gbForm.Changed = true;
		}

		protected void OnComponentRemoved(object sender, ComponentEventArgs ce)
		{
			m_gbForm.Changed = true;
		}

		private string ReadFile(string fileName, ArrayList errors)
		{
			Exception e;
			string name=null;

			e = null;
			name = null;
			try
			{
			}
			catch (Exception ex)
			{
				e = ex;
				errors.Add(e);
			}
			return(name);
		}

		/// <summary>
		/// Sets a property by name through `TypeDescriptor`, which also sees properties a designer
		/// adds or filters; if the name is not found, nothing happens, for example `"Left"` on a
		/// `Timer`.
		/// </summary>
		void SetDesignerProperty(Component component, string propName, object value)
		{
			PropertyDescriptor pd = null;
			pd = TypeDescriptor.GetProperties(component)[propName];
			if (pd != null)
			{
				pd.SetValue(component,value);
			}
		}
	}  //end class CBasicHostLoader
}  //end namespace renleRio
