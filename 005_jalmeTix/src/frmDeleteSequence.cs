using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using beldaNor;

namespace jalmeTix
{
	public partial class frmDeleteSequence : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies both the sequence names listed on load and the help display; it is set in the
		/// constructor before InitializeComponent, so it is never read before being assigned.
		/// </summary>
		private CVision m_vision;

		private void frmDeleteSequence_Load(System.Object sender, System.EventArgs e)
		{
            // Captions load before the title and buttons are set.
            CCaptions.LoadCaptions(this.Controls);
            this.Text = CCaptions.GetCaption(1212);
			this.AcceptButton = btnDelete;
			this.CancelButton = btnCancel;
            Utils.MyPerformScaling(this);
			CenterToParent();

			// Disable the OK button
			btnDelete.Enabled = false;

			// Enable sorting
			lstSeqs.Sorted = true;

			// Set up the dialog based on the sequences available in the vision object
			for(int i = 1; i <= m_vision.Sequences.Count; i++)
				lstSeqs.Items.Add(m_vision[i].Name);
		}

		/// <summary>
		/// Only a No answer keeps the dialog open; any other reply sets DialogResult to OK, which
		/// closes the form.
		/// </summary>
		private void btnDelete_Click(System.Object sender, System.EventArgs e)
		{
            if (Utils.AskYesNo(string.Format(CCaptions.GetCaption(1139), lstSeqs.SelectedItem))
                != System.Windows.Forms.DialogResult.No)
				DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// The button is never disabled again after the first selection.
		/// </summary>
		private void lstSeqs_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			btnDelete.Enabled = true;
		}

		/// <summary>
		/// Setting Cancel stops the default help-cursor mode, so the topic opens at once.
		/// </summary>
		private void frmDeleteSequence_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Handle the click for the "?" button at top right of screen.
            e.Cancel = true;
            m_vision.ShowHelp(15514);
		}

		private void frmDeleteSequence_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
            // Handle F1 (help) key.
            m_vision.ShowHelp(15514);
		}
	}
}
