using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

namespace beldaNor
{
  public partial class ecDriveCombo : System.Windows.Forms.UserControl
  {
    private System.Windows.Forms.ComboBox cmbDrives;
    private System.Windows.Forms.ImageList imgList;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// One entry per combo item. m_drives[e.Index] needs this array in the same order and length as
    /// cmbDrives.Items.
    /// </summary>
    private class DriveData
    {
      public String name;
      public DriveType type;

    }; // end class DriveData

    public delegate void SelectionChangedEventHandler();
    public event SelectionChangedEventHandler SelectionChanged;

    private String m_currDrive;
    private DriveData[] m_drives = null;

    public ecDriveCombo()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

    }

    public string Drive
    {
      get
      {
        String drive;
        // Returns the first two characters of the item text, e.g. "C:". Item text must be at least
        // two characters long or Substring throws. Returns null when nothing is selected.
        if (this.cmbDrives.SelectedIndex >= 0)
          drive = this.cmbDrives.Text.Substring(0,2);
        else
          drive = null;  
        
        return drive;
      }
      set
      {
        // Null or empty is ignored, so the current selection stays.
        if (String.IsNullOrEmpty(value))
          return;
        // Stored before SetCurrDrive, which matches against it. If no item matches, the selection
        // is left unchanged.
        this.m_currDrive = value;
        
        this.SetCurrDrive();
      }
    } // end property Drive

