/*
 * Loads a table of interface captions from a length-prefixed binary file into a static array, and
 * provides WinForms controls that replace their text with a caption looked up by number. Callers
 * set CCaptions.File and LangID first, because LangID picks the code page the file's bytes are
 * decoded with. They then call Initialize, and only after that GetCaption or LoadCaptions.
 * LoadCaptions walks a control tree and has each caption-aware button, label, radio button, check
 * box and group box fetch its text. The checked list box draws disabled items in gray text and
 * lets them reach only the indeterminate check state.
 */
using System;
using System.Drawing;
using System.Text;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace beldaNor
{
#region CCaptions

    /// <summary>
    /// All members are static, so the whole process shares one caption table, one file name and one
    /// language setting. Creating an instance adds nothing.
    /// </summary>
    public class CCaptions
    {
        /// <summary>
        /// Fixed array size. Usable caption numbers run from 1 to MAX_CAPTIONS - 1, because slot 0
        /// is never filled and reading stops once the index reaches this value.
        /// </summary>
        private const int MAX_CAPTIONS = 4018;

        /// <summary>
        /// Indexed by caption number. It stays null until Initialize allocates it, so GetCaption
        /// must not be called before Initialize.
        /// </summary>
        static string[] m_captions = null;
        /// <summary>
        /// Base path without an extension; Initialize appends ".dat".
        /// </summary>
        static string m_file;
        /// <summary>
        /// Initialize sets this to its result when the file exists and leaves it unchanged when the
        /// file is missing.
        /// </summary>
        static bool m_init = false;
        static int m_langID;
        /// <summary>
        /// Code page handed to Encoding.GetEncoding for decoding caption bytes. Only the LangID
        /// setter assigns it.
        /// </summary>
        static int m_codePage;

        /// <summary>
        /// Constructor
        /// </summary>
        public CCaptions()
        {
        }

        /// <summary>
        /// GetCaption
        /// </summary>
        /// <param name="captionID"></param>
        /// <returns></returns>
        public static string GetCaption(int captionID)
        {
            string getCaptionRet;

            // A caption is returned only when ShowIDs is off and the slot holds text. Otherwise
            // the number itself is shown, so every control still gets a visible label. captionID
            // must lie inside the array bounds.
            if (m_showIDs == false && m_captions[captionID] != null)
            {
                getCaptionRet = m_captions[captionID];
            }
            else
            {
                // For example, GetCaption(12) returns "ID=12" when ShowIDs is on or when slot 12
                // is empty.
                getCaptionRet = string.Format("ID={0}",captionID);
            }
            return getCaptionRet;
        }
        /// <summary>
        /// File
        /// </summary>
        public static string File
        {
            get
            {
                string stringRet = m_file;
                return stringRet;
            }
            set
            {
                // Only stores the path; nothing is read until Initialize runs.
                m_file = value;
            }
        }
        /// <summary>
        /// Initialized
        /// </summary>
        public static bool Initialized
        {
            get
            {
                bool initializedRet = m_init;
                return initializedRet;
            }
        }
        /// <summary>
        /// Setting LangID also chooses m_codePage, so it must be set before Initialize. Changing it
        /// afterwards does not re-read captions already loaded.
        /// </summary>
        public static int LangID
        {
            get
            {
                int langIDRet = m_langID;
                return langIDRet;
            }
            set
            {
                // The value is stored even when it matches no case below. In that case m_codePage
                // keeps what it held before, which is 0 if no listed language was ever set.
                m_langID = value;
                switch (m_langID)
                {
                    // 0 is grouped with English and European, so an unset language ID decodes with
                    // the same code page as those.
                    case 0: 
                    case (int) ELangID.ELangID_English:
                    case (int)ELangID.ELangID_European:       
                        m_codePage = 1252;
                        break;
                    case (int)ELangID.ELangID_Japanese:     
                        m_codePage = 932;
                        break;
                    case (int)ELangID.ELangID_Chinese_Taiwan:
                        m_codePage = 950;
                        break;
                    case (int)ELangID.ELangID_Chinese_Shanghai:
                        m_codePage = 936;
                        break;

                }
            }
        }

        /// <summary>
        /// When true, GetCaption returns "ID=n" for every caption, so the caption number behind
        /// each control can be seen on screen.
        /// </summary>
        static bool m_showIDs = false;

        public static bool ShowIDs
        {
            get
            {
                bool showIDsRet = m_showIDs;
                return showIDsRet;
            }
            set
            {
                m_showIDs = value;
            }
        }
        /// <summary>
        /// Used only during Initialize; both are closed in its finally block.
        /// </summary>
        static FileStream m_dataFile = null;
        static BinaryReader m_dataReader = null;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <returns></returns>
        public static bool Initialize()
        {
            int i, size;
            byte[] buffer = null;
            String fileName = null;
            int totalSize;
            bool initializeRet;
            bool retVal;
            Exception ex;
            System.Text.Encoding coder;
            FileInfo file = null;

            coder = null;
            buffer = null;
            ex = null;
            // A fresh array replaces any earlier table, so calling Initialize again discards
            // previously loaded captions before reading.
            m_captions = new string[MAX_CAPTIONS];

            // For example, File = "captions" opens "captions.dat", resolved against the process's
            // current directory when the path is not rooted.
            fileName = m_file + ".dat";

            file = new FileInfo(fileName);
            // A missing file shows a message box and returns false without touching m_init.
            if (!file.Exists)
            {
                // Utils.AppTitle appears both in the message text and as the box title.
                MessageBox.Show(string.Format("{0} cannot open language caption file '{1}'\n\nPlease reinstall {0}",Utils.AppTitle ,fileName), Utils.AppTitle);
                retVal = false;
            }
            else
            {
                retVal = true;
                try
                {
                    //
                    // Read captions as byte arrays
                    //
                    m_dataFile = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    // The reader is used only for the two-byte lengths. Caption bytes are read
                    // from the stream directly and decoded with coder.
                    m_dataReader = new BinaryReader(m_dataFile, Encoding.GetEncoding(m_codePage));
                    // File length is the loop's stopping point: each record adds its length plus 2
                    // bytes to totalSize.
                    int fileLen =  (int) m_dataFile.Length;

                    //
                    // Initialize
                    //
                    i = 1;          // caption id
                    // Numbering begins at 1 (set just above), so record n of the file becomes
                    // caption n and slot 0 stays empty.
                    totalSize = 0;

                    //
                    // Get encoding
                    //
                    coder = System.Text.Encoding.GetEncoding(m_codePage);
                    
                    //
                    // Go to beginning of file
                    //
                    m_dataFile.Seek(0, SeekOrigin.Begin);

                    //
                    // Loop to read captions until we've read last byte of file
                    //
                    do                // until we've read in all captions themselves
                    {
                        //
                        // First two bytes are length of caption.
                        //
                        size = m_dataReader.ReadInt16();
                        
                        //
                        // Convert caption into string
                        //
                        if (size > 0)
                        {
                            // Each record is a 16-bit length followed by that many bytes. A length
                            // of zero or less stores null, which GetCaption turns into "ID=n".
                            buffer = new byte[size];
                            m_dataFile.Read(buffer,0, size);
                            // coder uses the same code page given to the reader, so multi-byte
                            // captions decode according to LangID.
                            m_captions[i] = coder.GetString(buffer);
                            buffer = null;
                        }
                        else
                        {
                            m_captions[i] = null;
                        }
                        //
                        // Get total size
                        //
                        totalSize += size + 2;
                        // Worked example: a 7-byte file holding a 3-byte caption and then a
                        // zero-length record. After the first pass totalSize is 5 and i is 2;
                        // after the second pass totalSize is 7, so the loop ends with slots 1 and
                        // 2 set. The loop also stops at MAX_CAPTIONS even if bytes remain. The
                        // body runs once before the test, so an empty file makes ReadInt16 throw,
                        // which lands in the catch below.
                        i++;
                    }
                    while (totalSize < fileLen && i < MAX_CAPTIONS);
                }
                catch (Exception e)
                {
                    // Any read or decode failure shows the exception message and makes Initialize
                    // return false. Captions already read stay in the array.
                    ex = e;
                    retVal = false;
                    MessageBox.Show(string.Format("{0} cannot initialize captions\n\n{1}",Utils.AppTitle,ex.Message), Utils.AppTitle);
                }
                finally
                {
                    // Closing runs on success and failure alike, so the file is not left open
                    // after Initialize.
                    if (m_dataReader != null)
                        m_dataReader.Close();
                    if (m_dataFile != null)
                        m_dataFile.Close();
                }

                // m_init mirrors the result only on this path, where the file was found.
                m_init = retVal;
            }
            initializeRet = retVal;
            return initializeRet;
        }
        //
        // Recursively load captions
        //
        /// <summary>
        /// LoadCaptions
        /// </summary>
        /// <param name="controls"></param>
        public static void LoadCaptions(Control.ControlCollection controls)
        {
            Control control;
            string temp;

            control = null;
            temp = null;

            // Walks only the given collection; nesting is handled by the recursive calls below.
            foreach (Control control_loopVariable in controls)
            {
                control = control_loopVariable;

                // Matching uses the full type name as a string, so only these exact classes match.
                // A subclass of one of them falls through to the HasChildren branch.
                temp = control.GetType().ToString();

                if (temp == "beldaNor.ecButton")
                {
                    ((ecButton)control).LoadCaption();
                }
                else if (temp == "beldaNor.ecLabel")
                {
                    ((ecLabel)control).LoadCaption();
                }
                else if (temp == "beldaNor.ecRadioButton")
                {
                    ((ecRadioButton)control).LoadCaption();
                }
                else if (temp == "beldaNor.ecCheckBox")
                {
                    ((ecCheckBox)control).LoadCaption();
                }
                else if (temp == "beldaNor.ecGroupBox")
                {
                    ((ecGroupBox)control).LoadCaption();
                    // A group box sets its own text and then recurses, so the controls inside it
                    // get their captions too. Buttons, labels, radio buttons and check boxes do
                    // not recurse.
                    LoadCaptions(((ecGroupBox)control).Controls);
                }
                else if (control.HasChildren == true)
                {
                    // Any other container is searched for caption-aware children without changing
                    // its own text.
                    LoadCaptions(control.Controls);
                }
            }
        }
    }

#endregion
#region ecButton
    /// <summary>
    /// Button whose Text can be replaced from the caption table by number. ecLabel, ecCheckBox,
    /// ecGroupBox and ecRadioButton below follow the same pattern.
    /// </summary>
    public class ecButton : System.Windows.Forms.Button
    {
        private int m_captionID;

        /// <summary>
        /// Constructor
        /// </summary>
        public ecButton()
        {
            // Stays false if InitializeComponent throws. The finally block then disposes the
            // half-built control before the exception continues upward.
            bool enter_catch = false;
            try
            {
                InitializeComponent();

                m_captionID = 0;
                enter_catch = true;
            }
            finally
            {
                if (enter_catch == false)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// CaptionID
        /// </summary>
        [Category("Appearance"),
        DefaultValue(0),
        Description("Sets caption ID"),
        Browsable(true)]
        public int CaptionID
        {
            get
            {
                int captionIDRet = m_captionID;
                return captionIDRet;
            }
            set
            {
                m_captionID = value;
            }
        }
        /// <summary>
        /// LoadCaption
        /// </summary>
        public void LoadCaption()
        {
            // CaptionID 0, the default, means no caption, so the design-time Text is kept. Any
            // positive ID replaces Text, giving "ID=n" when that caption is missing or ShowIDs is
            // on.
            if (m_captionID > 0)
            {
                this.Text = CCaptions.GetCaption(m_captionID);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


        }
        #endregion

        /// <summary>
        /// With disposing true, this frees the components container and then the base control. The
        /// base call sits in finally so it runs even if the first step throws. With disposing
        /// false, it only forwards to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    #region Components graphics resource deallocations
                    if (components != null)
                        components.Dispose();
                    #endregion
                }
                finally
                {
                    base.Dispose (true);
                }
            }
            else	// disposing == false
            {
                // Release unmanaged resources. If disposing is false,
                // only the following code is executed.
                //
                base.Dispose(false);
            }
            return;
        }
    }
#endregion
#region ecLabel
	/// <summary>
	/// Summary description for ecLabel.
	/// </summary>
    public class ecLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// Same caption pattern as ecButton: 0 means keep the design-time text.
        /// </summary>
        private int m_captionID;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public ecLabel()
        {
            bool enter_catch = false;
            try
            {
                InitializeComponent();

                m_captionID = 0;

                enter_catch = true;
            }
            finally
            {
                if (enter_catch == false)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// CaptionID
        /// </summary>
        [Category("Appearance"),
        DefaultValue(0),
        Description("Sets caption ID"),
        Browsable(true)]
        public int CaptionID
        {
            get
            {
                int captionIDRet = m_captionID;
                return captionIDRet;
            }
            set
            {
                m_captionID = value;
            }
        }

        /// <summary>
        /// LoadCaption
        /// </summary>
        public void LoadCaption()
        {
            // Only positive IDs change Text, so a label with no ID keeps its design-time text.
            if (m_captionID > 0)
            {
                this.Text = CCaptions.GetCaption(m_captionID);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


        }
        #endregion
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    #region Components graphics resource deallocations
                    if (components != null)
                        components.Dispose();
                    #endregion
                }
                finally
                {
                    base.Dispose (true);
                }
            }
            else	// disposing == false
            {
                // Release unmanaged resources. If disposing is false,
                // only the following code is executed.
                //
                base.Dispose(false);
            }
            return;
        }
    }
