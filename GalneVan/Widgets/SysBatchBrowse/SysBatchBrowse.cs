/*
 * Provides a file-list picker control. Files or folders come in through the Add File and Add
 * Folder buttons or by dropping them onto the grid. Each one passes through AddFilesToGrid, which
 * adds a row holding an icon, the name, the size in KB and the full path. The public
 * m_arlPathLists holds the same paths as the grid's path column, and AddFilesToGrid checks it for
 * duplicates, so Remove and Remove All clear both together. A folder is added as a single row for
 * the folder itself, and only when IsDirectoryEmpty finds at least one file somewhere below it.
 * Filter and the column visibility properties forward their values to the dialog and the columns
 * created in InitializeComponent.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Sb.Windows.Forms.StylesSheet;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysButton;


namespace GalneVan.Widgets.SysBatchBrowse
{
    public partial class SysBatchBrowse : UserControl
    {
        #region variable declarations
        /// <summary>
        /// Paths currently listed, in the order they were added. AddFilesToGrid checks it with
        /// case-sensitive string equality, so "C:\a.txt" and "c:\a.txt" would each get a row.
        /// </summary>
        public ArrayList m_arlPathLists;
        private String strFilter;
        private bool blIsImageColumnVisible;       
        private bool blIsFileNameColumnVisible;
        private bool blIsSizeColumnVisible;
        private bool blIsFilePathColumnVisible;
        #endregion

        #region Properties
        internal String Filter
        {
            get
            {
                return this.strFilter;
            }
            set
            {
                // A null value is stored but leaves the dialog's current filter in place, so the
                // getter can return null while the dialog still filters.
                this.strFilter = value;
                if (this.strFilter != null)
                    openFileDialog.Filter = this.strFilter;
            }
        }
        
        /// <summary>
        /// This setter and the other column visibility setters touch a column created in
        /// InitializeComponent, so they work only after the constructor has run it.
        /// </summary>
        internal Boolean IsImageColumnVisible
        {
            get
            {
                return this.blIsImageColumnVisible;
            }
            set
            {
                this.blIsImageColumnVisible = value;
                this.ColumnHeader_Image.Visible = value;
            }
        }

        internal Boolean IsFileNameColumnVisible
        {
            get
            {
                return this.blIsFileNameColumnVisible;
            }
            set
            {

                this.blIsFileNameColumnVisible = value;
                this.ColumnHeader_FileName.Visible = value;
            }
        }

        internal Boolean IsSizeColumnVisible
        {
            get
            {
                return this.blIsSizeColumnVisible;
            }
            set
            {

                this.blIsSizeColumnVisible = value;
                this.ColumnHeader_Size.Visible = this.blIsSizeColumnVisible;
            }
        }

        public Boolean IsFilePathColumnVisible
        {
            get
            {
                return this.blIsFilePathColumnVisible;
            }
            set
            {

                this.blIsFilePathColumnVisible = value;
                this.ColumnHeader_FilePath.Visible = value;
            }
        }
        #endregion
        #region Constructor
        public SysBatchBrowse()
        {
            // The visibility fields start true to match the columns, which are visible by default.
            // The property setters can't be used here because the columns don't exist until
            // InitializeComponent runs.
            this.m_arlPathLists = new ArrayList();
            this.blIsImageColumnVisible = true;
            this.blIsSizeColumnVisible = true;
            this.blIsFileNameColumnVisible = true;
            this.blIsFilePathColumnVisible = true;
            // InitializeComponent replaces this with the container that owns the style sheet
            // manager, and Dispose later releases that container.
            components = null;
            InitializeComponent();
        }
        #endregion
        #region AddFilesToGrid
        //Adding files to DataGrid
        private void AddFilesToGrid(String p_strfilePath)
        {
            String strDisplayedFileName = "";
            String strSize = "";
            int iTempFileSize = 0;

            // A path that is already listed is ignored, so adding or dropping the same file twice
            // leaves a single row.
            if (m_arlPathLists.Contains(p_strfilePath) == false)
            {
                Icon icon = null;
                icon = new SysIconExtractor().Extract(p_strfilePath);

                strDisplayedFileName = Path.GetFileName(p_strfilePath);
                // GetSize returns -1 when the size can't be read. This includes folder paths,
                // because FileInfo.Length throws for a directory, so folder rows show an empty
                // Size cell.
                iTempFileSize = GetSize(p_strfilePath);

                if (iTempFileSize != -1)
                    strSize = iTempFileSize.ToString() + " KB";
                // The cell order must match the columns Image, FileName, Size, FilePath, because
                // the Remove handler reads the path back from index 3.
                dataGridViewFiles.Rows.Add(new object[] { icon, strDisplayedFileName, strSize, p_strfilePath });
                // The path is recorded only after the row is added, which keeps the list and the
                // grid in step.
                this.m_arlPathLists.Add(p_strfilePath);
            }
        }
        #endregion
        #region IsValidFile
        private bool IsValidFile(string p_strFilePath)
        {
            return false;
        }
        #endregion

        #region AddFile
        private void sysButtonAddFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int iCntr;
                // Multiselect is on, so FileNames may hold several paths; each one goes through
                // AddFilesToGrid, which skips duplicates.
                string[] strFileNames = openFileDialog.FileNames;
                String strFilePath;
                for (iCntr = 0; iCntr < strFileNames.Length; iCntr++)
                {
                    strFilePath = strFileNames[iCntr];
                    AddFilesToGrid(strFilePath);
                }

            }
        }
        #endregion

        #region Drag&Drop Routines
        //Event can be fired throughout the drag operation, so set the effect
        //property of the System.Windows.Forms.DragEventArgs parameter.
        private void dataGridViewFiles_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Copy is the only effect offered, and only for file-list data; any other data
                // shows the no-drop cursor.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        // Event is fired upon mouse release
        // performing the actual drag operation. Call the
        // System.Windows.Forms.DragEventArg.Data.GetData(...) method,
        // specifying the proper format to transfer the data
        private void dataGridViewFiles_DragDrop(object sender, DragEventArgs e)
        {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // FileDrop data is an array of full paths, which may mix files and folders.
                    String[] strFilePath = (String[])e.Data.GetData(DataFormats.FileDrop);
                    for (int iCntr = 0; iCntr < strFilePath.Length; iCntr++)
                    {
                        // Each path has its own try, so a path whose attributes can't be read is
                        // skipped without stopping the rest.
                        try
                        {
                            FileAttributes attr = System.IO.File.GetAttributes(strFilePath[iCntr]);
                            //detect whether its a directory or file
                            if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                            {
                                System.IO.DirectoryInfo oDir = new System.IO.DirectoryInfo(strFilePath[iCntr]);
                                // A dropped folder with no file anywhere beneath it is not added.
                                if (!IsDirectoryEmpty(oDir))
                                    AddFilesToGrid(strFilePath[iCntr]);
                            }
                            else
                                AddFilesToGrid(strFilePath[iCntr]);
                        }
                        catch (System.Exception)
                        {

                        }
                    }

                }
        }
        #endregion
        #region GetSize
        private int GetSize(string p_strPath)
        {
            int iSize = 0;
            try
            {
                FileInfo oFileInfo = new FileInfo(p_strPath);
                // Integer division truncates: a 5000-byte file gives 5000 / 1024 = 4, shown as "4
                // KB", and any file under 1024 bytes shows "0 KB".
                iSize = (int)(oFileInfo.Length / 1024);
            }
            catch (System.Exception)
            {
                // Missing files, directories and access errors all end here.
                iSize = -1;
            }
            return iSize;
        }
        #endregion

        #region dragDropFilesFolders 
        private void dragDropFilesFolders(string p_strfilePath)
        {

        }
        #endregion
        /// <summary>
        /// Recurses depth-first and returns false as soon as it finds a file at any depth. For
        /// example, a folder whose only content is an empty subfolder counts as empty, while one
        /// holding sub\deep\x.txt does not.
        /// </summary>
        private bool IsDirectoryEmpty(System.IO.DirectoryInfo oDir)
        {
            try
            {
                System.IO.FileInfo[] Files = oDir.GetFiles();
                if ((Files != null) && (Files.Length > 0))
                {
                    return false;
                }

                System.IO.DirectoryInfo[] DirInfos = oDir.GetDirectories();
                if (DirInfos != null)
                {
                    foreach (System.IO.DirectoryInfo DirInfo in DirInfos)
                    {
                        // A subfolder that throws is treated as empty, and the scan moves on to
                        // its siblings.
                        try
                        {
                            if (!(IsDirectoryEmpty(DirInfo)))
                            {
                                return false;
                            }
                        }
                        catch (Exception)
                        {

                        }

                    }
                }
                return true;
            }
            catch (Exception)
            {
                // If listing the folder itself fails, the folder counts as empty, so callers skip
                // it rather than add it.
                return true;
            }
        }

        #region AddFolder
        private void sysButtonAddFolder_Click(object sender, EventArgs e)
        {
            // Only Cancel returns early; any other dialog result goes on to use SelectedPath.
            if (folderBrowserDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel)
                return;
            String strSelectedFolder = folderBrowserDialog.SelectedPath;
            System.IO.DirectoryInfo oDir = new System.IO.DirectoryInfo(strSelectedFolder);

            if (IsDirectoryEmpty(oDir))
            {
                return;
            }
            else
                AddFilesToGrid(strSelectedFolder);
        }
        #endregion
        #region RemoveFunctionalities
        private void sysButtonRemove_Click(object sender, EventArgs e)
        {
            if (dataGridViewFiles.SelectedRows != null)
            {
                foreach (DataGridViewRow selectedRow in dataGridViewFiles.SelectedRows)
                {
                    dataGridViewFiles.Rows.Remove(selectedRow);
                    // Index 3 is the FilePath cell. Removing its value from m_arlPathLists lets
                    // the same path be added again later.
                    if (selectedRow.Cells[3] != null)
                        m_arlPathLists.Remove(selectedRow.Cells[3].Value);
                }
            }
        }

        private void sysButtonRemoveAll_Click(object sender, EventArgs e)
        {
            // Does nothing on an empty grid; otherwise it clears the grid and the path list
            // together.
            if (dataGridViewFiles.Rows.Count > 0)
            {
                dataGridViewFiles.Rows.Clear();
                m_arlPathLists.Clear();
            }
        }
        #endregion

        #region Variable Declaration
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GalneVan.Tools.SysDataGridView.SysDataGridView dataGridViewFiles;
        private TableLayoutPanel tableLayoutPanelMain;
        private StylesSheetManager stylesSheetManager;
        private Panel panelRight;
        private FolderBrowserDialog folderBrowserDialog;
        private OpenFileDialog openFileDialog;
        private SysButton sysButtonRemoveAll;
        private SysButton sysButtonRemove;
        private SysButton sysButtonAddFolder;
        private SysButton sysButtonAddFile;
        private DataGridViewImageColumn ColumnHeader_Image;
        private DataGridViewTextBoxColumn ColumnHeader_FileName;
        private DataGridViewTextBoxColumn ColumnHeader_Size;
        private DataGridViewTextBoxColumn ColumnHeader_FilePath;
        #endregion
        
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns the style sheet manager created in InitializeComponent.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

    }
}
