/*
 * Modal dialog that shows one line at a time from a tip text file chosen by the current language.
 * ShowTipOfDay builds the form with an ecCore instance and shows it modally. The Load handler
 * applies captions and layout, reads the tips into m_tips and picks a random starting tip. Next
 * Tip steps through the tips and wraps around. OK saves a preference only when the checkbox has
 * been cleared.
 */
namespace beldaTo
{
  using Microsoft.VisualBasic;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Windows.Forms;

  internal class frmTipOfDay : Form
  {
    private beldaNor.ecCheckBox chkShowTips;
    private PictureBox picTips;
    private beldaNor.ecButton btnOK;
    private beldaNor.ecButton btnNextTip;
    private beldaNor.ecLabel lblDidYouKnow;
    private beldaNor.ecLabel lblTip;
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Must be set before the form loads, because the Load handler and OK both use it. ShowTipOfDay
    /// sets it.
    /// </summary>
    public ecCore AppMain;
    private List<string> m_tips;
    private int m_currentTip;

    public frmTipOfDay()
    {
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      try
      {
        if (disposing && (this.components != null))
        {
          this.components.Dispose();
        }
      }
      finally
      {
        base.Dispose(disposing);
      }
    }

    private void InitializeComponent()
    {
      ComponentResourceManager manager = new ComponentResourceManager(typeof(frmTipOfDay));
      this.chkShowTips = new beldaNor.ecCheckBox();
      this.picTips = new PictureBox();
      this.btnOK = new beldaNor.ecButton();
      this.btnNextTip = new beldaNor.ecButton();
      this.lblDidYouKnow = new beldaNor.ecLabel();
      this.lblTip = new beldaNor.ecLabel();
      ((ISupportInitialize) this.picTips).BeginInit();
      base.SuspendLayout();
      this.chkShowTips.AutoSize = true;
      this.chkShowTips.CaptionID = 0x869;
      this.chkShowTips.Location = new Point(4, 0xbc);
      this.chkShowTips.Name = "chkShowTips";
      this.chkShowTips.Size = new Size(0x77, 0x11);
      this.chkShowTips.TabIndex = 0;
      this.chkShowTips.Text = "&Show tips at startup";
      this.chkShowTips.UseVisualStyleBackColor = true;
      this.picTips.BackColor = Color.White;
      this.picTips.BorderStyle = BorderStyle.Fixed3D;
      this.picTips.Image = (Image) manager.GetObject("picTips.Image");
      this.picTips.Location = new Point(4, 4);
      this.picTips.Name = "picTips";
      this.picTips.Size = new Size(0xf5, 0xb1);
      this.picTips.TabIndex = 1;
      this.picTips.TabStop = false;
      this.btnOK.CaptionID = 1;
      this.btnOK.Location = new Point(0x100, 4);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(80, 0x18);
      this.btnOK.TabIndex = 2;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.btnNextTip.CaptionID = 0x86a;
      this.btnNextTip.Location = new Point(0x100, 0x24);
      this.btnNextTip.Name = "btnNextTip";
      this.btnNextTip.Size = new Size(80, 0x18);
      this.btnNextTip.TabIndex = 3;
      this.btnNextTip.Text = "&Next Tip";
      this.btnNextTip.UseVisualStyleBackColor = true;
      this.btnNextTip.Click += new EventHandler(this.btnNextTip_Click);
      this.lblDidYouKnow.AutoSize = true;
      this.lblDidYouKnow.BackColor = Color.Transparent;
      this.lblDidYouKnow.CaptionID = 0x86b;
      this.lblDidYouKnow.Location = new Point(0x2c, 0x10);
      this.lblDidYouKnow.Name = "lblDidYouKnow";
      this.lblDidYouKnow.Size = new Size(0x51, 13);
      this.lblDidYouKnow.TabIndex = 5;
      this.lblDidYouKnow.Text = "Did you know...";
      this.lblTip.BackColor = Color.Transparent;
      this.lblTip.Location = new Point(12, 0x30);
      this.lblTip.Name = "lblTip";
      this.lblTip.Size = new Size(0xe8, 0x80);
      this.lblTip.TabIndex = 6;
      this.lblTip.UseMnemonic = false;
      base.AutoScaleDimensions = new SizeF(6f, 13f);
      base.AutoScaleMode = AutoScaleMode.None;
      base.ClientSize = new Size(0x155, 0xd3);
      base.Controls.Add(this.lblTip);
      base.Controls.Add(this.lblDidYouKnow);
      base.Controls.Add(this.btnNextTip);
      base.Controls.Add(this.btnOK);
      base.Controls.Add(this.picTips);
      base.Controls.Add(this.chkShowTips);
      base.FormBorderStyle = FormBorderStyle.FixedDialog;
      base.StartPosition = FormStartPosition.Manual;
      base.Icon = (Icon) manager.GetObject("$this.Icon");
      base.MaximizeBox = false;
      base.MinimizeBox = false;
      base.Name = "frmTipOfDay";
      base.ShowInTaskbar = false;
      this.Text = "Tip of the Day";
      base.Load += new EventHandler(this.frmTipOfDay_Load);
      ((ISupportInitialize) this.picTips).EndInit();
      base.ResumeLayout(false);
      base.PerformLayout();
    }

