/*
 * Models one form control of any supported kind and carries it through its life: Load fills the
 * fields from `wb` under keys prefixed "Form{n}/Control{m}/", GetGUIProps publishes a
 * kind-dependent property list, and Save writes the same keys back. For running, CreateRuntime
 * builds a Windows Forms control matching m_controlType, and InitRuntime copies the stored values
 * onto it and hooks the click, double-click and key-press handlers. Each handler starts a worker
 * thread that runs EventThread, which calls the configured function through GBForm.GUIBuilder and
 * then clears the matching in-cycle flag. GBForm and ControlNumber must be set before Load, Save
 * or any event runs. CreateRuntime must run before InitRuntime, which dereferences the runtime
 * control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading;
using beldaNor;
using System.Reflection;

namespace renleRio
{
  /// <summary>
  /// Base model shared by every control kind; m_controlType chooses the branch taken in Copy,
  /// CreateRuntime, GetGUIProps, InitRuntime, Load and Save. Kind-specific branches cast this to
  /// CGBTextBox, CGBLed, CGBVideoBox and the others, so the object's actual class has to match
  /// m_controlType or the cast throws InvalidCastException.
  /// </summary>
  public class CGBControl          
  {
    /// <summary>
    /// Save stores this as an int and Load casts the int back, so the numeric values are what saved
    /// data depends on; VisualStyle (0) is both the constructor default and Load's fallback.
    /// </summary>
    public enum EBackColorMode
    {
      User = 1,
      VisualStyle = 0
    };
    /// <summary>
    /// Numbering starts at 1, so GUI is 2 and Runtime is 3.
    /// </summary>
    public enum EPropertyMode
    {
      All = 1,
      GUI,
      Runtime
    };

    /// <summary>
    /// Combined with GBForm.FormNumber into the storage key prefix and into the event task id; for
    /// form 2 and control 5 the name key is "Form2/Control5/Name".
    /// </summary>
    public int ControlNumber;
    /// <summary>
    /// Owning form; Load, Save and EventThread all dereference it, so it must be non-null before
    /// any of them runs.
    /// </summary>
    public CGBForm GBForm;

    protected Color m_backColor;             
    protected EBackColorMode m_backColorMode;
    protected BorderStyle m_borderStyle;
    protected BorderStyle m_defaultBorderStyle;
    protected bool m_changed;       // control's GUI properties have been changed
    protected bool m_checked;
    protected int m_childIndex;
    /// <summary>
    /// The in-cycle flags are set on the UI thread when an event thread starts and are cleared by
    /// EventThread once the called task returns; while one is true, new clicks or double clicks of
    /// that kind start no thread and are dropped.
    /// </summary>
    protected bool m_clickInCycle;  // clicked in cycle?
    protected bool m_dblClickInCycle;  // double clicked in cycle?
    /// <summary>
    /// Not assigned by the constructor; every switch in this class reads it to decide which
    /// properties and runtime types apply.
    /// </summary>
    protected EGBObjectTypes m_controlType;
    protected Color m_defaultBackColor;
    protected Color m_defaultForeColor;
    protected int m_defaultHeight;
    protected ContentAlignment m_defaultImageAlign;
    protected ContentAlignment m_defaultTextAlign;
    protected int m_defaultWidth;
    /// <summary>
    /// Design-time counterpart of m_runtimeControl; Save reads its current parent and position, and
    /// InitFromComponent writes the tab index into it.
    /// </summary>
    protected Control m_designControl; // control in design model
    protected ContextMenu m_designContextMenu;  // context menu in design mode
    protected MainMenu m_designMainMenu;  // main menu in design mode
    protected MenuItem m_designMenuItem;  // menu control in design mode
    protected System.Windows.Forms.Timer m_designTimer; // control in design model
    protected ToolStripItem m_designToolStripItem; // control in design model
    protected bool m_enabled;
    protected CGBGUIEvents m_events;
    protected EGBTaskTypes m_eventTaskType;
    protected Font m_font;                      
    protected Color m_foreColor;
    protected int m_height;                 
    protected string m_imageFile;
    protected ContentAlignment m_imageAlign;
    protected bool m_keyPressInCycle;  // key pressed in cycle?
    /// <summary>
    /// Null until InitRuntime finds a KeyPress function. UserKeyPress enqueues boxed chars on the
    /// UI thread and EventThread dequeues them on the worker thread.
    /// </summary>
    protected Queue m_keyPressQueue;  // holds queued characters pressed
    protected int m_left;                 
    protected bool m_multiline;
    protected string m_name;                 
    /// <summary>
    /// m_owner and m_ownerItem have no assignment in this class and are exposed only through
    /// read-only properties.
    /// </summary>
    protected string m_owner;             // who owns the control                        
    protected string m_ownerItem;         // item in owner that invokes the control                                         
    /// <summary>
    /// Save overwrites this with the live design parent's name when a design control with a parent
    /// exists.
    /// </summary>
    protected string m_parentName;           // declared as string because need parent name while loading 
    /// <summary>
    /// Filled by CreateRuntime for kinds that have a runtime control; the event handlers and
    /// EventThread use it as the sender's control.
    /// </summary>
    protected Control m_runtimeControl;  // control in runtime mode 
    /// <summary>
    /// Set by InitRuntime to the image path only when that file exists, so it stays "" if the image
    /// is missing.
    /// </summary>
    protected string m_runtimeImage;     // store for bitmap to display (actual file name)    
    protected ToolStripItem m_runtimeToolStripItem; // control in runtime mode
    protected bool m_sorted;                     // combobox or listbox sorted?    
    protected int m_tabIndex;               
    protected string m_text;           
    protected ContentAlignment m_textAlign;
    protected string m_toolTipText; 
    protected int m_top;                
    protected bool m_visible;             
    protected int m_width;                

    //-----------------------------------------------------
    public CGBControl()
    {        
      // define used local fields
      m_checked = false;
      m_childIndex = 0;
      m_clickInCycle = false;
      m_dblClickInCycle = false;
      // The default colours are assigned before the current colours because the next lines copy
      // them; reversing the order would copy unset values.
      m_defaultBackColor = SystemColors.Control;
      m_backColor = m_defaultBackColor;
      m_backColorMode = EBackColorMode.VisualStyle;
      // BorderStyle.None is both the starting border and the default Load falls back to when the
      // key is absent.
      m_defaultBorderStyle = BorderStyle.None;
      m_borderStyle = m_defaultBorderStyle;
      m_defaultForeColor = SystemColors.ControlText; 
      m_foreColor = m_defaultForeColor;
      // Width and height defaults of 100 are set before m_height and m_width read them; Load and
      // GetGUIProps reuse the same defaults.
      m_defaultHeight = 100;
      m_defaultImageAlign = ContentAlignment.MiddleCenter;
      m_defaultTextAlign = ContentAlignment.TopLeft;
      m_defaultWidth = 100;
      m_designControl = null;      
      m_enabled = true;
      // The event collection is created once here; Load, Save and InitRuntime look up its entries
      // by name ("Click", "DblClick", "KeyPress") or by index.
      m_events = new CGBGUIEvents();
      m_eventTaskType = EGBTaskTypes.Normal;
      // A new control starts at 8.25 points, while Load falls back to 9.0 when no FontSize key is
      // stored.
      m_font = new Font("Microsoft Sans Serif", 8.25F);      
      m_height = m_defaultHeight;
      m_imageAlign = m_defaultImageAlign;
      m_left = 0; 
      m_keyPressInCycle = false;
      // m_keyPressQueue stays null until InitRuntime, and m_text is not set here, so Text is null
      // on a fresh control; Save writes "" in that case.
      m_keyPressQueue = null;          
      m_multiline = false;
      m_name = "Control";      
      m_parentName = "";          
      m_imageFile = ""; 
      m_runtimeControl = null;                     
      m_runtimeImage = "";    
      m_sorted = false;              
      m_tabIndex = 0;                
      m_textAlign = m_defaultTextAlign;          
      m_toolTipText = "";        
      m_top = 0;               
      m_visible = true;             
      m_width = m_defaultWidth;              

    }
    //-----------------------------------------------------
    public EGBObjectTypes ControlType
    {
      get
      {
        // There is no setter, so the kind cannot be changed through this property.
        return(m_controlType);
      }
    }
    //-----------------------------------------------------
    public Color BackColor
    {
      get
      {
        return(m_backColor);
      }
      set
      {
        m_backColor = value;
      }
    }
    //-----------------------------------------------------
    public EBackColorMode BackColorMode
    {
      get
      {
        return(m_backColorMode);
      }
      set
      {
        m_backColorMode = value;
      }
    }
    //-----------------------------------------------------
    public BorderStyle BorderStyle
    {
      get
      {
        return(m_borderStyle);
      }
      set
      {
        m_borderStyle = value;
      }
    }
    //-----------------------------------------------------   
    public int ChildIndex
    {
      get
      {
        return(m_childIndex);
      }
      set
      {
        m_childIndex = value;
      }
    }
    //-----------------------------------------------------
    public Control DesignControl
    {
      get
      {
        return(m_designControl);
      }
      // InitFromComponent writes the tab index through this reference, so it has to be assigned
      // before that call.
      set
      {
        m_designControl = value;
      }
    }
    //-----------------------------------------------------
    public System.Windows.Forms.Timer DesignTimer
    {
      get
      {
        return (m_designTimer);
      }
      set
      {
        m_designTimer = value;
      }
    }
    //-----------------------------------------------------
    public ToolStripItem DesignToolStripItem
    {
      get
      {
        return (m_designToolStripItem);
      }
      set
      {
        m_designToolStripItem = value;
      }
    }

    //-----------------------------------------------------
    public MainMenu DesignMainMenu
    {
      get
      {
        return (m_designMainMenu);
      }
      set
      {
        m_designMainMenu = value;
      }
    }
    //-----------------------------------------------------
    public ContextMenu DesignContextMenu
    {
      get
      {
        return (m_designContextMenu);
      }
      set
      {
        m_designContextMenu = value;
      }
    }
    //-----------------------------------------------------
    public MenuItem DesignMenuItem
    {
      get
      {
        return (m_designMenuItem);
      }
      set
      {
        m_designMenuItem = value;
      }
    }
    //-----------------------------------------------------
    //-----------------------------------------------------
    public bool Enabled
    {
      get
      {
        return(m_enabled);
      }
      set
      {
        m_enabled = value;
      }
    }
    //-----------------------------------------------------
    public CGBGUIEvents Events
    {
      get
      {
        // Returns the stored collection itself, so changing an entry's Function changes what Save
        // writes and what InitRuntime wires.
        return(m_events);
      }
    }
    //-----------------------------------------------------
    public EGBTaskTypes EventTaskType
    {
      get
      {
        return (m_eventTaskType);
      }
      set
      {
        m_eventTaskType = value;
      }
    }
    //-----------------------------------------------------
    public Font Font
    {
      get
      {
        return(m_font);
      }
      set
      {
        // Stores the given reference unchanged, so the caller and this control share one Font
        // object; Copy clones the font before passing it here.
        m_font = value;
      }
    }
    //-----------------------------------------------------
    public Color ForeColor
    {
      get
      {
        return(m_foreColor);
      }
      set
      {
        m_foreColor = value;
      }
    }
    //-----------------------------------------------------
    public int Height
    {
      get
      {
        return(m_height);
      }
      set
      {
        m_height = value;
      }
    }
    //-----------------------------------------------------
    public string Image
    {
      get
      {
        // Returns the stored file path, not a bitmap; InitRuntime loads the bitmap from this path.
        return(m_imageFile);
      }
      set
      {
        m_imageFile = value;
      }
    }
    //-----------------------------------------------------
    public ContentAlignment ImageAlign
    {
      get
      {
        return (m_imageAlign);
      }
      set
      {
        m_imageAlign = value;
      }
    }        
    //-----------------------------------------------------
    public int Left
    {
      get
      {
        return(m_left);
      }
      set
      {
        m_left = value;
      }
    }
    //-----------------------------------------------------
    public string Name
    {
      get
      {
        return(m_name);
      }
      set
      {
        m_name = value;
      }
    }
    //-----------------------------------------------------
    public string ParentName
    {
      get
      {
        return(m_parentName);
      }
      set
      {
        m_parentName = value;
      }
    }
    //-----------------------------------------------------
    public string Owner
    {
      get
      {
        // Read-only here; m_owner has no assignment in this class, so this returns whatever a
        // derived type stored or null.
        return(m_owner);
      }
    }
    //-----------------------------------------------------
    public string OwnerItem
    {
      get
      {
        return (m_ownerItem);
      }
    }
    //-----------------------------------------------------
    public Control RuntimeControl
    {
      get
      {
        return(m_runtimeControl);
      }
      set
      {
        m_runtimeControl = value;
      }
    }
    //-----------------------------------------------------
    public string RuntimeImage
    {
      get
      {
        return(m_runtimeImage);
      }
      set
      {
        m_runtimeImage = value;
      }
    }
    //-----------------------------------------------------
    public ToolStripItem RuntimeToolStripItem
    {
      get
      {
        // No setter exists, and m_runtimeToolStripItem is never assigned in this class.
        return (m_runtimeToolStripItem);
      }
    }
    //-----------------------------------------------------
    public bool Sorted
    {
      get
      {
        return(m_sorted);
      }
      set
      {
        m_sorted = value;
      }
    }
    //-----------------------------------------------------    
    public int TabIndex
    {
      get
      {
        return(m_tabIndex);
      }
      set
      {
        m_tabIndex = value;
      }
    }    
    //-----------------------------------------------------
    public string Text
    {
      get
      {
        // Null for a control that was neither loaded nor given text, because the constructor does
        // not initialise m_text.
        return(m_text);
      }
      set
      {
        m_text = value;
      }
    }
    //-----------------------------------------------------
    public ContentAlignment TextAlign
    {
      get
      {
        return(m_textAlign);
      }
      set
      {
        m_textAlign = value;
      }
    }
    //-----------------------------------------------------
    public string ToolTipText
    {
      get
      {
        return(m_toolTipText);
      }
      set
      {
        m_toolTipText = value;
      }
    }
    //-----------------------------------------------------
    public int Top
    {
      get
      {
        return(m_top);
      }
      set
      {
        m_top = value;
      }
    }
    //-----------------------------------------------------
    public bool Visible
    {
      get
      {
        return(m_visible);
      }
      set
      {
        m_visible = value;
      }
    }
    //-----------------------------------------------------
    public int Width
    {
      get
      {
        return(m_width);
      }
      set
      {
        m_width = value;
      }
    }
    //-----------------------------------------------------
    public virtual void Copy(CGBControl srcControl)
    {
      // Copies values from srcControl into this control: first the common properties, then those
      // specific to this control's kind. The source must be of the same class as this object for
      // the kind-specific casts to succeed.
      CGBTextBox dstTextBox = null;
      CGBTextBox srcTextBox = null;
      CGBLed ledDst = null;      
      CGBLed ledSrc = null;      
      CGBVideoBox videoDst = null;      
      CGBVideoBox videoSrc = null;      

      //make sure not to do timers, this is done in their entity
      if( srcControl.ControlType != EGBObjectTypes.G_TIMER )
      {      
        BackColor = srcControl.BackColor;
        BackColorMode = srcControl.BackColorMode;
        BorderStyle = srcControl.BorderStyle;
        ChildIndex = srcControl.ChildIndex;
        Enabled = srcControl.Enabled;       
        // The font is cloned so later changes to either control's Font object do not affect the
        // other.
        Font = (Font)srcControl.Font.Clone();
        ForeColor = srcControl.ForeColor;      
        Height = srcControl.Height;
        Image = srcControl.Image;      
        ImageAlign = srcControl.ImageAlign;        
        Left = srcControl.Left;      
        ParentName = srcControl.ParentName;
        Sorted = srcControl.Sorted;      
        Text = srcControl.Text;      
        TextAlign = srcControl.TextAlign;      
        ToolTipText = srcControl.ToolTipText;      
        Top = srcControl.Top;      
        Width = srcControl.Width;      
        Visible = srcControl.Visible;      
      }

      // Switches on this object's kind, not the source's, and casts the source to the same class;
      // a source of another kind makes the cast throw.
      switch(m_controlType)
      {        
        case EGBObjectTypes.G_TEXTBOX:  //TextBox
          dstTextBox = (CGBTextBox)this;
          srcTextBox = (CGBTextBox)srcControl;
          dstTextBox.Multiline = srcTextBox.Multiline;
          dstTextBox.PasswordChar = srcTextBox.PasswordChar;
          dstTextBox.ReadOnly = srcTextBox.ReadOnly;
          dstTextBox.ScrollBars = srcTextBox.ScrollBars;
          // For text boxes, TextAlign is copied again through CGBTextBox, the same member
          // InitRuntime and GetGUIProps use for this kind.
          dstTextBox.TextAlign = srcTextBox.TextAlign;
          dstTextBox.Variable = srcTextBox.Variable;
          dstTextBox.WordWrap = srcTextBox.WordWrap;
          break;

        case EGBObjectTypes.G_CHECKBOX:  //CheckBox
          CGBCheckBox dstCheckBox = (CGBCheckBox)this;
          CGBCheckBox srcCheckBox = (CGBCheckBox)srcControl;
          dstCheckBox.Checked = srcCheckBox.Checked;
          break;

        case EGBObjectTypes.G_LISTBOX:  //ListBox
          break;

        case EGBObjectTypes.G_RADIOBUTTON:  //RadioButton
          CGBRadioButton dstRadioButton = (CGBRadioButton)this;
          CGBRadioButton srcRadioButton = (CGBRadioButton)srcControl;
          dstRadioButton.Checked = srcRadioButton.Checked;
          break;

        case EGBObjectTypes.G_GROUPBOX:  //GroupBox
          break;

        case EGBObjectTypes.G_PICTUREBOX:  //PictureBox
          CGBPictureBox dstPicture = (CGBPictureBox)this;
          CGBPictureBox srcPicture= (CGBPictureBox)srcControl;
          dstPicture.SizeMode = srcPicture.SizeMode;
          break;

        case EGBObjectTypes.G_COMBOBOX:  //ComboBox
          CGBComboBox dstComboBox = (CGBComboBox)this;
          CGBComboBox srcComboBox = (CGBComboBox)srcControl;
          dstComboBox.DropDownStyle = srcComboBox.DropDownStyle;
          break;

        case EGBObjectTypes.G_TIMER:  //Timer
          break;

        case EGBObjectTypes.G_MENU:  //Menu
          break;

        case EGBObjectTypes.G_MENUITEM:  //MenuItem
          break;

        case EGBObjectTypes.G_LED:  //Led
          //set Led controls, this is in addition to the controls
          //generic to all controls
          ledDst = (CGBLed)this;
          ledSrc = (CGBLed)srcControl;
          // LED state settings and both image paths are copied as they are, so the two LEDs refer
          // to the same image files.
          ledDst.AllowStateChange = ledSrc.AllowStateChange;
          ledDst.ImageOff = ledSrc.ImageOff;
          ledDst.ImageOn = ledSrc.ImageOn;
          ledDst.IOBit = ledSrc.IOBit;
          ledDst.IOType = ledSrc.IOType;
          break;

        case EGBObjectTypes.G_VIDEOBOX:  //VideoBox          
          videoDst = (CGBVideoBox)this;
          videoSrc = (CGBVideoBox)srcControl;
          // Camera, graphics and video flags are copied together, so the copy shows the same
          // camera setup as the source.
          videoDst.Camera = videoSrc.Camera;
          videoDst.GraphicsEnabled = videoSrc.GraphicsEnabled;
          videoDst.VideoEnabled = videoSrc.VideoEnabled;
          break;
      }
    }
    //-----------------------------------------------------
    public virtual void CreateRuntime() 
    {

      // Each listed kind gets a new runtime control. Timer, menu item, G_CONTROLS and any kind not
      // listed leave m_runtimeControl as it was, which is null if nothing set it. InitRuntime
      // needs a non-null control afterwards.
      switch (m_controlType)
      { 
        case EGBObjectTypes.G_BUTTON:  //Button
          m_runtimeControl = new System.Windows.Forms.Button();
          break;

        case EGBObjectTypes.G_LABEL:  //Label
          m_runtimeControl = new System.Windows.Forms.Label();
          break;

        case EGBObjectTypes.G_TEXTBOX:  //TextBox
          m_runtimeControl = new System.Windows.Forms.TextBox();
          break;

        case EGBObjectTypes.G_CHECKBOX:  //CheckBox
          m_runtimeControl = new System.Windows.Forms.CheckBox();
          break;

        case EGBObjectTypes.G_LISTBOX:  //ListBox
          m_runtimeControl = new System.Windows.Forms.ListBox();
          break;

        case EGBObjectTypes.G_RADIOBUTTON:  //RadioButton
          m_runtimeControl = new System.Windows.Forms.RadioButton();
          break;

        case EGBObjectTypes.G_GROUPBOX:  //GroupBox
          m_runtimeControl = new System.Windows.Forms.GroupBox();
          break;

        case EGBObjectTypes.G_PICTUREBOX:  //PictureBox
          m_runtimeControl = new System.Windows.Forms.PictureBox();
          break;

        case EGBObjectTypes.G_COMBOBOX:  //ComboBox
          m_runtimeControl = new System.Windows.Forms.ComboBox();
          break;

        case EGBObjectTypes.G_TIMER:  //Timer

          break;

        case EGBObjectTypes.G_MENU:  //Menu
          // Menu, LED and video box use types from the beldaNor namespace rather than stock
          // Windows Forms controls.
          m_runtimeControl = new beldaNor.Menu();
          break;

        case EGBObjectTypes.G_MENUITEM:  //MenuItem

          break;

        case EGBObjectTypes.G_LED:  //Led
          m_runtimeControl = new beldaNor.Led();
          break;

        case EGBObjectTypes.G_VIDEOBOX:  //VideoBox
          m_runtimeControl = new beldaNor.VideoBox();
          break;

        case EGBObjectTypes.G_CONTROLS:  

          break;

        case EGBObjectTypes.G_MENUSTRIP:
          // The menu-strip kind gets a MyMenuStrip; m_designToolStripItem and
          // m_runtimeToolStripItem are not touched here.
          m_runtimeControl = new MyMenuStrip();
          break;
      }        
      return;
    }    
    //-----------------------------------------------------
    public string GetControlTypeName()
    {
      // Maps the kind to a display name. G_MENUSTRIP also yields "Menu" and G_TOOLSTRIPMENUITEM
      // yields "MenuItem", so a name can stand for more than one kind. G_CONTROLS and any other
      // kind not listed fall to "Unknown".
      string typeName = "";
      switch (m_controlType)
      {
        case EGBObjectTypes.G_BUTTON:  //Button
          typeName = "Button";
          break;

        case EGBObjectTypes.G_LABEL:  //Label
          typeName = "Label";
          break;

        case EGBObjectTypes.G_TEXTBOX:  //TextBox
          typeName = "TextBox";
          break;

        case EGBObjectTypes.G_CHECKBOX:  //CheckBox
          typeName = "CheckBox";
          break;

        case EGBObjectTypes.G_LISTBOX:  //ListBox
          typeName = "ListBox";
          break;

        case EGBObjectTypes.G_RADIOBUTTON:  //RadioButton
          typeName = "RadioButton";
          break;

        case EGBObjectTypes.G_GROUPBOX:  //GroupBox
          typeName = "GroupBox";
          break;

        case EGBObjectTypes.G_PICTUREBOX:  //PictureBox
          typeName = "PictureBox";
          break;

        case EGBObjectTypes.G_COMBOBOX:  //ComboBox
          typeName = "ComboBox";
          break;

        case EGBObjectTypes.G_TIMER:  //Timer
          typeName = "Timer";
          break;

        case EGBObjectTypes.G_MENU:  //Menu
          typeName = "Menu";
          break;                  

        case EGBObjectTypes.G_MENUITEM:  //MenuItem
          typeName = "MenuItem";
          break;        

        case EGBObjectTypes.G_LED:  //Led
          typeName = "Led";
          break;

        case EGBObjectTypes.G_VIDEOBOX:  //VideoBox
          typeName = "VideoBox";
          break;

        case EGBObjectTypes.G_MENUSTRIP:
          typeName = "Menu";
          break;

        case EGBObjectTypes.G_TOOLSTRIPMENUITEM :  //MenuItem
          typeName = "MenuItem";
          break;

        case EGBObjectTypes.G_MAINMENU: //MainMenu
          typeName = "MainMenu";
          break;              
        default:
          typeName = "Unknown";
          break;
      }
      return(typeName);
    }
    //-----------------------------------------------------
    public virtual void GetGUIProps(CGBGUIProperties props, EPropertyMode mode)
    {
      // Clearing first lets repeated calls rebuild the list instead of adding duplicates. For a
      // picture box, this method makes 13 Create calls: ten common entries, then BorderStyle, then
      // Image and SizeMode. It skips TabIndex, Font, ForeColor, Text and the alignments.
      props.RemoveAll();

      // add properties for all non-system controls
      if(m_controlType != EGBObjectTypes.G_VIDEOBOX)
      {
        props.Create(EGBProps.GP_BACKCOLOR, "BackColor", EGBHelpIDs.GPHID_BACKCOLOR, m_backColor, "", true, true, CGBGUIProperty.EStyle.DropDown);
      }
      props.Create(EGBProps.GP_ENABLED, "Enabled", EGBHelpIDs.GPHID_ENABLED, m_enabled, "", true, true, CGBGUIProperty.EStyle.DropDown);
      props.Create(EGBProps.GP_EVENTTASKTYPE, "EventTaskType", EGBHelpIDs.GPHID_EVENTTASKTYPE, m_eventTaskType, "", true, true, CGBGUIProperty.EStyle.DropDown);
      props.Create(EGBProps.GP_HEIGHT, "Height", EGBHelpIDs.GPHID_HEIGHT, m_height, "", m_defaultHeight, true, CGBGUIProperty.EStyle.Edit,
                   CGBGUIProperty.EEditStyle.PosInteger, 4, "");
      props.Create(EGBProps.GP_LEFT, "Left", EGBHelpIDs.GPHID_LEFT, m_left, "", 0, true, CGBGUIProperty.EStyle.Edit, 
                   CGBGUIProperty.EEditStyle.PosInteger, 4, "");      
      // Name is passed as both the value and the display string, with no default value.
      props.Create(EGBProps.GP_NAME, "Name", EGBHelpIDs.GPHID_NAME, m_name, m_name, "", true, CGBGUIProperty.EStyle.Edit, 
                   CGBGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
      props.Create(EGBProps.GP_TOP, "Top", EGBHelpIDs.GPHID_TOP, m_top, "", 0, true, CGBGUIProperty.EStyle.Edit, 
                   CGBGUIProperty.EEditStyle.PosInteger, 4, "");      
      props.Create(EGBProps.GP_VISIBLE, "Visible", EGBHelpIDs.GPHID_VISIBLE, m_visible, "", true, true, CGBGUIProperty.EStyle.DropDown);      
      props.Create(EGBProps.GP_WIDTH, "Width", EGBHelpIDs.GPHID_WIDTH, m_width, "", m_defaultWidth, true, CGBGUIProperty.EStyle.Edit, 
                   CGBGUIProperty.EEditStyle.PosInteger, 4, "");
      // ToolTipText and Text take the same set of extra allowed characters.
      props.Create(EGBProps.GP_TOOLTIPTEXT, "ToolTipText", EGBHelpIDs.GPHID_TOOLTIPTEXT, m_toolTipText, m_toolTipText, "", true, 
                   CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 255, " '_()*&^%$#@.:+=-\\/<>\"?!,");
      // Picture boxes get no TabIndex entry; every other kind does.
      if(m_controlType != EGBObjectTypes.G_PICTUREBOX)
      {
        props.Create(EGBProps.GP_TABINDEX, "TabIndex", EGBHelpIDs.GPHID_TABINDEX, m_tabIndex, "", 0, true, CGBGUIProperty.EStyle.Edit,
                     CGBGUIProperty.EEditStyle.PosInteger, 4, "");
      }
      // Font and ForeColor are left out for picture and video boxes, the kinds that show an image
      // or video rather than text.
      if(m_controlType != EGBObjectTypes.G_PICTUREBOX && m_controlType != EGBObjectTypes.G_VIDEOBOX)
      {
        props.Create(EGBProps.GP_FONT, "Font", EGBHelpIDs.GPHID_FONT, m_font, "", "", true, CGBGUIProperty.EStyle.EllipsesButton);
        props.Create(EGBProps.GP_FORECOLOR, "ForeColor", EGBHelpIDs.GPHID_FORECOLOR, m_foreColor, "", true, true, CGBGUIProperty.EStyle.DropDown);
      }
      // Text is additionally left out for list boxes.
      if(m_controlType != EGBObjectTypes.G_LISTBOX && m_controlType != EGBObjectTypes.G_PICTUREBOX && m_controlType != EGBObjectTypes.G_VIDEOBOX)
      {
        props.Create(EGBProps.GP_TEXT, "Text", EGBHelpIDs.GPHID_TEXT, m_text, m_text, "", true, CGBGUIProperty.EStyle.Edit, 
                     CGBGUIProperty.EEditStyle.AlphaNumeric, 255, " '_()*&^%$#@.:+=-\\/<>\"?!,");
      }
      // Only button, label, check box, radio button and LED get the shared TextAlign and
      // ImageAlign entries; a text box gets its own TextAlign from CGBTextBox in the kind-specific
      // switch below.
      switch(m_controlType)
      {
        case EGBObjectTypes.G_BUTTON: 
        case EGBObjectTypes.G_LABEL:              
        case EGBObjectTypes.G_CHECKBOX:  
        case EGBObjectTypes.G_RADIOBUTTON:  
        case EGBObjectTypes.G_LED:          
          //add 'TextAlign' property last, makes properties pannel look better (root nodes grouped together)
          props.Create(EGBProps.GP_TEXTALIGN, "TextAlign", EGBHelpIDs.GPHID_TEXTALIGN, m_textAlign, "", "", true, CGBGUIProperty.EStyle.DropDown);        	
          props.Create(EGBProps.GP_IMAGEALIGN, "ImageAlign", EGBHelpIDs.GPHID_IMAGEALIGN, m_imageAlign, "", "", true, CGBGUIProperty.EStyle.DropDown);  
          break;

        case EGBObjectTypes.G_TEXTBOX:  
          break;

        case EGBObjectTypes.G_LISTBOX:  
          break;

        case EGBObjectTypes.G_GROUPBOX:  
          break;
      
        case EGBObjectTypes.G_PICTUREBOX:  
          break;

        case EGBObjectTypes.G_COMBOBOX:  
          break;

        case EGBObjectTypes.G_TIMER:  
          break;

        case EGBObjectTypes.G_MENU:
          break;

        case EGBObjectTypes.G_MENUITEM:  
          break;
      }
      // BorderStyle is offered only to label, text box, list box, picture box, LED and video box,
      // and its default is m_defaultBorderStyle.
      switch(m_controlType)
      {
        case EGBObjectTypes.G_LABEL: 
        case EGBObjectTypes.G_TEXTBOX:              
        case EGBObjectTypes.G_LISTBOX:  
        case EGBObjectTypes.G_PICTUREBOX:  
        case EGBObjectTypes.G_LED:
        case EGBObjectTypes.G_VIDEOBOX:             		
        	props.Create(EGBProps.GP_BORDERSTYLE, "BorderStyle", EGBHelpIDs.GPHID_BORDERSTYLE, m_borderStyle, "", m_defaultBorderStyle,
                         true, CGBGUIProperty.EStyle.DropDown);  
          break;

        case EGBObjectTypes.G_CHECKBOX:  
          break;

        case EGBObjectTypes.G_RADIOBUTTON:  
          break;

        case EGBObjectTypes.G_GROUPBOX:  
          break;

        case EGBObjectTypes.G_COMBOBOX:  
          break;

        case EGBObjectTypes.G_TIMER:  
          break;

        case EGBObjectTypes.G_MENU:  
          break;

        case EGBObjectTypes.G_MENUITEM:
          break;        
      }
      switch(m_controlType)
      {
        // Only buttons expose BackColorMode.
        case EGBObjectTypes.G_BUTTON:   //Button       
          props.Create(EGBProps.GP_BACKCOLORMODE, "BackColorMode", EGBHelpIDs.GPHID_BACKCOLORMODE, m_backColorMode, "", true, true, CGBGUIProperty.EStyle.DropDown);
          // Image passes the full path as the value and only the file name from ExtractFileName as
          // the display string.
          props.Create(EGBProps.GP_IMAGE, "Image", EGBHelpIDs.GPHID_IMAGE, m_imageFile, beldaNor.Utils.ExtractFileName(m_imageFile), "", true,
                       CGBGUIProperty.EStyle.EllipsesButton);                       
          break;

        case EGBObjectTypes.G_LABEL:  //Label                     
          props.Create(EGBProps.GP_IMAGE, "Image", EGBHelpIDs.GPHID_IMAGE, m_imageFile, beldaNor.Utils.ExtractFileName(m_imageFile), "", true,
                       CGBGUIProperty.EStyle.EllipsesButton);  
          break;

        case EGBObjectTypes.G_TEXTBOX:  //TextBox
          props.Create(EGBProps.GP_MULTILINE, "Multiline", EGBHelpIDs.GPHID_MULTILINE, m_multiline, "", false, true, CGBGUIProperty.EStyle.DropDown);
          // Text-box entries read their values through a CGBTextBox cast, so a text-box kind must
          // be a CGBTextBox object.
          props.Create(EGBProps.GP_PASSWORDCHAR, "PasswordChar", EGBHelpIDs.GPHID_PASSWORDCHAR, ((CGBTextBox)this).PasswordChar, "", "", true,
                       CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 1, " '_()*&^%$#@.:+=-\\/<>\"?!,");
          props.Create(EGBProps.GP_READONLY, "ReadOnly", EGBHelpIDs.GPHID_READONLY, ((CGBTextBox)this).ReadOnly, "", false, true, CGBGUIProperty.EStyle.DropDown);
          props.Create(EGBProps.GP_SCROLLBARS, "ScrollBars", EGBHelpIDs.GPHID_SCROLLBARS,((CGBTextBox)this).ScrollBars, "", "", true, CGBGUIProperty.EStyle.DropDown);
          props.Create(EGBProps.GP_TEXTALIGN, "TextAlign", EGBHelpIDs.GPHID_TEXTALIGN, ((CGBTextBox)this).TextAlign, "", "", true, CGBGUIProperty.EStyle.DropDown);
          props.Create(EGBProps.GP_UPDATE, "Update", EGBHelpIDs.GPHID_UPDATE, ((CGBTextBox)this).Update, "", "", true, CGBGUIProperty.EStyle.DropDown);          
          props.Create(EGBProps.GP_VARIABLE, "Variable", EGBHelpIDs.GPHID_VARIABLE, ((CGBTextBox)this).Variable, "", "", true, CGBGUIProperty.EStyle.DropDown);
          props.Create(EGBProps.GP_WORDWRAP, "WordWrap", EGBHelpIDs.GPHID_WORDWRAP, ((CGBTextBox)this).WordWrap, "", true, true, CGBGUIProperty.EStyle.DropDown); 
          break;   

        case EGBObjectTypes.G_CHECKBOX: //CheckBox
        case EGBObjectTypes.G_RADIOBUTTON:  //RadioButton		
          // Check boxes and radio buttons show the base m_checked value, which Load fills from the
          // "Checked" key.
          props.Create(EGBProps.GP_CHECKED, "Checked", EGBHelpIDs.GPHID_CHECKED, m_checked, "", false, true, CGBGUIProperty.EStyle.DropDown);	        	
          props.Create(EGBProps.GP_IMAGE, "Image", EGBHelpIDs.GPHID_IMAGE, m_imageFile, beldaNor.Utils.ExtractFileName(m_imageFile), "", true,
                       CGBGUIProperty.EStyle.EllipsesButton);    
          break;

        case EGBObjectTypes.G_LISTBOX:  //ListBox
          props.Create(EGBProps.GP_SORTED, "Sorted", EGBHelpIDs.GPHID_SORTED, m_sorted, "", false, true, CGBGUIProperty.EStyle.DropDown);  
          break;
      
        case EGBObjectTypes.G_GROUPBOX:  
          break;

        case EGBObjectTypes.G_PICTUREBOX:  //PictureBox
          props.Create(EGBProps.GP_IMAGE, "Image", EGBHelpIDs.GPHID_IMAGE, m_imageFile, beldaNor.Utils.ExtractFileName(m_imageFile), "", true,
                       CGBGUIProperty.EStyle.EllipsesButton);
          props.Create(EGBProps.GP_SIZEMODE, "SizeMode", EGBHelpIDs.GPHID_SIZEMODE, ((CGBPictureBox)this).SizeMode, "", "", true, CGBGUIProperty.EStyle.DropDown); 
          break;

        case EGBObjectTypes.G_COMBOBOX:  //ComboBox
          // Combo boxes get DropDownStyle from CGBComboBox and share the base Sorted value with
          // list boxes.
          props.Create(EGBProps.GP_DROPDOWNSTYLE, "DropDownStyle", EGBHelpIDs.GPHID_DROPDOWNSTYLE, ((CGBComboBox)this).DropDownStyle, "", false, true, CGBGUIProperty.EStyle.DropDown);
          props.Create(EGBProps.GP_SORTED, "Sorted", EGBHelpIDs.GPHID_SORTED, m_sorted, "", false, true, CGBGUIProperty.EStyle.DropDown);  
          break;

        case EGBObjectTypes.G_TIMER:  
          break;

        case EGBObjectTypes.G_MENU:
          break;

        case EGBObjectTypes.G_MENUITEM:
          break;

        case EGBObjectTypes.G_LED:  //Led
          props.Create(EGBProps.GP_ALLOWSTATECHANGE, "AllowStateChange", EGBHelpIDs.GPHID_ALLOWSTATECHANGE, ((CGBLed)this).AllowStateChange, "", false, true, CGBGUIProperty.EStyle.DropDown);
          // Each LED image shows its file name but keeps the full path as the value, in the same
          // way as Image.
          props.Create(EGBProps.GP_IMAGEOFF, "ImageOff", EGBHelpIDs.GPHID_IMAGEOFF, ((CGBLed)this).ImageOff, beldaNor.Utils.ExtractFileName(((CGBLed)this).ImageOff), "", true,
                       CGBGUIProperty.EStyle.EllipsesButton);
          props.Create(EGBProps.GP_IMAGEON, "ImageOn", EGBHelpIDs.GPHID_IMAGEON, ((CGBLed)this).ImageOn, beldaNor.Utils.ExtractFileName(((CGBLed)this).ImageOn), "", true,
                       CGBGUIProperty.EStyle.EllipsesButton);
          props.Create(EGBProps.GP_IOBIT, "IOBit", EGBHelpIDs.GPHID_IOBIT, ((CGBLed)this).IOBit, "", 0, true, CGBGUIProperty.EStyle.Edit,
                       CGBGUIProperty.EEditStyle.PosInteger, 4, "");          
          props.Create(EGBProps.GP_IOTYPE, "IOType", EGBHelpIDs.GPHID_IOTYPE, ((CGBLed)this).IOType, "", false, true, CGBGUIProperty.EStyle.DropDown);
          break;

        case EGBObjectTypes.G_VIDEOBOX:  //VideoBox
          // Camera is an edited number with default 0, read from CGBVideoBox.
          props.Create(EGBProps.GP_CAMERA, "Camera", EGBHelpIDs.GPHID_CAMERA, ((CGBVideoBox)this).Camera, "", 0, true, CGBGUIProperty.EStyle.Edit,
                 CGBGUIProperty.EEditStyle.PosInteger, 3, "");
          props.Create(EGBProps.GP_GRAPHICSENABLED, "GraphicsEnabled", EGBHelpIDs.GPHID_GRAPHICSENABLED, ((CGBVideoBox)this).GraphicsEnabled, "", false, true, CGBGUIProperty.EStyle.DropDown);
          props.Create(EGBProps.GP_VIDEOENABLED, "VideoEnabled", EGBHelpIDs.GPHID_VIDEOENABLED, ((CGBVideoBox)this).VideoEnabled, "", false, true, CGBGUIProperty.EStyle.DropDown);
          break;
      }
      // Sort runs once, after every branch has added its entries.
      props.Sort();
      return;
    }
    //-----------------------------------------------------
    public virtual void InitFromComponent(IComponent component)
    {
      Control control = null;

      // The cast throws InvalidCastException if the component is not a Control.
      control = (Control)component;      
      // Takes position, size, colours and text from the component into the fields; font,
      // visibility and enabled state are not read.
      m_backColor = control.BackColor;
      m_foreColor = control.ForeColor;
      m_height = control.Height;      
      m_left = control.Left;
      m_text = control.Text;
      m_top = control.Top;
      m_width = control.Width;
      // This step runs the other way, pushing the stored tab index onto DesignControl, so
      // DesignControl must already be set.
      DesignControl.TabIndex = m_tabIndex;
    }
    //-----------------------------------------------------
    public virtual void InitRuntime()
    {
      PropertyDescriptor propDesc = null;
      Image img = null;

      // Needs the control built by CreateRuntime; the stored Font object is assigned by reference,
      // not cloned.
      m_runtimeControl.BackColor = m_backColor;
      m_runtimeControl.Enabled = m_enabled;
      m_runtimeControl.ForeColor = m_foreColor;
      m_runtimeControl.Font = m_font;      
      m_runtimeControl.Left = m_left;             
      m_runtimeControl.Top = m_top;              
      m_runtimeControl.Width = m_width;              
      m_runtimeControl.Height = m_height;            
      m_runtimeControl.Visible = m_visible;
      m_runtimeControl.TabIndex = m_tabIndex;
      m_runtimeControl.Text = m_text;                
      m_runtimeControl.Name = m_name;                

      //properties that may not be native to all classes go here
      //use inefficient reflection because can't use clever for/if loop method described on C# site      
      
      propDesc = TypeDescriptor.GetProperties(m_runtimeControl)["BorderStyle"];
      if(propDesc != null)
      {
        propDesc.SetValue(m_runtimeControl, BorderStyle);
      }
      propDesc = TypeDescriptor.GetProperties(m_runtimeControl)["ImageAlign"];
      if(propDesc != null)
      {
        propDesc.SetValue(m_runtimeControl, ImageAlign);
      }      
      propDesc = TypeDescriptor.GetProperties(m_runtimeControl)["TextAlign"];      
      if(propDesc != null)
      {
        // TextBox.TextAlign is a HorizontalAlignment, not a ContentAlignment, so text boxes take
        // their value from CGBTextBox instead of the base field.
        if(m_controlType == EGBObjectTypes.G_TEXTBOX)
        {
          propDesc.SetValue(m_runtimeControl, ((CGBTextBox)this).TextAlign);
        }
        else
        {
          propDesc.SetValue(m_runtimeControl, TextAlign);
        }
      }              

      // The empty-path test comes first, so no file lookup happens when no image is set. A
      // relative path is checked against the current directory.
      if(m_imageFile != "" && System.IO.File.Exists(m_imageFile))
      {
        m_runtimeImage = m_imageFile;
        img = new System.Drawing.Bitmap(m_imageFile);
        // A bitmap is created for any kind once the file exists, but only button, label, check
        // box, radio button and picture box assign it.
        switch(m_controlType)
        {
          case EGBObjectTypes.G_BUTTON:  //Button                
            ((System.Windows.Forms.Button)m_runtimeControl).Image = img;                                  
            break;

          case EGBObjectTypes.G_LABEL:  //Label                
            ((System.Windows.Forms.Label)m_runtimeControl).Image = img;
            break;

          case EGBObjectTypes.G_TEXTBOX:  //TextBox            
            break;

          case EGBObjectTypes.G_CHECKBOX:  //CheckBox            
            ((System.Windows.Forms.CheckBox)m_runtimeControl).Image = img;
            break;

          case EGBObjectTypes.G_LISTBOX:  //ListBox            
            break;

          case EGBObjectTypes.G_RADIOBUTTON:  //RadioButton            
            ((System.Windows.Forms.RadioButton)m_runtimeControl).Image = img;
            break;

          case EGBObjectTypes.G_GROUPBOX:  //GroupBox            
            break;

          case EGBObjectTypes.G_PICTUREBOX:  //PictureBox            
            ((System.Windows.Forms.PictureBox)m_runtimeControl).Image = img;
            break;

          case EGBObjectTypes.G_COMBOBOX:  //ComboBox            
            break;

          case EGBObjectTypes.G_TIMER:  //Timer            
            break;

          case EGBObjectTypes.G_MENU:  //Menu            
            break;

          case EGBObjectTypes.G_MENUITEM:  //MenuItem            
            break;

          case EGBObjectTypes.G_LED:  //Led            
            break;

          case EGBObjectTypes.G_VIDEOBOX:  //VideoBox
            break;
        }
      }

      //used for event wrapper flag to ensure event happens sequentially
      m_clickInCycle = false;

      //wire up events, if GP_CLICK exists - always want here was testing for not empty below
      if( m_events["Click"] != null && m_events["Click"].Function != "(None)" )       
      {
        // List and combo boxes use SelectedIndexChanged instead of Click, so choosing an item by
        // mouse or keyboard both trigger the user function.
        if(m_controlType == EGBObjectTypes.G_LISTBOX)
        {
          System.Windows.Forms.ListBox list = (System.Windows.Forms.ListBox)m_runtimeControl;
          list.SelectedIndexChanged += new EventHandler(UserClick);                    
        }
        else if(m_controlType == EGBObjectTypes.G_COMBOBOX)
        {
          System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)m_runtimeControl;
          combo.SelectedIndexChanged += new EventHandler(UserClick);                    
        }
        else
        {
          //wire up click event so we can call the users event method
          m_runtimeControl.Click += new EventHandler(UserClick);
        }
      }
      if(m_events["DblClick"] != null)
      {
        // LEDs always get the double-click handler for their built-in toggle, even when no user
        // function is set.
        if(m_events["DblClick"].Function != "(None)" || m_controlType == EGBObjectTypes.G_LED)
        {
          //wire up user double click method (note that only the led has default functionality)
          m_runtimeControl.DoubleClick += new EventHandler(UserDoubleClick);
        }
      }
      if(m_events["KeyPress"] != null && m_events["KeyPress"].Function != "(None)")
      {
        // The queue is created on first use and emptied on later calls, so keys left from an
        // earlier run are not replayed.
        if(m_keyPressQueue == null)
        {
          m_keyPressQueue = new Queue();
        }
        else
        {
          m_keyPressQueue.Clear();
        }
        //wire up user key press method
        m_runtimeControl.KeyPress += new KeyPressEventHandler(UserKeyPress);        
      }      
      return;
    }
    //-----------------------------------------------------
    public virtual bool Load(CWBCommon wb)
    {
      string s = null;
      int i;
      FontStyle fs = FontStyle.Regular;
      string colorNum = null;
      bool italic = false;
      bool bold = false;
      int colorVal;
      bool returnVal;
      float fontSize;
      Color defBkColorVal;
      Color foreColorVal;      
      Color defForeColorVal;
      string fontName = null;

      // Builds the key prefix; with form 1 and control 3, names are read from
      // "Form1/Control3/Name" and so on.
      s = String.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);
      fs = FontStyle.Regular;
      wb.EnvGetValue(s + "Name", "noname", ref m_name);
      // The colour arrives as text. Save writes Color.Name, which is a known colour name or eight
      // hex digits of the ARGB value.
      wb.EnvGetValue(s + "BackColor", m_defaultBackColor.Name, ref colorNum);
      // Hex text is tried first. "ff0000ff" parses to the int -16776961, and FromArgb gives alpha
      // ff, red 0, green 0, blue ff. A name such as "Control" fails the hex parse and goes to
      // FromName.
      if(int.TryParse(colorNum, System.Globalization.NumberStyles.HexNumber, null, out colorVal) == true)
      {
        defBkColorVal = Color.FromArgb(colorVal);
        m_backColor = defBkColorVal;
      }
      else
      {
        defBkColorVal = Color.FromName(colorNum);
        m_backColor = defBkColorVal;
      }      
      // Enums are stored as ints and cast back without a range check, so an unexpected number
      // becomes an enum value with no named member.
      m_backColorMode = (EBackColorMode)wb.EnvGetValue(s + "BackColorMode", (int)EBackColorMode.VisualStyle);
      m_borderStyle = (BorderStyle)wb.EnvGetValue(s + "BorderStyle", (int)m_defaultBorderStyle);
      m_checked = wb.EnvGetValue(s + "Checked", false);            
      m_childIndex = wb.EnvGetValue(s + "ChildIndex", 0);
      m_enabled = wb.EnvGetValue(s + "Enabled", true);      
      // A missing EventTaskType key gives the enum member with value 0.
      m_eventTaskType = (EGBTaskTypes)wb.EnvGetValue(s + "EventTaskType", 0);
      wb.EnvGetValue(s + "ForeColor", m_defaultForeColor.Name, ref colorNum);
      if(int.TryParse(colorNum, System.Globalization.NumberStyles.HexNumber, null, out colorVal) == true)
      {        
        defForeColorVal = Color.FromArgb(colorVal);
        m_foreColor = defForeColorVal;
      }
      else
      {        
        foreColorVal = Color.FromName(colorNum);
        m_foreColor = foreColorVal;
      }      
      wb.EnvGetValue(s + "FontName", "Microsoft Sans Serif", ref fontName);
      fontSize = wb.EnvGetValue(s + "FontSize", 9.0f);
      bold = wb.EnvGetValue(s + "FontBold", false);
      italic = wb.EnvGetValue(s + "FontItalic", false);
      // The two flags map to the four styles: neither gives Regular, one gives Bold or Italic,
      // both give Bold | Italic.
      if(bold == true && italic == false)
      {
        fs = FontStyle.Bold;
      }
      else if(italic == true && bold == false)
      {
        fs = FontStyle.Italic;
      }
      else if(bold == true && italic == true)
      {
        fs = FontStyle.Bold | FontStyle.Italic;
      }
      // A new Font is built on each load and replaces the previous m_font; underline or strikeout
      // cannot come back, because only bold and italic are stored.
      m_font = new Font(fontName, fontSize, fs);
      m_left = wb.EnvGetValue(s + "Left", 0);
      m_height = wb.EnvGetValue(s + "Height", m_defaultHeight);
      wb.EnvGetValue(s + "Image", "", ref m_imageFile);
      m_imageAlign = (ContentAlignment) wb.EnvGetValue(s + "ImageAlign", (int)m_defaultImageAlign);
      wb.EnvGetValue(s + "Parent", "", ref m_parentName);
      m_sorted = wb.EnvGetValue(s + "Sorted", false);
      m_checked = wb.EnvGetValue(s + "Checked", false);
      // Text boxes neither read nor write the base TextAlign key; Save skips it for them in the
      // same way.
      if(m_controlType != EGBObjectTypes.G_TEXTBOX) //home-spun base type alias for text box
      {
        m_textAlign = (ContentAlignment) wb.EnvGetValue(s + "TextAlign", (int)m_defaultTextAlign);
      }              
      m_tabIndex = wb.EnvGetValue(s + "TabIndex", 0);
      m_top = wb.EnvGetValue(s + "Top", 0);
      m_visible = wb.EnvGetValue(s + "Visible", true);
      m_width = wb.EnvGetValue(s + "Width", m_defaultWidth);
      wb.EnvGetValue(s + "Text", "", ref m_text);
      wb.EnvGetValue(s + "ToolTipText", "", ref m_toolTipText);
      // Reads one key per event, named prefix plus EventName with "(None)" as the default. The ref
      // argument writes straight into the entry's Function, so a missing key leaves that event
      // unhooked by InitRuntime.
      for(i = 0; i < m_events.Count; i++)
      {
        wb.EnvGetValue(s + m_events[i].EventName, "(None)", ref m_events[i].Function);
      }
      // Returns true whenever the method completes, whatever values were found.
      returnVal = true;
      return (returnVal);
    }
    //-----------------------------------------------------
    /// <summary>
    /// Writes the keys Load reads. The parent and its child index come from the live design
    /// control when there is one, as the menu items take their owners.
    /// </summary>
    public virtual bool Save(CWBCommon wb)
    {
      // Uses the same prefix as Load, so each key written here is read back by the matching Load
      // call.
      string s = String.Format("Form{0}/Control{1}/", GBForm.FormNumber, ControlNumber);

      // With a live design control, its current parent and position override the stored values. A
      // control third in its parent's Controls collection is saved with ChildIndex 2.
      if(m_designControl != null && m_designControl.Parent != null)
      {
        m_parentName = m_designControl.Parent.Name;
        m_childIndex = m_designControl.Parent.Controls.GetChildIndex(m_designControl);
      }
      wb.EnvSetValue(s + "Name", m_name);
      // Color.Name gives either a known colour name or the hex ARGB digits, and Load parses both
      // forms.
      wb.EnvSetValue(s + "BackColor", m_backColor.Name);
      wb.EnvSetValue(s + "BackColorMode", (int)m_backColorMode);
      wb.EnvSetValue(s + "BorderStyle", (int)m_borderStyle);
      wb.EnvSetValue(s + "Checked", m_checked);
      wb.EnvSetValue(s + "ChildIndex", m_childIndex);
      wb.EnvSetValue(s + "Enabled", m_enabled);
      wb.EnvSetValue(s + "EventTaskType", (int)m_eventTaskType);
      wb.EnvSetValue(s + "ForeColor", m_foreColor.Name);
      wb.EnvSetValue(s + "FontName", m_font.Name);
      // Font size is written as a float, and Load reads it back with a float default.
      wb.EnvSetValue(s + "FontSize", m_font.Size);
      wb.EnvSetValue(s + "FontBold", m_font.Bold);
      wb.EnvSetValue(s + "FontItalic", m_font.Italic);
      wb.EnvSetValue(s + "Left", m_left);
      wb.EnvSetValue(s + "Height", m_height);
      wb.EnvSetValue(s + "Image", m_imageFile);
      wb.EnvSetValue(s + "ImageAlign", (int)m_imageAlign);
      wb.EnvSetValue(s + "Parent", m_parentName);
      wb.EnvSetValue(s + "Sorted", m_sorted);
      if(m_controlType != EGBObjectTypes.G_TEXTBOX)
      {
        wb.EnvSetValue(s + "TextAlign", (int)m_textAlign);
      }
      wb.EnvSetValue(s + "TabIndex", m_tabIndex);
      wb.EnvSetValue(s + "Top", m_top);
      wb.EnvSetValue(s + "Visible", m_visible);
      wb.EnvSetValue(s + "Width", m_width);
      // m_text is null until set, so "" is written instead.
      wb.EnvSetValue(s + "Text", m_text ?? "");
      wb.EnvSetValue(s + "ToolTipText", m_toolTipText);
      // One key is written per event entry, using the same names Load reads.
      for(int i = 0; i < m_events.Count; i++)
      {
        wb.EnvSetValue(s + m_events[i].EventName, m_events[i].Function);
      }
      return true;
    }
    //-----------------------------------------------------
    public virtual void UserClick(object sender, EventArgs e)
    {
      // Runs on the UI thread; the user function runs on a worker thread so the form stays
      // responsive while it executes.
      Thread t = null;

      //if we are not already cycling through this method, do our piece!
      if(m_clickInCycle == false)
      {
        //used for event wrapper flag to ensure event happens sequentially
        m_clickInCycle = true;
        //set current form in case control or form called ER_BEEP with no current form        
        CGBForm.CurrentForm = GetRuntimeParentForm();
        // The thread is named after the user function, and the boxed event value passed to Start
        // tells EventThread which case to run.
        t = new Thread(new ParameterizedThreadStart(EventThread));
        t.Name = m_events["Click"].Function;
        t.Start(EGBEvents.GP_CLICK);                          
      }
    }
    //-----------------------------------------------------
    public virtual void UserDoubleClick(object sender, EventArgs e)
    {
      Thread t = null;
      Led l = null;

      //default behavior for led control
      if(m_controlType == EGBObjectTypes.G_LED)
      {
        // RuntimeControl must be a beldaNor Led here; the toggle is only marked pending and is not
        // applied directly.
        l = (Led)RuntimeControl;
        if(l.AllowStateChange == true)
        {
          l.ToggleStatePending = true;
        }
        // An LED with no double-click function stops after its toggle, so no thread starts and the
        // in-cycle flag is left unchanged.
        if(String.IsNullOrEmpty(m_events["DblClick"].Function) || m_events["DblClick"].Function == "(None)")
        {
          return;
        }        
      }
      //if we are not already cycling through this method, do our piece!
      if(m_dblClickInCycle == false)
      {
        //used for event wrapper flag to ensure event happens sequentially and user makes one event at a time
        m_dblClickInCycle = true;
        t = new Thread(new ParameterizedThreadStart(EventThread));
        t.Name = m_events["DblClick"].Function;
        t.Start(EGBEvents.GP_DBLCLICK);              
      }         
    }
    //-----------------------------------------------------
    public virtual void UserKeyPress(object sender, KeyPressEventArgs e)
    {      
      Thread t = null;

      //queuing key presses give erc50 method the ability to capture clipboard actions
      //and in special cases to replace the clipboard text - these actions cannot be immediately taken care of
      //in the local thread            
      m_keyPressQueue.Enqueue(e.KeyChar);
      //need to handle (get/set) our selected text ourselves because button, etc do not process keys
      //and do not have 'SelectedText' property
      //we get and manipulate all characters (including clipboard cmds if enabled)
      e.Handled = true;
      // Every key is queued, even while a thread is already running; that thread's loop takes
      // later keys before it exits, so only one thread drains the queue at a time.
      if(m_keyPressInCycle == false)
      {
        m_keyPressInCycle = true;
        t = new Thread(new ParameterizedThreadStart(EventThread));
        t.Name = m_events["KeyPress"].Function;
        // Apartment state can only be set before Start; the key-press worker is made
        // single-threaded apartment, unlike the click and double-click workers.
        t.SetApartmentState(ApartmentState.STA);
        t.Start(EGBEvents.GP_KEYPRESS);              
      }                                      
    }
    //-----------------------------------------------------
    //use when convenient for user to
    //explicitly 'break into' a new thread - note that wrapper stored the event information in
    //the thread instances' property.
    void EventThread(object data)
    {
      System.Windows.Forms.TextBox textBox = null;
      SFuncParamInfo[] param = null;      
      char c;      
      int taskID;
      int spelTaskType;
      string s = null;
      // The object argument is the boxed EGBEvents value passed to Thread.Start.
      EGBEvents gbEvent = (EGBEvents)data;

      // This runs on a worker thread, not the UI thread. The text box edits below are passed to
      // the UI thread with Invoke.
      switch(gbEvent)
      {
        case EGBEvents.GP_CLICK:              
          // The first parameter is the control name in double quotes, so a control named Button1
          // passes "\"Button1\"".
          param = GBForm.GUIBuilder.GetFunctionParams(EGBEvents.GP_CLICK);
          param[0].Value = String.Format("\"{0}\"", m_name);
          taskID = GBForm.GUIBuilder.MakeEventTaskID(GBForm.FormNumber, ControlNumber, EGBEvents.GP_CLICK);
          spelTaskType = GBForm.GUIBuilder.GetSpelEventTaskType(m_eventTaskType);          
          // ExecGUITaskAndWait blocks the worker until the task finishes. The flag is cleared only
          // after that, so clicks during the run start no second thread.
          GBForm.GUIBuilder.RCIF.ExecGUITaskAndWait(taskID, m_events["Click"].Function, param, spelTaskType, true);          
          m_clickInCycle = false;
          break;

        case EGBEvents.GP_DBLCLICK:              
          param = GBForm.GUIBuilder.GetFunctionParams(EGBEvents.GP_DBLCLICK);
          param[0].Value = String.Format("\"{0}\"", m_name);
          taskID = GBForm.GUIBuilder.MakeEventTaskID(GBForm.FormNumber, ControlNumber, EGBEvents.GP_DBLCLICK);
          spelTaskType = GBForm.GUIBuilder.GetSpelEventTaskType(m_eventTaskType);
          GBForm.GUIBuilder.RCIF.ExecGUITaskAndWait(taskID, m_events["DblClick"].Function, param, spelTaskType, true);
          m_dblClickInCycle = false;
          break;       

        case EGBEvents.GP_KEYPRESS:            
          param = GBForm.GUIBuilder.GetFunctionParams(EGBEvents.GP_KEYPRESS);          
          param[0].Value = String.Format("\"{0}\"", m_name);
          taskID = GBForm.GUIBuilder.MakeEventTaskID(GBForm.FormNumber, ControlNumber, EGBEvents.GP_KEYPRESS);          
          // The second parameter's name is built from the task id; an id of 1234 gives "Key1234$".
          param[1].Name = String.Format("Key{0}$", taskID);          
          spelTaskType = GBForm.GUIBuilder.GetSpelEventTaskType(m_eventTaskType);          
          //model clipboard after KeyPress events          
          while(m_keyPressQueue.Count > 0)
          {
            c = (char)m_keyPressQueue.Dequeue();
            param[1].Value = c.ToString();
            GBForm.GUIBuilder.RCIF.ExecGUITaskAndWait(taskID, m_events["KeyPress"].Function, param, spelTaskType, true);
            if(!String.IsNullOrEmpty(param[1].Value))
            {
              // The edits below assume the runtime control is a TextBox; the cast throws for any
              // other kind.
              textBox = (System.Windows.Forms.TextBox)RuntimeControl;
              c = param[1].Value[0];
              // Invoke runs the edit on the UI thread and waits for it, so edits happen in queue
              // order.
              textBox.Invoke((MethodInvoker)delegate
              {
              switch((int)c)
              {
                case 0x3: //control-c
                  if(textBox.SelectedText.Length > 0)
                  {
                    Clipboard.SetData(DataFormats.Text, textBox.SelectedText);
                  }
                  break;

                case 0xA : //control-j
                case 0xD : //control-m
                  //can multi-line TextBox - put in an EOL
                  if(textBox.Multiline == true)
                  {
                    // The current selection is kept and a CRLF is appended after it: with "ab"
                    // selected, the result is "ab\r\n" in its place.
                    textBox.SelectedText = textBox.SelectedText + "\r\n";
                  }
                  //can't multi-line TextBox - make a system 'Beep'
                  else
                  {
                    System.Console.Beep();
                  }
                  break;

                case 0x8 : //back-space                  
                  // With no selection and the caret after text, the previous character is
                  // selected. If that character is '\n', the selection also takes the '\r' before
                  // it: for "x\r\n" with the caret at 3, start moves to 2 and then to 1, length 2.
                  if(String.IsNullOrEmpty(textBox.SelectedText) && textBox.SelectionStart > 0)
                  {
                    textBox.SelectionStart = textBox.SelectionStart - 1;
                    textBox.SelectionLength = 1;
                    //if last character was new line, cover '\n' and '\r'                      
                    if(textBox.SelectedText[0] == '\n')
                    {
                      textBox.SelectionStart = textBox.SelectionStart - 1;
                      textBox.SelectionLength = 2;
                    }                      
                  }
                  // Deletes the selection. With a selection this removes it; with the caret at 0
                  // and nothing selected, nothing is removed.
                  textBox.SelectedText = "";
                  break;                  

                case 0x16 : //control-v                  
                  //get paste value I. E. text from clipboard
                  s = (string)Clipboard.GetData(DataFormats.Text);
                  if(!String.IsNullOrEmpty(s))
                  {
                    textBox.SelectedText = s;
                  }
                  break;

                case 0x18 : //control-x
                  // Cut copies and then clears only when text is selected; otherwise the key does
                  // nothing.
                  if(textBox.SelectedText.Length > 0)
                  {
                    Clipboard.SetData(DataFormats.Text, textBox.SelectedText);
                    textBox.SelectedText = "";
                  }
                  break;                

                default:
                  //don't deal with unprintable characters, otherwise do default
                  if(!Char.IsControl(c))
                  {
                    textBox.SelectedText = param[1].Value;
                  }
                  break;
              }
              });
            }            
          }
          // Cleared only once the queue is empty, so a key queued after this point starts a new
          // thread.
          m_keyPressInCycle = false;
          break;        
      }      
    }    
    //------------------------------------------------------
    Form GetRuntimeParentForm()
    {
      // Walks up from the runtime control's parent and returns the first ancestor whose exact type
      // is Form; subclasses of Form do not match, and the walk continues past them.
      Control c = null;
      Form f = null;

      c = m_runtimeControl.Parent;
      while(c != null)
      {
        if(c.GetType() == typeof(Form))
        {
          f = (Form)c;
          break;
        }
        else
        {
          c = c.Parent;
        }
      }      
      // Reaching the top of the chain leaves c null and means no Form was found, so null is
      // returned.
      if(c == null)
      {
        f = null;
      }    
      return(f);
    }
  }
}
