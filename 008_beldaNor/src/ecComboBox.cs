using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace beldaNor
{
  /// <summary>
  /// Combo box that paints its own items. It shows a list only (no typing), uses a fixed item
  /// height, and draws each item's ToString text vertically centred.
  /// </summary>
  public class ecComboBox : System.Windows.Forms.ComboBox
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// This class only stores and returns this flag; nothing in its drawing code reads it.
    /// </summary>
    private Boolean m_ignoreSelectionChange;

    public ecComboBox()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // DropDownList stops free text, so the text shown is always one of the items.
      this.m_ignoreSelectionChange = false;
      //Set the dropdown style to show a list.
      this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

      //Set the DrawMode to draw the items and let us handle it
      this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;

      this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ecComboBox_DrawItem);
    }

    public Boolean IgnoreSelectionChange
    {
      get { return this.m_ignoreSelectionChange; }
      set { this.m_ignoreSelectionChange = value; }
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      try
      {
        if( disposing )
        {
          if(components != null)
          {
            components.Dispose();
          }
        }
      }
      finally
      {
        base.Dispose( disposing );
      }

    }
    
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      // 
      // ecComboBox
      // 

    }
    #endregion

    private void ecComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      Graphics g = null;
      StringFormat sF = null;

      g = e.Graphics;
      Rectangle r = e.Bounds;
      //To handle the format of the text, create a new StringFormat
      sF = new StringFormat();

      // The index is -1 when the closed box draws with nothing selected, and Items[-1] would
      // throw.
      if (e.Index < 0) return;

    
      // Get the Item using the index
      Object itm = this.Items[e.Index];

      String s = this.Items[e.Index].ToString();

      sF.LineAlignment = StringAlignment.Center;

      if (this.Enabled)
      {
        //Draw the background of the item
        e.DrawBackground();

        //If the index is the same as the selected index then paint it with different colors
        if ((e.State & DrawItemState.Focus) != 0 || (e.State & DrawItemState.Selected) != 0)
        {
          RectangleF rHiF = (RectangleF)r;

          Brush rBrush = SystemBrushes.HighlightText;

          g.DrawString(s,
            this.Font,
            rBrush,
            rHiF,
            sF);

        }
        else
        {
          //Get the rectangle to draw in
          RectangleF rF = (RectangleF)r;
          Color c = this.ForeColor;

          //Draw the string in it's ForeColor
          g.DrawString(s,
            this.Font,
            new SolidBrush(c),
            rF,
            sF);
        }
      }
      else
      {

        // When disabled, the control fills with the Control colour instead of calling
        // DrawBackground, so every item looks greyed whatever its selection state.
        g.FillRectangle(SystemBrushes.Control, r);
        RectangleF rF = (RectangleF)r;
        // if disabled - always gray
        g.DrawString(s, this.Font, SystemBrushes.GrayText, rF, sF);
      }
    }


  } // end class ecComboBox



}
