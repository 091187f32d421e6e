using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace beldaNor
{
  /// <summary>
  /// User control with no child controls. It only sets font-based autoscaling, so anything placed
  /// on it rescales with the font.
  /// </summary>
  public class beldaNorControl : System.Windows.Forms.UserControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public beldaNorControl()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      try
      {
        // components is only created when designer code adds components. It stays null here, hence
        // the null check.
        if( disposing )
        {
          if (components != null)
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
      // beldaNorControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

    }
    #endregion
  } // end class beldaNorControl
}
