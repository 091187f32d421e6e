using System.Windows.Forms;

namespace jalmeTix
{
	public partial class frmStatCalPoints : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stores the nine points (1..3 upper row left to right, 4..6 middle, 7..9 lower) and marks
		/// them taught. A box that is not a number gets the focus and the dialog stays open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			TextBox[] boxes = { txtXUpperLeft, txtYUpperLeft, txtXUpperCenter, txtYUpperCenter, txtXUpperRight, txtYUpperRight,
				txtXMiddleLeft, txtYMiddleLeft, txtXMiddleCenter, txtYMiddleCenter, txtXMiddleRight, txtYMiddleRight,
				txtXLowerLeft, txtYLowerLeft, txtXLowerCenter, txtYLowerCenter, txtXLowerRight, txtYLowerRight };
			double[] values = new double[boxes.Length];
			for (int i = 0; i < boxes.Length; i++)
			{
				if (!double.TryParse(boxes[i].Text, out values[i]))
				{
					boxes[i].Focus();
					return;
				}
			}
			for (int i = 0; i < 9; i++)
			{
				m_calib[i + 1].X = values[2 * i];
				m_calib[i + 1].Y = values[2 * i + 1];
				m_calib[i + 1].Defined = true;
			}
			m_calib.PointsTaught = true;
			this.DialogResult = DialogResult.OK;
		}
	}
}
