/*
 * Wraps an OpenFileDialog that stays open until an existing file is chosen. The built-in existence
 * check is off, and CheckFileOK runs on FileOk, shows a captioned message naming the file and
 * cancels the close. The other members pass straight through to the dialog, and FilterIndex can
 * only be read.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace beldaNor
{
    public class CMyOpenFileDialog
    {
        private OpenFileDialog m_openFileDialog;

        public CMyOpenFileDialog()
        {
            m_openFileDialog = new OpenFileDialog();
            // After the dialog closes, the process's current directory is put back, so choosing a
            // file does not change how relative paths resolve.
            m_openFileDialog.RestoreDirectory = true;
            // Turned off so that only CheckFileOK reports a missing file, with its own caption.
            m_openFileDialog.CheckFileExists = false;
            m_openFileDialog.ShowReadOnly = false;
            m_openFileDialog.FileOk += new CancelEventHandler(CheckFileOK);
        }


        /**************************************************************************
         *                              P r o p e r t i e s                        *
         **************************************************************************/

        public string FileName
        {
            get
            {
                return (m_openFileDialog.FileName);
            }
            set
            {
                m_openFileDialog.FileName = value;

            }
        }

        public string Filter
        {
            get
            {
                return (m_openFileDialog.Filter);
            }
            set
            {
                m_openFileDialog.Filter = value;
            }
        }

        public int FilterIndex
        {

            get
            {
                return (m_openFileDialog.FilterIndex);
            }

        }

        public string InitialDirectory
        {
            get
            {
                return(m_openFileDialog.InitialDirectory);
            }
            set
            {
                m_openFileDialog.InitialDirectory = value;
            }
        }
            

        public string Title
        {
            get
            {
                return (m_openFileDialog.Title);
            }
            set
            {
                m_openFileDialog.Title = value;
            }
        }



        /**************************************************************************
        *                              S h o w   D i a l o g                      *
        **************************************************************************/

        public DialogResult ShowDialog()
        {
            DialogResult result;

           

            result = m_openFileDialog.ShowDialog();

            return result;
        }

       



      
       
 

        //
        // Check file name valid
        //

        private void CheckFileOK (object sender, CancelEventArgs e)
        {
            OpenFileDialog ofDLG = null;


            ofDLG = (OpenFileDialog)sender;

            // Setting Cancel keeps the dialog open so another name can be picked, and ShowDialog
            // does not return until a file that exists is chosen or the user cancels.
            if (!File.Exists(ofDLG.FileName))
            {
                Utils.MsgBox (string.Format ( CCaptions.GetCaption (444), ofDLG.FileName));
                e.Cancel = true;
            }
        }

    }
}
