/*
 * Describes a picture box with an image file and a size mode. Load and Save keep the size mode
 * under a per-control key, and it is pushed onto both the designer's PictureBox and the runtime
 * one. The image is loaded from disk only at run time, and only when its file exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;

namespace renleRio
{
    /// <summary>
    /// 
    /// </summary>
    internal class CGBPictureBox : CGBControl
    {
        private PictureBoxSizeMode m_sizeMode;
        #region Constructors
        /// <summary>
        /// 
        /// </summary>
        public CGBPictureBox()
        {
            //
            // Constructor for the CGBPictureBox class.
            //
            m_controlType = EGBObjectTypes.G_PICTUREBOX;
            // Defaults to 100 by 100, with no border, no image file and Normal size mode.
            m_defaultBorderStyle = BorderStyle.None;
            m_borderStyle = m_defaultBorderStyle;
            m_defaultHeight = 100;
            m_defaultWidth = 100;
            m_height = m_defaultHeight;
            m_imageFile = "";
            m_sizeMode = PictureBoxSizeMode.Normal;
            m_text = "";
            m_width = m_defaultWidth;
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.Create(EGBEvents.GP_DBLCLICK, "DblClick", EGBHelpIDs.GPHID_KEYPRESS, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        } // CGBPictureBox()
        #endregion Constructors
        #region Public methods
        /// <summary>
        /// 
        /// </summary>
        public PictureBoxSizeMode SizeMode
        {
            get
            {
                PictureBoxSizeMode sizeMode;
                //
                sizeMode = m_sizeMode;
                //
                return sizeMode;
            } // get: SizeMode
            set
            {
                m_sizeMode = value;
            } // set: SizeMode
        } // SizeMode
        /// <summary>
        /// 
        /// </summary>
        /// <param name="component"></param>
        public override void InitFromComponent(IComponent component)
        {
            PictureBox pictureBox;

            base.InitFromComponent(component);
            pictureBox = (PictureBox)component;
            // The size mode flows from this object to the design control, not the other way round,
            // and TabStop is turned off there.
            pictureBox.SizeMode = m_sizeMode;
            pictureBox.TabStop = false;
        } // InitFromComponent()
        /// <summary>
        /// 
        /// </summary>
        public override void InitRuntime()
        {
            PictureBox pictureBox = null;
            //
            base.InitRuntime();
            pictureBox = (PictureBox)m_runtimeControl;
            // An empty name or a missing file leaves the picture empty without an error. When a
            // file is loaded, m_runtimeImage records which file it was. A Bitmap built from a path
            // keeps that file open for as long as the bitmap lives.
            if (m_imageFile != "" && System.IO.File.Exists(m_imageFile))
            {
                pictureBox.Image = new System.Drawing.Bitmap(m_imageFile);
                m_runtimeImage = m_imageFile;
            }
            pictureBox.SizeMode = m_sizeMode;
        } // InitRuntime()

        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Load(CWBCommon wb)
        {
            bool result;
            string sPrefix;
            //
            sPrefix = string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
            result = base.Load(wb);
            // SizeMode is read only when the base load succeeded, and the base result is returned
            // either way; the fallback 0 is Normal, the enum's zero value.
            if (result)
            {
                m_sizeMode = (PictureBoxSizeMode)wb.EnvGetValue(sPrefix + "SizeMode", 0);
            }
            return result;
        } // Load()
        public override Boolean Save(CWBCommon wb)
        {
            // SizeMode is written even when base.Save returns false, and the base result is what
            // is returned.
            bool result = base.Save(wb);
            wb.EnvSetValue(string.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber) + "SizeMode", (int)m_sizeMode);
            return result;
        } // Save()
        #endregion Public methods
    } // CGBPictureBox
} // renleRio