    /// <summary>
    /// Form scaling does not resize the inner combo. Its width follows this control in the Resize
    /// handler instead.
    /// </summary>
    protected override bool ScaleChildren
    {
      get { return false; }
    }
     
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      try
      {
        if (disposing)
        {
          if (components != null)
          {
            components.Dispose();
          }
        }
      }
      finally
      {
        base.Dispose(disposing);
      }

    }


    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ecDriveCombo));
      this.cmbDrives = new System.Windows.Forms.ComboBox();
      this.imgList = new System.Windows.Forms.ImageList(this.components);
      this.SuspendLayout();
      // 
      // cmbDrives
      // 
      this.cmbDrives.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDrives.FormattingEnabled = true;
      this.cmbDrives.Location = new System.Drawing.Point(0, 0);
      this.cmbDrives.Name = "cmbDrives";
      this.cmbDrives.Size = new System.Drawing.Size(202, 21);
      this.cmbDrives.TabIndex = 0;
      this.cmbDrives.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbDrives_DrawItem);
      this.cmbDrives.SelectedIndexChanged += new System.EventHandler(this.cmbDrives_SelectedIndexChanged);
      this.cmbDrives.Click += new System.EventHandler(this.cmbDrives_Click);
      // 
      // imgList
      // 
      this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
      this.imgList.Images.SetKeyName(0, "35FLOPPY.ICO");
      this.imgList.Images.SetKeyName(1, "DRIVE.ICO");
      this.imgList.Images.SetKeyName(2, "DRIVENET.ICO");
      this.imgList.Images.SetKeyName(3, "CDDRIVE.ICO");
      // 
      // ecDriveCombo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.cmbDrives);
      this.Name = "ecDriveCombo";
      this.Size = new System.Drawing.Size(208, 58);
      this.Load += new System.EventHandler(this.ecDriveCombo_Load);
      this.Resize += new System.EventHandler(this.ecDriveCombo_Resize);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Lists the root drives that are ready ("C:\" and so on; "/" on Linux, shown as "/." so that
    /// every item starts with the two characters Drive returns and a folder "\..." put after them
    /// stays a path from the root), then selects the current drive, or the first one when none matches.
    /// </summary>
    private void ecDriveCombo_Load(object sender, EventArgs e)
    {
      List<DriveData> drives = new List<DriveData>();
      DriveData driveData;

      foreach (DriveInfo info in DriveInfo.GetDrives())
      {
        if (info.Name != Path.GetPathRoot(info.Name) || !info.IsReady)
          continue;
        driveData = new DriveData();
        driveData.name = info.Name.Substring(0, Math.Min(2, info.Name.Length)).PadRight(2, '.');
        driveData.type = info.DriveType;
        drives.Add(driveData);
        this.cmbDrives.Items.Add(driveData.name);
      }
      this.m_drives = drives.ToArray();

      this.SetCurrDrive();
      if (this.cmbDrives.SelectedIndex < 0 && this.cmbDrives.Items.Count > 0)
        this.cmbDrives.SelectedIndex = 0;
      // This Load comes before the form's, where the form attaches its SelectionChanged handler:
      // the selection is announced again once the form has loaded.
      if (this.ParentForm != null)
        this.ParentForm.Load += delegate { if (this.cmbDrives.SelectedIndex >= 0) this.raise_SelectionChanged(); };
    } // end function ecDriveCombo_Load

    private void ecDriveCombo_Resize(object sender, EventArgs e)
    {
      this.cmbDrives.Width = this.Width;
      // Height follows the combo height plus one pixel, so the control stays as tall as its single
      // child.
      this.Height = this.cmbDrives.Height + 1;
    }
    private void cmbDrives_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      Bitmap bitmap = null;
      int idxImage = 0;
      Graphics g = null;
      DriveData driveData = null;

      Rectangle r = e.Bounds;
      r = e.Bounds;
      //The combobox does not draw the image. However, we need to provide support to draw the image so we first draw to a memory bitmap
      //Create the bitmap
      bitmap = new Bitmap(r.Width, r.Height, e.Graphics);
      //Create its graphics
      g = Graphics.FromImage(bitmap);

      // it must be -1 also when the combo has been initialzied 
      // but the selection has not been made
      if (e.Index == -1)
      {
        g.Dispose();
        bitmap.Dispose();
        return;
      }

      driveData = (DriveData)this.m_drives[e.Index];

      // see which image to use, based on drive type
      switch (driveData.type)
      {
        case DriveType.Removable:
          idxImage = 0;
          break;
        case DriveType.Fixed:
          idxImage = 1;
          break;
        case DriveType.Network:
          idxImage = 2;
          break;
        case DriveType.CDRom:
          idxImage = 3;
          break;
      } // end switch

      //The drawing will be done to a bitmap and then drawn as a whole because it looks better that way

      //Fill the background
      Rectangle bmpRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
      Color bmpColor = e.BackColor;
      g.FillRectangle(new SolidBrush(bmpColor), bmpRect);

      //Draw the text
      Point ptText = new Point(22, (bitmap.Height - e.Font.Height) / 2);
      PointF ptTextF = (PointF)ptText;
      Color textColor = e.ForeColor;
      g.DrawString(driveData.name, e.Font, new SolidBrush(textColor), ptTextF);

      //Draw the image
      Point ptImage = new Point(4, 0);
      Size size = new Size(16, 16);
      Rectangle rImage = new Rectangle(ptImage, size);
      g.DrawImage(this.imgList.Images[idxImage], rImage);

      //Draw the bitmap to the dropdowns graphics
      Rectangle destRect = e.Bounds;
      Rectangle srcRect = e.Bounds;
      // The item is composed in the bitmap first and then copied in one draw, so it appears all at
      // once.
      e.Graphics.DrawImage(bitmap, srcRect.X, destRect.Y);
      g.Dispose();
      bitmap.Dispose();

    } // end function cmbDrives_DrawItem

    // set the drive that is selected, based on the class current drive var
    private void SetCurrDrive()
    {
      IEnumerator enumerator = null;
      String itm;

      enumerator = this.cmbDrives.Items.GetEnumerator();

      while(enumerator.MoveNext())
      {
        itm = (String)enumerator.Current;
        // Case-insensitive match on the first two characters, so "c:" selects an item starting
        // "C:". If several items match, the last one wins. Items must be strings or the cast
        // throws.
        if (String.Compare(m_currDrive, itm.Substring(0,2), true) == 0)
          this.cmbDrives.SelectedItem = itm;
      } // end while  
    } // end function SetCurrDrive

    private void cmbDrives_Click(object sender, EventArgs e)
    {

    }

    private void cmbDrives_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The event is raised only for a real selection; a change to -1 does not notify listeners.
      if (cmbDrives.SelectedIndex >= 0)
      {
        this.raise_SelectionChanged();
      }
    } // end cmbDrives_SelectedIndexChanged

    protected void raise_SelectionChanged()
    {
      SelectionChangedEventHandler del;

      // Copied to a local so a handler removed between the null check and the call cannot leave a
      // null delegate.
      del = SelectionChanged;
      if (del != null)
        del();
    } // end function raise_SelectionChanged
  } // end class ecDriveCombo
} // end namespace beldaNor
