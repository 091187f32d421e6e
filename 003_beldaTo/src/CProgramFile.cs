using System;
using Microsoft.VisualBasic;
using System.IO;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Program source file. Its file and object names always follow Name.
	/// </summary>
	public class CProgramFile : CSourceEditor
	{
		// programfil (=text + kompilering)
		
		
		
		public CProgramFile()
		{
			this.FileType = 1;
			m_isCompiled = false;
		} //constructor
		
		public override int DocType
		{
			get
			{
				int result = 0;
				
				result = Module1.DOC_TYPE;
				return result;
			}
		}
		
		public override string Name
		{
			get
			{
				string result = null;
				result = m_name;
				return result;
			}
			
			set
			{
				string _Name = value;
				
				m_name = _Name;
				// The file names are derived from the name: "Main" gives "Main.prg" and
				// "Main.obj".
				m_fileName = m_name + ".prg";
				m_objFileName = m_name + ".obj";
				
			} 
		}
		
		public bool Compile()
		{
			bool result = false;
			
			result = Project.AppMain.Parser.SpelParser.Compile(FileName);
			
			// Check result, if compiled ok, set CompilationOK for this file
			if (result == true)
			{
				// Only a successful compile sets the flag. A failed one leaves the earlier value
				// unchanged.
				m_isCompiled = true;
			}
			
			return result;
		}
		
		public override void Rename(bool saveAs)
		{
			frmFileRename frmRename = null;
			string newname = null;
			int pos = 0;
			string newfile = null;
			
			
			frmRename = new frmFileRename();
			frmRename.AppMain = Project.AppMain;
			
			// Set Dialog-caption
			if (saveAs)
			{
				frmRename.Text = CCaptions.GetCaption(1650);
				frmRename.HelpID = EHelpID.FileSaveAs;
			}
			else
			{
				frmRename.Text = CCaptions.GetCaption(142);
				frmRename.HelpID = EHelpID.FileRename;
			}
			
			// Set current namne
			frmRename.lblCurrNameLabel.Text = CCaptions.GetCaption(325); // frmFileRename.Current name
			frmRename.lblCurrName.Text = m_name;
			// Set new name
			frmRename.lblNewName.Text = CCaptions.GetCaption(323); // frmFileRename.New name
			frmRename.lblExistingFiles.Text = CCaptions.GetCaption(324); // frmFileRename.Existing objects
			
			// Fill list
			ecCore.FillFileList(Project.ProjectDir, "*" + ".prg", frmRename.lstFiles);
			
			frmRename.FileExt = ".prg";
			
			// Show dialog
			frmRename.ShowDialog();
			
			if (frmRename.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// Set rebuild flag and enable the build-menu
				Project.RebuildRequired = true;
				Project.AppMain.EnableProjectBuild(true);
				
				// Remove extension if there is one.
				newname = frmRename.txtNewName.Text;
				// Everything from the first dot on is dropped, so "a.b.prg" becomes "a".
				pos = newname.IndexOf(".");
				if (pos >= 0)
					newname = newname.Substring(0, (Math.Min(pos, newname.Length)));
				
				// Rename Project-, source- and object file
				
				newfile = Project.ProjectDir + newname + ".prg";
				// Copying before deleting keeps the source if the copy throws. File.Copy without
				// overwrite throws when the target already exists.
				System.IO.File.Copy(Path, newfile);
				if (!saveAs)
				{
					System.IO.File.Delete(Path);
				}
				Name = newname;
				
				Project.SaveProjectFile();
				
				// Save new file
				if (saveAs && Changed)
				{
					// For save-as, unsaved edits are written only when the content has changed.
					Save();
				}
				// Update caption with new name
				if (m_frmEditors.Count > 0)
				{
					SetCaption(m_frmEditors[0]);
				}
			}
		}
	} //class CProgramFile
} //namespace