#endregion
#region ecCheckBox
    public class ecCheckBox: System.Windows.Forms.CheckBox
    {
        private int m_captionID;
        /// <summary>
        /// Plain flag with no effect inside this class; setting it changes no check behavior here.
        /// </summary>
        private bool m_ignoreChange;

        /// <summary>
        /// Constructor
        /// </summary>
        public ecCheckBox()
        {
            bool enter_catch = false;
            try
            {
                InitializeComponent();

                m_captionID = 0;
                m_ignoreChange = false;

                enter_catch = true;
            }
            finally
            {
                if (enter_catch == false)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// CaptionID
        /// </summary>
        [Category("Appearance"),
        DefaultValue(0),
        Description("Sets caption ID"),
        Browsable(true)]
        public int CaptionID
        {
            get
            {
                int captionIDRet = m_captionID;
                return captionIDRet;
            }
            set
            {
                m_captionID = value;
            }
        }
        /// <summary>
        /// IgnoreChange
        /// </summary>
        public bool IgnoreChange
        {
            get
            {
                bool ignoreChangeRet = m_ignoreChange;
                return ignoreChangeRet;
            }
            set
            {
                m_ignoreChange = value;
            }
        }
        /// <summary>
        /// LoadCaption
        /// </summary>
        public void LoadCaption()
        {
            if (m_captionID > 0)
            {
                this.Text = CCaptions.GetCaption(m_captionID);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


        }
        #endregion

        protected override void Dispose(bool disposing)
        {                
            if (disposing)
            {
                try
                {
                    #region Components graphics resource deallocations
                    if (components != null)
                        components.Dispose();
                    #endregion
                }
                finally
                {
                    base.Dispose (true);
                }
            }
            else	// disposing == false
            {
                // Release unmanaged resources. If disposing is false,
                // only the following code is executed.
                //
                base.Dispose(false);
            }
            return;
        }
    }
#endregion
#region ecGroupBox
    /// <summary>
    /// Group box whose caption LoadCaptions loads before visiting its child controls.
    /// </summary>
    public class ecGroupBox: System.Windows.Forms.GroupBox
    {
        private int m_captionID;

        /// <summary>
        /// Constructor
        /// </summary>
        public ecGroupBox()
        {
            bool enter_catch = false;
            
            try
            {
                InitializeComponent();

                m_captionID = 0;

                enter_catch = true;
            }
            finally
            {
                if (enter_catch == false)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// CaptionID
        /// </summary>
        [Category("Appearance"),
        DefaultValue(0),
        Description("Sets caption ID"),
        Browsable(true)]
        public int CaptionID
        {
            get
            {
                int captionIDRet = m_captionID;
                return captionIDRet;
            }
            set
            {
                m_captionID = value;
            }
        }
        /// <summary>
        /// LoadCaption
        /// </summary>
        public void LoadCaption()
        {
            // Only positive IDs change Text.
            if (m_captionID > 0)
            {
                this.Text = CCaptions.GetCaption(m_captionID);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


        }
        #endregion

        protected override void Dispose(bool disposing)
        {                
            if (disposing)
            {
                try
                {
                    #region Components graphics resource deallocations
                    if (components != null)
                        components.Dispose();
                    #endregion
                }
                finally
                {
                    base.Dispose (true);
                }
            }
            else	// disposing == false
            {
                // Release unmanaged resources. If disposing is false,
                // only the following code is executed.
                //
                base.Dispose(false);
            }
            return;
        }
    }
#endregion
#region ecRadioButton
/// <summary>
/// Same caption pattern as ecButton.
/// </summary>
public class ecRadioButton: System.Windows.Forms.RadioButton
	{
        private int m_captionID;

        /// <summary>
        /// Constructor
        /// </summary>
        public ecRadioButton()
        {
            bool enter_catch = false;

            try
            {
                InitializeComponent();

                m_captionID = 0;

                enter_catch = true;
            }
            finally
            {
                if (enter_catch == false)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// CaptionID
        /// </summary>
        [Category("Appearance"),
        DefaultValue(0),
        Description("Sets caption ID"),
        Browsable(true)]
        public int CaptionID
        {
            get
            {
                int captionIDRet = m_captionID;
                return captionIDRet;
            }
            set
            {
                m_captionID = value;
            }
        }
        /// <summary>
        /// LoadCaption
        /// </summary>
        public void LoadCaption()
        {
            if (m_captionID > 0)
            {
                this.Text = CCaptions.GetCaption(m_captionID);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {


        }
        #endregion

        protected override void Dispose(bool disposing)
        {                
            if (disposing)
            {
                try
                {
                    #region Components graphics resource deallocations
                    if (components != null)
                        components.Dispose();
                    #endregion
                }
                finally
                {
                    base.Dispose (true);
                }
            }
            else	// disposing == false
            {
                // Release unmanaged resources. If disposing is false,
                // only the following code is executed.
                //
                base.Dispose(false);
            }
            return;
        }
    }
#endregion
#region ecCheckedListBox
    /// <summary>
    /// Checked list box whose items carry an enabled flag. Disabled items are drawn in gray text
    /// and can only move to the indeterminate check state.
    /// </summary>
    public class ecCheckedListBox: System.Windows.Forms.CheckedListBox
    {
        /// <summary>
        /// List entry wrapping display text, an enabled flag fixed at construction, and a
        /// caller-owned tag. The list shows ToString, which returns the text.
        /// </summary>
        public class CheckedListBoxItem
        {
            private string m_text;
            private bool m_enabled;
            private object m_tag;

            /// <summary>
            /// Init
            /// </summary>
            /// <param name="text"></param>
            /// <param name="enabled"></param>
            /// <param name="tag"></param>
            public CheckedListBoxItem(string text, bool enabled, object tag)
            {
                m_text = text;
                m_enabled = enabled;
                m_tag = tag;
            }
            /// <summary>
            /// Init
            /// </summary>
            /// <param name="text"></param>
            /// <param name="enabled"></param>
            public CheckedListBoxItem(string text, bool enabled)
            {
                m_text = text;
                m_enabled = enabled;
                m_tag = null;
            }
            /// <summary>
            /// This single-argument form makes the item enabled with no tag.
            /// </summary>
            public CheckedListBoxItem(string text)
            {
                m_text = text;
                m_enabled = true;
                m_tag = null;
            }

            /// <summary>
            /// Enabled
            /// </summary>
            public bool Enabled
            {
                get
                {
                    bool enabledRet = m_enabled;
                    return enabledRet;
                }
            }

            /// <summary>
            /// Tag
            /// </summary>
            public object Tag
            {
                get
                {
                    object tagRet = m_tag;
                    return tagRet;
                }
                set
                {
                    m_tag = value;
                }
            }
            /// <summary>
            /// to String
            /// </summary>
            /// <returns></returns>
            public override string ToString()        // override Object.ToString()
            {
                string toStringRet = m_text;
                return toStringRet;
            }
        }

        /// <summary>
        /// Plain flag like ecCheckBox.IgnoreChange; OnItemCheck does not consult it.
        /// </summary>
        private bool m_ignoreChange;
        /// <summary>
        /// Constructor
        /// </summary>
        public ecCheckedListBox()
        {
            // Unlike the other controls here, there is no InitializeComponent step, so the guard
            // only covers setting the flag.
            bool enter_catch = false;
            
            try
            {
                m_ignoreChange = false;

                enter_catch = true;
            }
            finally
            {
                if (enter_catch == false)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// IgnoreChange
        /// </summary>
        public bool IgnoreChange
        {
            get
            {
                bool ignoreChangeRet = m_ignoreChange;
                return ignoreChangeRet;
            }
            set
            {
                m_ignoreChange = value;
            }
        }
        /// <summary>
        /// AddItem
        /// </summary>
        /// <param name="text"></param>
        /// <param name="enabled"></param>
        /// <param name="checked"></param>
        /// <param name="tag"></param>
        public void AddItem(string text, bool enabled, bool @checked, object tag)
        {
            // Enabled items take the check flag directly, as Checked or Unchecked.
            if (enabled == true)
            {
                Items.Add(new CheckedListBoxItem(text, true, tag), @checked);
            }
            else
            {
                CheckState state;

                // A disabled item meant to look checked is added as Indeterminate instead of
                // Checked. That matches OnItemCheck, which lets disabled items change only to
                // Indeterminate.
                if (@checked == true)
                    state = CheckState.Indeterminate;
                else
                    state = CheckState.Unchecked;
                Items.Add(new CheckedListBoxItem(text, false, tag), state);
            }
        }
        /// <summary>
        /// AddItem
        /// </summary>
        /// <param name="text"></param>
        /// <param name="enabled"></param>
        /// <param name="checked"></param>
        public void AddItem(string text, bool enabled, bool @checked)
        {
            // Overloads without a tag pass null. Those taking a caption ID resolve the text first
            // and then follow the same path.
            AddItem(text, enabled, @checked, null);
        }
        /// <summary>
        /// AddItem
        /// </summary>
        /// <param name="captionID"></param>
        /// <param name="enabled"></param>
        /// <param name="checked"></param>
        /// <param name="tag"></param>
        public void AddItem(int captionID, bool enabled, bool @checked, object tag)
        {
            string text = null;
            // Text comes from the caption table, so CCaptions.Initialize must have run; a missing
            // caption yields "ID=n".
            text = CCaptions.GetCaption(captionID);
            AddItem(text, enabled, @checked, tag);
        }
        /// <summary>
        /// AddItem
        /// </summary>
        /// <param name="captionID"></param>
        /// <param name="enabled"></param>
        /// <param name="checked"></param>
        public void AddItem(int captionID, bool enabled, bool @checked)
        {
            string text = null;
            text = CCaptions.GetCaption(captionID);
            AddItem(text, enabled, @checked);
        }
        /// <summary>
        /// OnDrawItem
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            DrawItemEventArgs temp = null;
            CheckedListBoxItem item = null;
            temp = e;

            // Negative indices and an empty list return without drawing.
            if (e.Index < 0 || e.Index > Items.Count || Items.Count == 0)
            {
                return;
            }
            // Every item must be a CheckedListBoxItem, which holds when items are added through
            // AddItem; any other object here makes the cast throw.
            item = (CheckedListBoxItem)Items[e.Index];
            if (item.Enabled == false)
            {
                Color backColor = e.BackColor;
                Color foreColor = SystemColors.GrayText;
                Rectangle bounds = e.Bounds;
                // Keeps the same graphics, font, bounds, index and state and swaps only the fore
                // color for SystemColors.GrayText. Base drawing then renders the item grayed while
                // keeping its selection background.
                temp = new DrawItemEventArgs(e.Graphics, e.Font, bounds, e.Index, e.State, foreColor, backColor);
            }
            // Enabled items pass the original arguments through unchanged.
            base.OnDrawItem(temp);
        }
        /// <summary>
        /// OnItemCheck
        /// </summary>
        /// <param name="e"></param>
        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            CheckedListBoxItem item = null;
            if (e.Index < 0 || e.Index > Items.Count)
            {
                return;
            }
            item = (CheckedListBoxItem)Items[e.Index];
            // Disabled items skip base.OnItemCheck, so no ItemCheck event is raised for them.
            if (item.Enabled == false)
            {
                //
                // Disabled items can only enter the indeterminate state
                //
                if (e.NewValue != CheckState.Indeterminate)
                {
                    // Any change other than to Indeterminate is undone by restoring the current
                    // value. For example, a click asking for Checked on a disabled Unchecked item
                    // leaves it Unchecked, and a click on a disabled Indeterminate item leaves it
                    // Indeterminate.
                    e.NewValue = e.CurrentValue;
                }
            }
            else
            {
                // Enabled items get the normal handling, which raises ItemCheck.
                base.OnItemCheck(e);
            }
        }
    }
#endregion
}
