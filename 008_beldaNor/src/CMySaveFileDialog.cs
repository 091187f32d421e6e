/*
 * Wraps a SaveFileDialog whose overwrite confirmation comes from CheckFileOK rather than the
 * built-in prompt. On FileOk, an existing target brings up a yes/no question built from a caption,
 * and No keeps the dialog open. A name that does not exist is accepted without asking.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace beldaNor
{
    public class CMySaveFileDialog
    {
        private SaveFileDialog m_saveFileDialog;

        public CMySaveFileDialog()
        {
            m_saveFileDialog = new SaveFileDialog();
            m_saveFileDialog.RestoreDirectory = true;
            m_saveFileDialog.FileOk += new CancelEventHandler(CheckFileOK);
            // Off so the user is asked only once, by CheckFileOK.
            m_saveFileDialog.OverwritePrompt = false;

        }

        public string FileName
        {
            get
            {
                return (m_saveFileDialog.FileName);
            }
            set
            {
                m_saveFileDialog.FileName = value;
               
            }
        }

        public string Filter
        {
            get
            {
                return (m_saveFileDialog.Filter);
            }
            set
            {
                m_saveFileDialog.Filter = value;
            }
        }

        public int FilterIndex
        {
            get
            {
                return (m_saveFileDialog.FilterIndex);
            }
            set
            {
                m_saveFileDialog.FilterIndex = value;
            }
        }

        public string InitialDirectory
        {
            get
            {
                return(m_saveFileDialog.InitialDirectory);
            }
            set
            {
                m_saveFileDialog.InitialDirectory = value;
            }
        }

        public string Title
        {
            get
            {
                return (m_saveFileDialog.Title);
            }
            set
            {
                m_saveFileDialog.Title = value;
            }
        }




        public DialogResult ShowDialog()
        {
            DialogResult result;

            result = m_saveFileDialog.ShowDialog();

            return result;
        }

  
 
        //
        // Check file name valid
        //

        private void CheckFileOK (object sender, CancelEventArgs e)
        {
            SaveFileDialog ofDLG = null;


            ofDLG = (SaveFileDialog)sender;

            if (File.Exists(ofDLG.FileName))
            {
                DialogResult result = Utils.AskYesNo(string.Format ( CCaptions.GetCaption (443), ofDLG.FileName));

                // Cancelling FileOk keeps the dialog open for another name, while Yes lets the
                // existing file be chosen.
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

    }
}
