using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysTableLayout;
using DSOFramer;


namespace GalneVan.Tools.SysPrerequesite
{
    public partial class Prerequesite : Form
    {

        public enum Platform {
            X86,
            X64,
            IA64,
            Unknown
        }
        public enum RegHive : uint {
            HKEY_CLASSES_ROOT = 0x80000000,
            HKEY_CURRENT_USER = 0x80000001,
            HKEY_LOCAL_MACHINE = 0x80000002,
            HKEY_USERS = 0x80000003,
            HKEY_CURRENT_CONFIG = 0x80000005
        }
        public enum RegSAM {
            QueryValue = 0x00000001,
            SetValue = 0x00000002,
            CreateSubKey = 0x00000004,
            EnumerateSubKeys = 0x00000008,
            Notify = 0x00000010,
            CreateLink = 0x00000020,
            WOW64_32Key = 0x00000200,
            WOW64_64Key = 0x00000100,
            WOW64_Res = 0x00000300,
            Read = 0x00020019,
            Write = 0x00020006,
            Execute = 0x00020019,
            AllAccess = 0x000f003f
        }

        [System.Runtime.InteropServices.DllImport("Advapi32.dll")]
        static extern uint RegOpenKeyEx(UIntPtr hKey, string lpSubKey, uint ulOptions, int samDesired, out int phkResult);

        [System.Runtime.InteropServices.DllImport("Advapi32.dll")]
        static extern uint RegCloseKey(int hKey);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        internal static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        internal static extern void GetSystemInfo(ref SYSTEM_INFO lpSystemInfo);


        internal struct SYSTEM_INFO
        {
            public ushort wProcessorArchitecture;
            public ushort wReserved;
            public uint dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public UIntPtr dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public ushort wProcessorLevel;
            public ushort wProcessorRevision;
        }

        #region Form Methods

        /// <summary>
        /// Dispose method: will have code to clean the objects created in the form
        /// </summary>
        /// <param name="disposing"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Form Methods

