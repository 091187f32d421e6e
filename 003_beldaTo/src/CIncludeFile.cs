using beldaNor;
using Infragistics.Win;
using System;
using System.Windows.Forms;

namespace beldaTo
{
    /// <summary>Class to hold the running properties of an INCLUDE file and to handle events such as opening and saving.</summary>
    public class CIncludeFile : CSourceEditor
    {
        /// <summary>Default constructor.</summary>
        public CIncludeFile()
        {
            // All INCLUDE files shall be HANAL source code files.
            FileType = 2;
        }

        /// <summary>Overridden DocType Property</summary>
        public override int DocType
        {
            get
            {
                return (int)EDocument.eInclude;
            }
        }

        /// <summary>Overridden Name Property</summary>
        public override string Name
        {
            get
            {
                return m_name;
            }

            set
            {
                m_name = value;
                // The file name always follows the name with the ".inc" extension, so setting Name
                // also renames the target used by Path-based saves.
                m_fileName = m_name + ".inc";
            }
        }

        /// <summary>Overridden Rename method</summary>
        public override void Rename(bool saveAs)
        {
            frmFileRename fileRenameForm = null;
            string newName = null;
            int position;
            
            string   newPath = null;


            fileRenameForm = new frmFileRename();
            fileRenameForm.AppMain = Project.AppMain;

            // Pass form the type of action to be performed
            // Setup the Form Caption
            if (saveAs)
            {
                fileRenameForm.Text = CCaptions.GetCaption((int)Cap.Cap_SaveAs);
                fileRenameForm.HelpID = EHelpID.FileSaveAs;
            }
            else
            {
                fileRenameForm.Text = CCaptions.GetCaption((int)Cap.Cap_Rename);
                fileRenameForm.HelpID = EHelpID.FileRename;
            }

            // Setup Captions and get list of existing files
            fileRenameForm.lblCurrNameLabel.Text = CCaptions.GetCaption((int)Cap.Cap_CurrentName);
            fileRenameForm.lblCurrName.Text = m_name;
            fileRenameForm.lblNewName.Text = CCaptions.GetCaption((int)Cap.Cap_NewName);
            fileRenameForm.lblExistingFiles.Text = CCaptions.GetCaption((int)Cap.Cap_ExistingINCFiles);

            ecCore.FillFileList(Project.ProjectDir, "*.inc", fileRenameForm.lstFiles);
            fileRenameForm.FileExt = ".inc";
            
            fileRenameForm.ShowDialog();

            // If the rename/save was actioned perform the process
            if (fileRenameForm.DialogResult == DialogResult.OK) 
            {
                // Obtain the new name - without an extension
                newName = fileRenameForm.txtNewName.Text;
                // Everything from the first dot on is dropped, so "a.b.inc" becomes "a"; a name
                // starting with a dot leaves an empty name.
                position = newName.IndexOf("." );
                if (position >= 0)
                {
                    newName = newName.Substring(0 , position);
                }

                // ProjectDir is joined by plain concatenation, so it must already end with a
                // separator.
                newPath = Project.ProjectDir + newName + ".inc";

				// Copy the current INCLUDE file to the new name
				System.IO.File.Copy(Path, newPath);

                // Remove the old copy of the file - if not frmSaveAs
                if (!saveAs)
                {
                    System.IO.File.Delete(Path);
                }

                // Set only after the copy, so Path still points at the old file during Copy and
                // Delete; afterwards it points at the new file.
                Name = newName;

                // Changes must be saved
                if (saveAs && Changed) 
                {
                    // For Save As the copy holds the last saved contents, so unsaved edits are
                    // written to the new file here.
                    Save();
                }

                // form caption edited if open
                if (m_frmEditors.Count > 0)
                {
                    // Only the first open editor gets its caption refreshed.
                    SetCaption(m_frmEditors[0]);
                }
				
                // The parser's include list must be refreshed before the project is saved, since
                // the file name has changed on disk.
                Project.UpdateParserIncludeFiles();
            
                // The Project has now been changed
                Project.RebuildRequired = true;
                Project.SaveProjectFile();
            
                Project.SaveProjectWorkspace(false);
            }
        }
    }
}
