/*
 * Describes an LED indicator tied to one IO bit. Besides the common properties, it keeps the off
 * and on image file names, the bit number, whether the bit is an input or an output, and whether
 * its state may be changed. Load and Save keep these under a per-control key, and the image
 * setters also push changes onto the design-time Led when one is attached. InitRuntime copies
 * everything to the runtime Led, starts it switched off and sets the builder's NeedsIOUpdate flag.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBLed : CGBControl
    {
        /// <summary>
        /// Defaults to false because the constructor never sets it; Load and Save persist it.
        /// </summary>
        private bool m_allowStateChange;
        private string m_imageOff;
        private string m_imageOn;
        private int m_ioBit;
        private EGBIOTypes m_ioType;
        private bool m_toggleStatePending;
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBLed()
        {
            //
            // Constructor for the CGBLed class.
            //
            m_controlType = EGBObjectTypes.G_LED;
            // Defaults: 80 by 20, image on the left and text on the right, an input on bit 0, with
            // the off and red-on icon files named below; DblClick is the only event and therefore
            // the default.
            m_defaultHeight = 20;
            m_imageAlign = ContentAlignment.MiddleLeft;
            m_defaultImageAlign = ContentAlignment.MiddleLeft;
            m_defaultWidth = 80;
            m_textAlign = ContentAlignment.MiddleRight;
            m_defaultTextAlign = ContentAlignment.MiddleRight;
            m_height = m_defaultHeight;
            m_imageOff = "LedOff.ico";
            m_imageOn = "LedRed.ico";
            m_ioBit = 0;
            m_ioType = EGBIOTypes.Input;
            m_text = "";
            m_toggleStatePending = false;
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_DBLCLICK, "DblClick", EGBHelpIDs.GPHID_KEYPRESS, "");
            m_events.DefaultEvent = EGBEvents.GP_DBLCLICK;
        } // CGBLed()
        #endregion Constructors
        #region Public methods

        /// <summary>
        /// 
        /// </summary>
        public bool AllowStateChange
        {
            // Marshalled as a one-byte bool for interop callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool allowStateChange;
                //
                allowStateChange = m_allowStateChange;
                //
                return allowStateChange;
            } // get: AllowStateChange
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_allowStateChange = value;
            } // set: AllowStateChange
        } // AllowStateChange
        /// <summary>
        /// 
        /// </summary>
        public string ImageOff
        {
            get
            {
                string imageOff = "";
                //
                imageOff = m_imageOff;
                //
                return imageOff;
            } // get: ImageOff
            set
            {
                m_imageOff = value;

                // When no design control is attached, only the field changes; otherwise the Led is
                // updated too so both hold the same file name.
                if (DesignControl != null)
                {
                    ((Led)DesignControl).ImageOff = value;
                }
            } // set: ImageOff
        } // ImageOff
        /// <summary>
        /// 
        /// </summary>
        public string ImageOn
        {
            get
            {
                string imageOn = "";
                //
                imageOn = m_imageOn;
                //
                return imageOn;
            } // get: ImageOn
            set
            {
                m_imageOn = value;

                if (DesignControl != null)
                {
                    ((Led)DesignControl).ImageOn = value;
                }
            } // set: ImageOn
        } // ImageOn
        /// <summary>
        /// 
        /// </summary>
        public int IOBit
        {
            get
            {
                int ioBit = 0;
                //
                ioBit = m_ioBit;
                //
                return ioBit;
            } // get: IOBit
            set
            {
                m_ioBit = value;
            } // set: IOBit
        } // IOBit
        /// <summary>
        /// 
        /// </summary>
        public EGBIOTypes IOType
        {
            get
            {
                EGBIOTypes ioType = EGBIOTypes.Input;
                //
                ioType = m_ioType;
                //
                return ioType;
            }  //  get: IOType
            set
            {
                m_ioType = value;
            } // set: IOType
        } // IOType
        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            Led gbLED;

            base.InitFromComponent(component);
            // Uses DesignControl rather than the component argument, so DesignControl must already
            // be a Led. The text shown on it and kept in m_text becomes the site name, so
            // component.Site must be set.
            gbLED = (Led)DesignControl;
            gbLED.Text = component.Site.Name;
            m_text = component.Site.Name;
        } // InitFromComponent()
        /// <summary>
        /// 
        /// </summary>
        public override void InitRuntime()
        {
            Led ledControl;

            base.InitRuntime();
            // The cast requires the runtime control to be a Led; IOType is passed on as its
            // integer enum value.
            ledControl = (Led)m_runtimeControl;
            ledControl.ImageOff = m_imageOff;
            ledControl.ImageOn = m_imageOn;
            ledControl.ImageAlign = m_imageAlign;
            ledControl.TextAlign = m_textAlign;
            ledControl.Text = m_text;
            ledControl.IOBit = m_ioBit;
            ledControl.IOType = (int)m_ioType;
            ledControl.AllowStateChange = m_allowStateChange;
            //
            // Set the state of the LED
            //
            ledControl.TurnOn(false);
            //
            GBForm.GUIBuilder.NeedsIOUpdate = true;
        } // InitRuntime()

        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Load(CWBCommon wb)
        {
            string sPrefix;
            //
            base.Load(wb);
            // Reads each value under Form{form}/Control{control}/; for example, form 1, control 4
            // gives Form1/Control4/IOBit. The defaults passed are false, empty names, bit 0, and 0
            // for IOType, which is read as an integer and cast.
            sPrefix = string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
            m_allowStateChange = wb.EnvGetValue(sPrefix + "AllowStateChange", false);
            wb.EnvGetValue(sPrefix + "ImageOff", "", ref m_imageOff);
            wb.EnvGetValue(sPrefix + "ImageOn", "", ref m_imageOn);
            m_ioBit = wb.EnvGetValue(sPrefix + "IOBit", 0);
            m_ioType = (EGBIOTypes)wb.EnvGetValue(sPrefix + "IOType", 0);
            // Returns true whatever base.Load returned.
            return true;
        } // Load()
        public override Boolean Save(CWBCommon wb)
        {
            // The prefix is built before base.Save, but nothing below depends on that order; the
            // keys match those Load reads.
            string sPrefix = string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
            base.Save(wb);
            wb.EnvSetValue(sPrefix + "AllowStateChange", m_allowStateChange);
            wb.EnvSetValue(sPrefix + "ImageOff", m_imageOff);
            wb.EnvSetValue(sPrefix + "ImageOn", m_imageOn);
            wb.EnvSetValue(sPrefix + "IOBit", m_ioBit);
            wb.EnvSetValue(sPrefix + "IOType", (int)m_ioType);
            return true;
        } // Save()
        #endregion Public methods
    } // CGBLed
} // renleRio