        /// <summary>
        /// Required method for Designer support 
        /// Contains the initializations for the Controls in the forms
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
          
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Prerequesite));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.sysTableLayoutPanel1 = new GalneVan.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanel_Title = new GalneVan.Tools.SysPanel.SysPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sysLabel_Title = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysParent = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysActionPanel = new GalneVan.Tools.SysPanel.SysPanel();
            this.lblregisterLink = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.supportLink = new System.Windows.Forms.LinkLabel();
            this.ActionLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ActionLabel = new System.Windows.Forms.Label();
            this.ActionTopPanel = new System.Windows.Forms.Panel();
            this.lblDetails = new System.Windows.Forms.Label();
            this.sysPanel_Bottom = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysButton_Ok = new GalneVan.Tools.SysButton.SysButton();
            this.PrerequisteDataGridView = new GalneVan.Tools.SysDataGridView.SysDataGridView();
            this.sysTableLayoutPanel1.SuspendLayout();
            this.sysPanel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.sysParent.SuspendLayout();
            this.sysActionPanel.SuspendLayout();
            this.ActionTopPanel.SuspendLayout();
            this.sysPanel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrerequisteDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tick.ico");
            this.imageList1.Images.SetKeyName(1, "cross (1).ico");
            // 
            // sysTableLayoutPanel1
            // 
            this.sysTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.sysTableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.sysTableLayoutPanel1.ColumnCount = 1;
            this.sysTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel_Title, 0, 0);
            this.sysTableLayoutPanel1.Controls.Add(this.sysParent, 0, 2);
            this.sysTableLayoutPanel1.Controls.Add(this.sysPanel_Bottom, 0, 3);
            this.sysTableLayoutPanel1.Controls.Add(this.PrerequisteDataGridView, 0, 1);
            this.sysTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel1.Name = "sysTableLayoutPanel1";
            this.sysTableLayoutPanel1.RowCount = 4;
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.02362F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.97638F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.sysTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.sysTableLayoutPanel1.Size = new System.Drawing.Size(619, 381);
            this.sysTableLayoutPanel1.TabIndex = 6;
            // 
            // sysPanel_Title
            // 
            this.sysPanel_Title.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPanel_Title.BackgroundImage")));
            this.sysPanel_Title.Controls.Add(this.pictureBox1);
            this.sysPanel_Title.Controls.Add(this.sysLabel_Title);
            this.sysPanel_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Title.DoubleBuffer = false;
            this.sysPanel_Title.IsCurledEdge = false;
            this.sysPanel_Title.Location = new System.Drawing.Point(1, 1);
            this.sysPanel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Title.Movable = true;
            this.sysPanel_Title.Name = "sysPanel_Title";
            this.sysPanel_Title.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Title.Size = new System.Drawing.Size(617, 25);
            this.sysPanel_Title.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            this.pictureBox1.TabIndex = 69;
            this.pictureBox1.TabStop = false;
            // 
            // sysLabel_Title
            // 
            this.sysLabel_Title.AutoSize = true;
            this.sysLabel_Title.BackColor = System.Drawing.Color.Transparent;
            this.sysLabel_Title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabel_Title.ForeColor = System.Drawing.Color.White;
            this.sysLabel_Title.Location = new System.Drawing.Point(23, 5);
            this.sysLabel_Title.Movable = true;
            this.sysLabel_Title.Name = "sysLabel_Title";
            this.sysLabel_Title.Size = new System.Drawing.Size(137, 15);
            this.sysLabel_Title.TabIndex = 0;
            this.sysLabel_Title.Text = "Check for Prerequisites";
            // 
            // sysParent
            // 
            this.sysParent.Controls.Add(this.sysActionPanel);
            this.sysParent.Controls.Add(this.ActionTopPanel);
            this.sysParent.DoubleBuffer = false;
            this.sysParent.IsCurledEdge = false;
            this.sysParent.Location = new System.Drawing.Point(1, 231);
            this.sysParent.Margin = new System.Windows.Forms.Padding(0);
            this.sysParent.Movable = false;
            this.sysParent.Name = "sysParent";
            this.sysParent.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysParent.Size = new System.Drawing.Size(617, 117);
            this.sysParent.TabIndex = 4;
            // 
            // sysActionPanel
            // 
            this.sysActionPanel.BackColor = System.Drawing.Color.White;
            this.sysActionPanel.Controls.Add(this.lblregisterLink);
            this.sysActionPanel.Controls.Add(this.label4);
            this.sysActionPanel.Controls.Add(this.supportLink);
            this.sysActionPanel.Controls.Add(this.ActionLinkLabel);
            this.sysActionPanel.Controls.Add(this.ActionLabel);
            this.sysActionPanel.DoubleBuffer = false;
            this.sysActionPanel.IsCurledEdge = false;
            this.sysActionPanel.Location = new System.Drawing.Point(0, 25);
            this.sysActionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sysActionPanel.Movable = false;
            this.sysActionPanel.Name = "sysActionPanel";
            this.sysActionPanel.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysActionPanel.Size = new System.Drawing.Size(618, 94);
            this.sysActionPanel.TabIndex = 12;
            // 
            // lblregisterLink
            // 
            this.lblregisterLink.BackColor = System.Drawing.Color.Transparent;
            this.lblregisterLink.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblregisterLink.LinkColor = System.Drawing.Color.Blue;
            this.lblregisterLink.Location = new System.Drawing.Point(11, 38);
            this.lblregisterLink.Name = "lblregisterLink";
            this.lblregisterLink.Size = new System.Drawing.Size(531, 15);
            this.lblregisterLink.TabIndex = 11;
            this.lblregisterLink.Visible = false;
            this.lblregisterLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblregisterLink_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(11, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Contact Support :";
            // 
            // supportLink
            // 
            this.supportLink.AutoSize = true;
            this.supportLink.BackColor = System.Drawing.Color.Transparent;
            this.supportLink.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.supportLink.LinkColor = System.Drawing.Color.Blue;
            this.supportLink.Location = new System.Drawing.Point(115, 71);
            this.supportLink.Name = "supportLink";
            this.supportLink.Size = new System.Drawing.Size(237, 13);
            this.supportLink.TabIndex = 10;
            this.supportLink.TabStop = true;
            this.supportLink.Text = "http://www.vendor.example/live-support/";
            this.supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked_1);
            // 
            // ActionLinkLabel
            // 
            this.ActionLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.ActionLinkLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionLinkLabel.LinkColor = System.Drawing.Color.Blue;
            this.ActionLinkLabel.Location = new System.Drawing.Point(11, 38);
            this.ActionLinkLabel.Name = "ActionLinkLabel";
            this.ActionLinkLabel.Size = new System.Drawing.Size(532, 15);
            this.ActionLinkLabel.TabIndex = 1;
            this.ActionLinkLabel.TabStop = true;
            this.ActionLinkLabel.Text = "*";
            this.ActionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ActionLinkLabel_LinkClicked);
            // 
            // ActionLabel
            // 
            this.ActionLabel.BackColor = System.Drawing.Color.Transparent;
            this.ActionLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionLabel.ForeColor = System.Drawing.Color.Black;
            this.ActionLabel.Location = new System.Drawing.Point(11, 10);
            this.ActionLabel.Name = "ActionLabel";
            this.ActionLabel.Size = new System.Drawing.Size(533, 18);
            this.ActionLabel.TabIndex = 0;
            this.ActionLabel.Text = "label1";
            // 
            // ActionTopPanel
            // 
            this.ActionTopPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionTopPanel.BackgroundImage")));
            this.ActionTopPanel.Controls.Add(this.lblDetails);
            this.ActionTopPanel.Location = new System.Drawing.Point(0, 0);
            this.ActionTopPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ActionTopPanel.Name = "ActionTopPanel";
            this.ActionTopPanel.Size = new System.Drawing.Size(620, 25);
            this.ActionTopPanel.TabIndex = 4;
            this.ActionTopPanel.Visible = false;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetails.ForeColor = System.Drawing.Color.White;
            this.lblDetails.Location = new System.Drawing.Point(7, 5);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(42, 13);
            this.lblDetails.TabIndex = 0;
            this.lblDetails.Text = "Details";
            // 
            // sysPanel_Bottom
            // 
            this.sysPanel_Bottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPanel_Bottom.BackgroundImage")));
            this.sysPanel_Bottom.Controls.Add(this.sysButton_Ok);
            this.sysPanel_Bottom.DoubleBuffer = false;
            this.sysPanel_Bottom.IsCurledEdge = false;
            this.sysPanel_Bottom.Location = new System.Drawing.Point(1, 350);
            this.sysPanel_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Bottom.Movable = false;
            this.sysPanel_Bottom.Name = "sysPanel_Bottom";
            this.sysPanel_Bottom.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Default;
            this.sysPanel_Bottom.Size = new System.Drawing.Size(617, 30);
            this.sysPanel_Bottom.TabIndex = 1;
            // 
            // sysButton_Ok
            // 
            this.sysButton_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButton_Ok.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButton_Ok.Location = new System.Drawing.Point(538, 3);
            this.sysButton_Ok.Name = "sysButton_Ok";
            this.sysButton_Ok.Size = new System.Drawing.Size(75, 23);
            this.sysButton_Ok.TabIndex = 0;
            this.sysButton_Ok.Text = "OK";
            this.sysButton_Ok.UseVisualStyleBackColor = true;
            this.sysButton_Ok.Click += new System.EventHandler(this.sysButton_Ok_Click);
            // 
            // PrerequisteDataGridView
            // 
            this.PrerequisteDataGridView.AllowSort = true;
            this.PrerequisteDataGridView.AllowToolTipText = true;
            this.PrerequisteDataGridView.AllowUserToAddRows = false;
            this.PrerequisteDataGridView.AllowUserToDeleteRows = false;
            this.PrerequisteDataGridView.AllowUserToResizeRows = false;
            this.PrerequisteDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PrerequisteDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PrerequisteDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.PrerequisteDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PrerequisteDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PrerequisteDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.PrerequisteDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PrerequisteDataGridView.EnableHeadersVisualStyles = false;
            this.PrerequisteDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.PrerequisteDataGridView.Location = new System.Drawing.Point(1, 27);
            this.PrerequisteDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.PrerequisteDataGridView.Name = "PrerequisteDataGridView";
            this.PrerequisteDataGridView.PagingSize = 0;
            this.PrerequisteDataGridView.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PrerequisteDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.PrerequisteDataGridView.RowHeadersVisible = false;
            this.PrerequisteDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PrerequisteDataGridView.Size = new System.Drawing.Size(617, 203);
            this.PrerequisteDataGridView.TabIndex = 3;
            this.PrerequisteDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PrerequisteDataGridView_CellClick);
            this.PrerequisteDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PrerequisteDataGridView_CellContentClick);
            // 
            // Prerequesite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 381);
            this.ControlBox = false;
            this.Controls.Add(this.sysTableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Prerequesite";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.sysTableLayoutPanel1.ResumeLayout(false);
            this.sysPanel_Title.ResumeLayout(false);
            this.sysPanel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.sysParent.ResumeLayout(false);
            this.sysActionPanel.ResumeLayout(false);
            this.sysActionPanel.PerformLayout();
            this.ActionTopPanel.ResumeLayout(false);
            this.ActionTopPanel.PerformLayout();
            this.sysPanel_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PrerequisteDataGridView)).EndInit();
            this.ResumeLayout(false);

        }


        internal LinkLabel supportLink;
        internal Label label4;

        #region Variables
        //Required designer variable.
        private System.ComponentModel.IContainer components;

        private ImageList imageList1;

        private GalneVan.Tools.SysDataGridView.SysDataGridView PrerequisteDataGridView;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Bottom;
        private GalneVan.Tools.SysButton.SysButton sysButton_Ok;
        private GalneVan.Tools.SysPanel.SysPanel sysParent;
        private GalneVan.Tools.SysPanel.SysPanel sysActionPanel;
        private LinkLabel lblregisterLink;
        private LinkLabel ActionLinkLabel;
        private Label ActionLabel;
        private Panel ActionTopPanel;
        private Label lblDetails;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel_Title;
        private PictureBox pictureBox1;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel_Title;
        private SysTableLayoutPanel sysTableLayoutPanel1;

        #endregion

    }
}
