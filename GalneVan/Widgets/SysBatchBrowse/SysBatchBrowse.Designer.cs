using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Sb.Windows.Forms.StylesSheet;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysButton;
namespace GalneVan.Widgets.SysBatchBrowse
{
    public partial class SysBatchBrowse : UserControl
    {
            private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.stylesSheetManager = new Sb.Windows.Forms.StylesSheet.StylesSheetManager(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.dataGridViewFiles = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.ColumnHeader_Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnHeader_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHeader_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHeader_FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysButtonRemoveAll = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonRemove = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonAddFolder = new GalneVan.Tools.SysButton.SysButton();
            this.sysButtonAddFile = new GalneVan.Tools.SysButton.SysButton();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stylesSheetManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableLayoutPanelMain.Controls.Add(this.dataGridViewFiles, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelRight, 1, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(735, 302);
            this.stylesSheetManager.SetStyle(this.tableLayoutPanelMain, "");
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.sysButtonRemoveAll);
            this.panelRight.Controls.Add(this.sysButtonRemove);
            this.panelRight.Controls.Add(this.sysButtonAddFolder);
            this.panelRight.Controls.Add(this.sysButtonAddFile);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(580, 3);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(152, 296);
            this.stylesSheetManager.SetStyle(this.panelRight, "");
            this.panelRight.TabIndex = 1;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Multiselect = true;
            // 
            // dataGridViewFiles
            // 
            this.dataGridViewFiles.AllowDrop = true;
            this.dataGridViewFiles.AllowUserToAddRows = false;
            this.dataGridViewFiles.AllowUserToDeleteRows = false;
            this.dataGridViewFiles.AllowUserToResizeRows = false;
            this.dataGridViewFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFiles.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnHeader_Image,
            this.ColumnHeader_FileName,
            this.ColumnHeader_Size,
            this.ColumnHeader_FilePath});
            this.dataGridViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFiles.EnableHeadersVisualStyles = false;
            this.dataGridViewFiles.GridColor = System.Drawing.Color.Orange;
            this.dataGridViewFiles.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFiles.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewFiles.Name = "dataGridViewFiles";
            this.dataGridViewFiles.ReadOnly = true;
            this.dataGridViewFiles.RowHeadersVisible = false;
            this.dataGridViewFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFiles.Size = new System.Drawing.Size(577, 302);
            this.stylesSheetManager.SetStyle(this.dataGridViewFiles, "");
            this.dataGridViewFiles.TabIndex = 0;
            this.dataGridViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewFiles_DragDrop);
            this.dataGridViewFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewFiles_DragEnter);
            // 
            // ColumnHeader_Image
            // 
            this.ColumnHeader_Image.FillWeight = 20.30457F;
            this.ColumnHeader_Image.HeaderText = "";
            this.ColumnHeader_Image.Name = "ColumnHeader_Image";
            this.ColumnHeader_Image.ReadOnly = true;
            this.ColumnHeader_Image.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnHeader_Image.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnHeader_FileName
            // 
            this.ColumnHeader_FileName.FillWeight = 126.5651F;
            this.ColumnHeader_FileName.HeaderText = "FileName";
            this.ColumnHeader_FileName.Name = "ColumnHeader_FileName";
            this.ColumnHeader_FileName.ReadOnly = true;
            // 
            // ColumnHeader_Size
            // 
            this.ColumnHeader_Size.FillWeight = 126.5651F;
            this.ColumnHeader_Size.HeaderText = "Size";
            this.ColumnHeader_Size.Name = "ColumnHeader_Size";
            this.ColumnHeader_Size.ReadOnly = true;
            // 
            // ColumnHeader_FilePath
            // 
            this.ColumnHeader_FilePath.FillWeight = 126.5651F;
            this.ColumnHeader_FilePath.HeaderText = "FilePath";
            this.ColumnHeader_FilePath.Name = "ColumnHeader_FilePath";
            this.ColumnHeader_FilePath.ReadOnly = true;
            // 
            // sysButtonRemoveAll
            // 
            this.sysButtonRemoveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonRemoveAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonRemoveAll.Location = new System.Drawing.Point(0, 108);
            this.sysButtonRemoveAll.Name = "sysButtonRemoveAll";
            this.sysButtonRemoveAll.Size = new System.Drawing.Size(152, 30);
            this.stylesSheetManager.SetStyle(this.sysButtonRemoveAll, "");
            this.sysButtonRemoveAll.TabIndex = 3;
            this.sysButtonRemoveAll.Text = "Remove All";
            this.sysButtonRemoveAll.UseVisualStyleBackColor = true;
            this.sysButtonRemoveAll.Click += new System.EventHandler(this.sysButtonRemoveAll_Click);
            // 
            // sysButtonRemove
            // 
            this.sysButtonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonRemove.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonRemove.Location = new System.Drawing.Point(0, 72);
            this.sysButtonRemove.Name = "sysButtonRemove";
            this.sysButtonRemove.Size = new System.Drawing.Size(152, 30);
            this.stylesSheetManager.SetStyle(this.sysButtonRemove, "");
            this.sysButtonRemove.TabIndex = 2;
            this.sysButtonRemove.Text = "Remove";
            this.sysButtonRemove.UseVisualStyleBackColor = true;
            this.sysButtonRemove.Click += new System.EventHandler(this.sysButtonRemove_Click);
            // 
            // sysButtonAddFolder
            // 
            this.sysButtonAddFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonAddFolder.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonAddFolder.Location = new System.Drawing.Point(0, 36);
            this.sysButtonAddFolder.Name = "sysButtonAddFolder";
            this.sysButtonAddFolder.Size = new System.Drawing.Size(152, 30);
            this.stylesSheetManager.SetStyle(this.sysButtonAddFolder, "");
            this.sysButtonAddFolder.TabIndex = 1;
            this.sysButtonAddFolder.Text = "Add Folder";
            this.sysButtonAddFolder.UseVisualStyleBackColor = true;
            this.sysButtonAddFolder.Click += new System.EventHandler(this.sysButtonAddFolder_Click);
            // 
            // sysButtonAddFile
            // 
            this.sysButtonAddFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonAddFile.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonAddFile.Location = new System.Drawing.Point(0, 0);
            this.sysButtonAddFile.Name = "sysButtonAddFile";
            this.sysButtonAddFile.Size = new System.Drawing.Size(152, 30);
            this.stylesSheetManager.SetStyle(this.sysButtonAddFile, "");
            this.sysButtonAddFile.TabIndex = 0;
            this.sysButtonAddFile.Text = "Add File";
            this.sysButtonAddFile.UseVisualStyleBackColor = true;
            this.sysButtonAddFile.Click += new System.EventHandler(this.sysButtonAddFile_Click);
            // 
            // SysBatchBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SysBatchBrowse";
            this.Size = new System.Drawing.Size(735, 302);
            this.stylesSheetManager.SetStyle(this, "");
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stylesSheetManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