    public static void ShowTipOfDay(ecCore appMain)
    {
      frmTipOfDay day = new frmTipOfDay {
        AppMain = appMain
      };
      day.ShowDialog();
    }

    /// <summary>
    /// With no tips loaded, the label keeps its current text.
    /// </summary>
    private void DisplayTip()
    {
      if (this.m_tips.Count > 0)
      {
        this.lblTip.Text = this.m_tips[this.m_currentTip];
      }
    }

    /// <summary>
    /// Wraps to the start: with 5 tips, index 4 goes to 0. With no tips, Count - 1 is -1, so the
    /// index just increments and DisplayTip shows nothing.
    /// </summary>
    private void DoNextTip()
    {
      if (this.m_currentTip == (this.m_tips.Count - 1))
      {
        this.m_currentTip = 0;
      }
      else
      {
        this.m_currentTip++;
      }
      this.DisplayTip();
    }

    /// <summary>
    /// LangID values 1 to 5 choose the language files in the order listed. Any other value uses the
    /// English file. Each non-empty line becomes one tip, and blank lines are skipped.
    /// </summary>
    private void LoadTips()
    {
      string path = null;
      string str3 = null;
      switch ((ecCore.LangID - 1))
      {
        case 0:
          path = ecCore.AppDriveAndPath + @"system\japanese\tipofdayj.txt";
          break;

        case 1:
          path = ecCore.AppDriveAndPath + @"system\german\tipofdayg.txt";
          break;

        case 2:
          path = ecCore.AppDriveAndPath + @"system\french\tipofdayf.txt";
          break;

        case 3:
          path = ecCore.AppDriveAndPath + @"system\chinese traditional\tipofdayct.txt";
          break;

        case 4:
          path = ecCore.AppDriveAndPath + @"system\chinese simplified\tipofdaycs.txt";
          break;

        default:
          path = ecCore.AppDriveAndPath + @"system\english\tipofdaye.txt";
          break;
      }
      StreamReader newEncStreamReader = ecCore.GetNewEncStreamReader(path);
      while (true)
      {
        str3 = newEncStreamReader.ReadLine();
        if (str3 == null)
        {
          newEncStreamReader.Close();
          break;
        }
        if (!string.IsNullOrEmpty(str3))
        {
          this.m_tips.Add(str3);
        }
      }
    }

    private void frmTipOfDay_Load(object sender, EventArgs e)
    {
      beldaNor.CCaptions.LoadCaptions(base.Controls);
      this.Text = beldaNor.CCaptions.GetCaption(0x868);
      this.chkShowTips.Checked = true;
      base.AcceptButton = this.btnOK;
      // The labels are moved onto the picture so their transparent backgrounds show the picture
      // behind the text.
      this.lblDidYouKnow.Parent = this.picTips;
      this.lblTip.Parent = this.picTips;
      this.m_tips = new List<string>();
      // LangID 3 is the value LoadTips maps to the French file. The buttons and the form are
      // widened by 20 pixels for it.
      if (ecCore.LangID == 3)
      {
        this.btnOK.Width += 20;
        this.btnNextTip.Width += 20;
        base.Width += 20;
      }
      beldaNor.Utils.MyPerformScaling(this);
      this.AppMain.CenterOnMainForm(this);
      this.LoadTips();
      Random random = new Random();
      // The upper bound of Random.Next is exclusive, so with 10 tips the start is 0 to 8. With one
      // tip, Next(0, 0) returns 0.
      this.m_currentTip = (this.m_tips.Count > 0) ? random.Next(0, this.m_tips.Count - 1) : 0;
      this.DisplayTip();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Only the unchecked state is written. Leaving the box checked saves nothing.
      if (!this.chkShowTips.Checked)
      {
        this.AppMain.Preferences.Workspace.ShowTipOfDay = false;
        this.AppMain.Preferences.Workspace.Save();
      }
      base.Close();
    }

    private void btnNextTip_Click(object sender, EventArgs e)
    {
      this.DoNextTip();
    }

  }
}
