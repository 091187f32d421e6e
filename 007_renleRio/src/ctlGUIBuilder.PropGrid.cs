namespace renleRio {
    using beldaNor;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTree;
    using DefaultableBoolean = Infragistics.Win.DefaultableBoolean;

    public partial class ctlGUIBuilder {

        /// <summary>
        /// Shows the startup form's node in bold and the others plain, after the startup form was
        /// set outside the designer (project properties).
        /// </summary>
        public void UpdateStartupForm() {
            foreach (UltraTreeNode node in this.treeForms.Nodes) {
                node.Override.NodeAppearance.FontData.Bold = this.GUIBuilder[node.Key].IsStartupForm ? DefaultableBoolean.True : DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Rebuilds the property grid from the current form, or from CurrentControl when a control
        /// is selected. Colours are picked through the row's button (dgProps_BtnClick), so their
        /// rows get one.
        /// </summary>
        private void UpdatePropGrid() {
            CGBForm form = this.GUIBuilder.CurrentForm;
            CGBGUIProperty prop = null;
            if ((form.CurrentControl == null)) {
                form.GetGUIProps(this.m_props);
            }
            else {
                form.CurrentControl.GetGUIProps(this.m_props, CGBControl.EPropertyMode.All);
            }

            this.dgProps.RemoveAllProps();
            for (int i = 0; (i < this.m_props.Count); i = (i + 1)) {
                prop = this.m_props[i];
                this.dgProps.AddProperty(prop.PropName, prop.ValueText, (prop.PropValue is Color) ? PropGridLibSh.pgValueStyle.pgStyleEllipsesButton : ((PropGridLibSh.pgValueStyle)(prop.ValueStyle)));
                this.dgProps.set_ValueEditStyle(i, ((PropGridLibSh.pgEditStyle)(prop.EditStyle)));
                this.dgProps.set_ValueMaxChars(i, prop.MaxChars);
                this.dgProps.set_ValueSpecialChars(i, prop.SpecialChars);
            }
        }

        /// <summary>
        /// Shows new text in the named property's row; a name the grid does not show is ignored.
        /// </summary>
        private void UpdatePropGridValue(string propName, string valueText) {
            CGBGUIProperty prop = this.m_props[propName];
            if ((prop != null)) {
                prop.ValueText = valueText;
                this.dgProps.set_Value(prop.Index, valueText);
            }
        }

        /// <summary>
        /// Applies a value chosen or typed in the property grid to the model, and to the designer
        /// object where it has a property of that name, for the form or for every selected
        /// control. A choice is refused while the project is read-only or tasks are running, and
        /// when the value does not fit (a number that does not parse, a name the designer
        /// rejects). The form's Left and Top are its run-time position and stay off the designer.
        /// </summary>
        private void dgProps_VerifyChoice(object sender, AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent e) {
            CGBForm form = this.GUIBuilder.CurrentForm;
            CGBGUIProperty prop = this.m_props[e.propNum];
            string modelName = prop.PropName;
            object value = e.newChoice;
            int number;
            if ((this.GUIBuilder.CheckReadOnly() || this.GUIBuilder.CheckTasksRunning())) {
                e.choiceOK = false;
                return;
            }

            if ((prop.GetChoiceCount() > 0)) {
                value = prop.GetChoiceValue(e.newChoice);
            }
            else if ((prop.PropValue is int)) {
                if (!int.TryParse(e.newChoice, out number)) {
                    e.choiceOK = false;
                    return;
                }
                value = number;
            }
            else if ((prop.PropValue is char)) {
                value = (e.newChoice.Length > 0) ? e.newChoice[0] : ((char)(0));
            }
            if (((prop.PropCode == EGBProps.GP_ACCEPTBUTTON) || (prop.PropCode == EGBProps.GP_CANCELBUTTON))) {
                modelName = (prop.PropName + "Name");
            }

            try {
                if ((form.CurrentControl == null)) {
                    if (((prop.PropCode != EGBProps.GP_LEFT) && (prop.PropCode != EGBProps.GP_TOP))) {
                        this.SetDesignerValue(form.DesignForm, prop.PropName, value);
                    }
                    this.SetDesignerValue(form, modelName, value);
                    if (((prop.PropCode == EGBProps.GP_NAME) && (this.tabDesign.SelectedTab != null))) {
                        this.tabDesign.SelectedTab.Text = form.Name;
                    }
                }
                else {
                    foreach (CGBControl ctl in this.m_selectedControls) {
                        this.SetDesignerValue(((((Component)(ctl.DesignControl)) ?? ctl.DesignTimer) ?? ctl.DesignToolStripItem), prop.PropName, value);
                        if (((prop.PropCode == EGBProps.GP_BACKCOLORMODE) && (ctl.DesignControl != null))) {
                            this.SetDesignerValue(ctl.DesignControl, "UseVisualStyleBackColor", ((CGBControl.EBackColorMode)(value)) == CGBControl.EBackColorMode.VisualStyle);
                        }
                        this.SetDesignerValue(ctl, modelName, value);
                    }
                }
            }
            catch (Exception ex) {
                Utils.MsgBox(ex.Message);
                e.choiceOK = false;
                return;
            }
            prop.PropValue = value;
            form.Changed = true;
        }

        /// <summary>
        /// Sets a property by name, converting the value to the property's type (an enum to the
        /// designer's int, for one, and back); an object without that property is left alone.
        /// </summary>
        private void SetDesignerValue(object component, string propName, object value) {
            PropertyDescriptor descripter = null;
            if ((component == null)) {
                return;
            }
            descripter = TypeDescriptor.GetProperties(component)[propName];
            if (((descripter != null) && !descripter.IsReadOnly)) {
                if (!descripter.PropertyType.IsInstanceOfType(value) && (value != null)) {
                    value = descripter.PropertyType.IsEnum ? Enum.ToObject(descripter.PropertyType, value) : Convert.ChangeType(value, descripter.PropertyType);
                }
                descripter.SetValue(component, value);
            }
        }

        /// <summary>
        /// Keeps the model in step with the designer after a drag, a resize or a property set on a
        /// design object (the back colour the colour button sets, for one): the position and size,
        /// and the changed property where the model has one of that name and type. The grid shows
        /// the new values when the changed object is the one it shows.
        /// </summary>
        private void hostSurface_ComponentChanged(object sender, ComponentChangedEventArgs e) {
            CGBForm form = this.GUIBuilder.CurrentForm;
            IComponent component = (e.Component as IComponent);
            Control control = (e.Component as Control);
            CGBControl ctl = null;
            object model = null;
            PropertyDescriptor descripter = null;
            if ((this.m_reloading || (form == null) || (component == null) || (component.Site == null))) {
                return;
            }

            if ((component == form.DesignForm)) {
                model = form;
                form.Width = control.Width;
                form.Height = control.Height;
            }
            else {
                ctl = form[component.Site.Name];
                if ((ctl == null)) {
                    return;
                }
                model = ctl;
                if ((control != null)) {
                    ctl.Left = control.Left;
                    ctl.Top = control.Top;
                    ctl.Width = control.Width;
                    ctl.Height = control.Height;
                }
            }
            descripter = (e.Member == null) ? null : TypeDescriptor.GetProperties(model)[e.Member.Name];
            if (((descripter != null) && !descripter.IsReadOnly && descripter.PropertyType.IsInstanceOfType(e.NewValue))) {
                descripter.SetValue(model, e.NewValue);
            }

            if (((ctl != null) ? (ctl == form.CurrentControl) : (form.CurrentControl == null))) {
                foreach (string propName in new string[] { (e.Member == null) ? "" : e.Member.Name, "Left", "Top", "Width", "Height" }) {
                    this.RefreshPropRow(model, propName);
                }
            }
        }

        /// <summary>
        /// Shows the model's value in the named property's row, if the grid shows one.
        /// </summary>
        private void RefreshPropRow(object model, string propName) {
            CGBGUIProperty prop = this.m_props[propName];
            PropertyDescriptor descripter = TypeDescriptor.GetProperties(model)[propName];
            if (((prop != null) && (descripter != null))) {
                prop.PropValue = descripter.GetValue(model);
                prop.ValueText = null;
                this.dgProps.set_Value(prop.Index, prop.ValueText);
            }
        }
    }
}
