namespace daltavik.client {
    partial class SWFConverter {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SWFConverter));
            this.Split_timer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.homepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateProductToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.registToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FlashPlayer_Panel = new System.Windows.Forms.Panel();
            this.Scoll_timer = new System.Windows.Forms.Timer(this.components);
            this.Progress_Timer = new System.Windows.Forms.Timer(this.components);
            this.pic_playBackImage = new System.Windows.Forms.PictureBox();
            this.fbd_outpath = new System.Windows.Forms.FolderBrowserDialog();
            this.btn_setOutPath = new daltavik.Controls.ImageButton();
            this.btn_option = new daltavik.Controls.ImageButton();
            this.btn_openOutPath = new daltavik.Controls.ImageButton();
            this.lab_outPath_txt = new daltavik.Controls.LORMETOLabel();
            this.btn_convertType = new daltavik.Controls.ImageButton();
            this.lab_title = new daltavik.Controls.LORMETOLabel();
            this.lab_fileSize_txt = new daltavik.Controls.LORMETOLabel();
            this.lab_fileSize = new daltavik.Controls.LORMETOLabel();
            this.lab_rateFrame_txt = new daltavik.Controls.LORMETOLabel();
            this.lab_rateFrame = new daltavik.Controls.LORMETOLabel();
            this.lab_totalTime_txt = new daltavik.Controls.LORMETOLabel();
            this.lab_totalTime = new daltavik.Controls.LORMETOLabel();
            this.lab_flashVersion_txt = new daltavik.Controls.LORMETOLabel();
            this.lab_flashVersion = new daltavik.Controls.LORMETOLabel();
            this.Regeist_IB = new daltavik.Controls.ImageButton();
            this.Buy_IB = new daltavik.Controls.ImageButton();
            this.Next_Btn = new daltavik.Controls.ImageButton();
            this.CheckFullView_Btn = new daltavik.Controls.ImageButton();
            this.playProgressBar = new daltavik.Controls.PlayProgressBar();
            this.Stop_Btn = new daltavik.Controls.ImageButton();
            this.Pause_Btn = new daltavik.Controls.ImageButton();
            this.Play_Btn = new daltavik.Controls.ImageButton();
            this.Crop_Btn = new daltavik.Controls.ImageButton();
            this.Exit_Btn = new daltavik.Controls.ImageButton();
            this.Min_Btn = new daltavik.Controls.ImageButton();
            this.Menu_Btn = new daltavik.Controls.ImageButton();
            this.AddFile_Btn = new daltavik.Controls.ImageButton();
            this.GrapFile_Btn = new daltavik.Controls.ImageButton();
            this.CheckFullView_Label = new daltavik.Controls.LORMETOLabel();
            this.FileNameValue_Lable = new daltavik.Controls.LORMETOLabel();
            this.FileName_Lable = new daltavik.Controls.LORMETOLabel();
            this.OutPath_Lab = new daltavik.Controls.LORMETOLabel();
            this.Profile_Lab = new daltavik.Controls.LORMETOLabel();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_playBackImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_setOutPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_option)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_openOutPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_convertType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regeist_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Buy_IB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckFullView_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Crop_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddFile_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrapFile_Btn)).BeginInit();
            this.SuspendLayout();
            // 
            // Split_timer
            // 
            this.Split_timer.Interval = 2000;
            this.Split_timer.Tick += new System.EventHandler(this.Split_timer_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem1,
            this.registToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(104, 104);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.supportToolStripMenuItem1,
            this.toolStripSeparator3,
            this.homepageToolStripMenuItem,
            this.updateProductToolStripMenuItem1,
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // supportToolStripMenuItem1
            // 
            this.supportToolStripMenuItem1.Name = "supportToolStripMenuItem1";
            this.supportToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.supportToolStripMenuItem1.Text = "Support";
            this.supportToolStripMenuItem1.Click += new System.EventHandler(this.supportToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // homepageToolStripMenuItem
            // 
            this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
            this.homepageToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.homepageToolStripMenuItem.Text = "Homepage";
            this.homepageToolStripMenuItem.Click += new System.EventHandler(this.homepageToolStripMenuItem_Click);
            // 
            // updateProductToolStripMenuItem1
            // 
            this.updateProductToolStripMenuItem1.Name = "updateProductToolStripMenuItem1";
            this.updateProductToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.updateProductToolStripMenuItem1.Text = "Update Product";
            this.updateProductToolStripMenuItem1.Click += new System.EventHandler(this.updateProductToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.toolStripMenuItem1.Text = "Purchase";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // registToolStripMenuItem
            // 
            this.registToolStripMenuItem.Name = "registToolStripMenuItem";
            this.registToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.registToolStripMenuItem.Text = "Register";
            this.registToolStripMenuItem.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(100, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // FlashPlayer_Panel
            // 
            this.FlashPlayer_Panel.BackColor = System.Drawing.Color.Black;
            this.FlashPlayer_Panel.Location = new System.Drawing.Point(7, 118);
            this.FlashPlayer_Panel.Name = "FlashPlayer_Panel";
            this.FlashPlayer_Panel.Size = new System.Drawing.Size(123, 156);
            this.FlashPlayer_Panel.TabIndex = 40;
            this.FlashPlayer_Panel.Visible = false;
            // 
            // Scoll_timer
            // 
            this.Scoll_timer.Interval = 1;
            this.Scoll_timer.Tick += new System.EventHandler(this.Scoll_timer_Tick);
            // 
            // Progress_Timer
            // 
            this.Progress_Timer.Interval = 1000;
            this.Progress_Timer.Tick += new System.EventHandler(this.Progress_Timer_Tick);
            // 
            // pic_playBackImage
            // 
            this.pic_playBackImage.Location = new System.Drawing.Point(14, 280);
            this.pic_playBackImage.Name = "pic_playBackImage";
            this.pic_playBackImage.Size = new System.Drawing.Size(69, 39);
            this.pic_playBackImage.TabIndex = 68;
            this.pic_playBackImage.TabStop = false;
            this.pic_playBackImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SWFConverter_MouseDown);
            // 
            // btn_setOutPath
            // 
            this.btn_setOutPath.ButtonIcon = null;
            this.btn_setOutPath.ButtonState = null;
            this.btn_setOutPath.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_setOutPath.DisabledImage = null;
            this.btn_setOutPath.DownImage = null;
            this.btn_setOutPath.ForeColor = System.Drawing.Color.Black;
            this.btn_setOutPath.HoverImage = null;
            this.btn_setOutPath.Location = new System.Drawing.Point(236, 424);
            this.btn_setOutPath.Name = "btn_setOutPath";
            this.btn_setOutPath.NormalImage = null;
            this.btn_setOutPath.ShowIcon = false;
            this.btn_setOutPath.Size = new System.Drawing.Size(93, 24);
            this.btn_setOutPath.TabIndex = 74;
            this.btn_setOutPath.TabStop = false;
            this.btn_setOutPath.Text = "btn_setOutPath";
            this.btn_setOutPath.UpImage = null;
            this.btn_setOutPath.Click += new System.EventHandler(this.btn_setOutPath_Click);
            // 
            // btn_option
            // 
            this.btn_option.ButtonIcon = null;
            this.btn_option.ButtonState = null;
            this.btn_option.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_option.DisabledImage = null;
            this.btn_option.DownImage = null;
            this.btn_option.ForeColor = System.Drawing.Color.Black;
            this.btn_option.HoverImage = null;
            this.btn_option.Location = new System.Drawing.Point(256, 394);
            this.btn_option.Name = "btn_option";
            this.btn_option.NormalImage = null;
            this.btn_option.ShowIcon = false;
            this.btn_option.Size = new System.Drawing.Size(73, 24);
            this.btn_option.TabIndex = 73;
            this.btn_option.TabStop = false;
            this.btn_option.Text = "btn_option";
            this.btn_option.UpImage = null;
            this.btn_option.Click += new System.EventHandler(this.btn_option_Click);
            // 
            // btn_openOutPath
            // 
            this.btn_openOutPath.ButtonIcon = null;
            this.btn_openOutPath.ButtonState = null;
            this.btn_openOutPath.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_openOutPath.DisabledImage = null;
            this.btn_openOutPath.DownImage = null;
            this.btn_openOutPath.ForeColor = System.Drawing.Color.Black;
            this.btn_openOutPath.HoverImage = null;
            this.btn_openOutPath.Location = new System.Drawing.Point(335, 420);
            this.btn_openOutPath.Name = "btn_openOutPath";
            this.btn_openOutPath.NormalImage = null;
            this.btn_openOutPath.ShowIcon = false;
            this.btn_openOutPath.Size = new System.Drawing.Size(100, 24);
            this.btn_openOutPath.TabIndex = 71;
            this.btn_openOutPath.TabStop = false;
            this.btn_openOutPath.Text = "btn_openOutPath";
            this.btn_openOutPath.UpImage = null;
            this.btn_openOutPath.Click += new System.EventHandler(this.btn_openOutPath_Click);
            // 
            // lab_outPath_txt
            // 
            this.lab_outPath_txt.Location = new System.Drawing.Point(136, 421);
            this.lab_outPath_txt.Name = "lab_outPath_txt";
            this.lab_outPath_txt.Size = new System.Drawing.Size(100, 23);
            this.lab_outPath_txt.TabIndex = 70;
            this.lab_outPath_txt.Text = "lab_outPath_txt";
            this.lab_outPath_txt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_convertType
            // 
            this.btn_convertType.ButtonIcon = null;
            this.btn_convertType.ButtonState = null;
            this.btn_convertType.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_convertType.DisabledImage = null;
            this.btn_convertType.DownImage = null;
            this.btn_convertType.ForeColor = System.Drawing.Color.Black;
            this.btn_convertType.HoverImage = null;
            this.btn_convertType.Location = new System.Drawing.Point(133, 394);
            this.btn_convertType.Name = "btn_convertType";
            this.btn_convertType.NormalImage = null;
            this.btn_convertType.ShowIcon = false;
            this.btn_convertType.Size = new System.Drawing.Size(112, 24);
            this.btn_convertType.TabIndex = 72;
            this.btn_convertType.TabStop = false;
            this.btn_convertType.Text = "btn_convertType";
            this.btn_convertType.UpImage = null;
            this.btn_convertType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_convertType_MouseClick);
            // 
            // lab_title
            // 
            this.lab_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_title.Location = new System.Drawing.Point(12, 9);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(22, 13);
            this.lab_title.TabIndex = 67;
            this.lab_title.Text = "title";
            this.lab_title.Visible = false;
            // 
            // lab_fileSize_txt
            // 
            this.lab_fileSize_txt.AutoEllipsis = true;
            this.lab_fileSize_txt.BackColor = System.Drawing.Color.Transparent;
            this.lab_fileSize_txt.Location = new System.Drawing.Point(548, 218);
            this.lab_fileSize_txt.Name = "lab_fileSize_txt";
            this.lab_fileSize_txt.Size = new System.Drawing.Size(33, 21);
            this.lab_fileSize_txt.TabIndex = 66;
            // 
            // lab_fileSize
            // 
            this.lab_fileSize.BackColor = System.Drawing.Color.Transparent;
            this.lab_fileSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_fileSize.Location = new System.Drawing.Point(473, 219);
            this.lab_fileSize.Name = "lab_fileSize";
            this.lab_fileSize.Size = new System.Drawing.Size(66, 13);
            this.lab_fileSize.TabIndex = 65;
            this.lab_fileSize.Text = "File Size:";
            // 
            // lab_rateFrame_txt
            // 
            this.lab_rateFrame_txt.AutoEllipsis = true;
            this.lab_rateFrame_txt.BackColor = System.Drawing.Color.Transparent;
            this.lab_rateFrame_txt.Location = new System.Drawing.Point(548, 197);
            this.lab_rateFrame_txt.Name = "lab_rateFrame_txt";
            this.lab_rateFrame_txt.Size = new System.Drawing.Size(33, 21);
            this.lab_rateFrame_txt.TabIndex = 64;
            // 
            // lab_rateFrame
            // 
            this.lab_rateFrame.BackColor = System.Drawing.Color.Transparent;
            this.lab_rateFrame.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_rateFrame.Location = new System.Drawing.Point(467, 200);
            this.lab_rateFrame.Name = "lab_rateFrame";
            this.lab_rateFrame.Size = new System.Drawing.Size(73, 13);
            this.lab_rateFrame.TabIndex = 63;
            this.lab_rateFrame.Text = "Rate Frame:";
            // 
            // lab_totalTime_txt
            // 
            this.lab_totalTime_txt.AutoEllipsis = true;
            this.lab_totalTime_txt.BackColor = System.Drawing.Color.Transparent;
            this.lab_totalTime_txt.Location = new System.Drawing.Point(548, 176);
            this.lab_totalTime_txt.Name = "lab_totalTime_txt";
            this.lab_totalTime_txt.Size = new System.Drawing.Size(33, 21);
            this.lab_totalTime_txt.TabIndex = 62;
            // 
            // lab_totalTime
            // 
            this.lab_totalTime.BackColor = System.Drawing.Color.Transparent;
            this.lab_totalTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_totalTime.Location = new System.Drawing.Point(467, 181);
            this.lab_totalTime.Name = "lab_totalTime";
            this.lab_totalTime.Size = new System.Drawing.Size(73, 13);
            this.lab_totalTime.TabIndex = 61;
            this.lab_totalTime.Text = "Total Time:";
            // 
            // lab_flashVersion_txt
            // 
            this.lab_flashVersion_txt.AutoEllipsis = true;
            this.lab_flashVersion_txt.BackColor = System.Drawing.Color.Transparent;
            this.lab_flashVersion_txt.Location = new System.Drawing.Point(548, 155);
            this.lab_flashVersion_txt.Name = "lab_flashVersion_txt";
            this.lab_flashVersion_txt.Size = new System.Drawing.Size(33, 21);
            this.lab_flashVersion_txt.TabIndex = 60;
            // 
            // lab_flashVersion
            // 
            this.lab_flashVersion.BackColor = System.Drawing.Color.Transparent;
            this.lab_flashVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_flashVersion.Location = new System.Drawing.Point(449, 162);
            this.lab_flashVersion.Name = "lab_flashVersion";
            this.lab_flashVersion.Size = new System.Drawing.Size(91, 13);
            this.lab_flashVersion.TabIndex = 59;
            this.lab_flashVersion.Text = "Flash Version:";
            // 
            // Regeist_IB
            // 
            this.Regeist_IB.ButtonIcon = null;
            this.Regeist_IB.ButtonState = null;
            this.Regeist_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Regeist_IB.DisabledImage = null;
            this.Regeist_IB.DownImage = null;
            this.Regeist_IB.HoverImage = null;
            this.Regeist_IB.Location = new System.Drawing.Point(456, 83);
            this.Regeist_IB.Name = "Regeist_IB";
            this.Regeist_IB.NormalImage = null;
            this.Regeist_IB.ShowIcon = false;
            this.Regeist_IB.Size = new System.Drawing.Size(34, 31);
            this.Regeist_IB.TabIndex = 58;
            this.Regeist_IB.TabStop = false;
            this.Regeist_IB.UpImage = null;
            this.Regeist_IB.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // Buy_IB
            // 
            this.Buy_IB.ButtonIcon = null;
            this.Buy_IB.ButtonState = null;
            this.Buy_IB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Buy_IB.DisabledImage = null;
            this.Buy_IB.DownImage = null;
            this.Buy_IB.HoverImage = null;
            this.Buy_IB.Location = new System.Drawing.Point(496, 83);
            this.Buy_IB.Name = "Buy_IB";
            this.Buy_IB.NormalImage = null;
            this.Buy_IB.ShowIcon = false;
            this.Buy_IB.Size = new System.Drawing.Size(34, 31);
            this.Buy_IB.TabIndex = 57;
            this.Buy_IB.TabStop = false;
            this.Buy_IB.UpImage = null;
            this.Buy_IB.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // Next_Btn
            // 
            this.Next_Btn.ButtonIcon = null;
            this.Next_Btn.ButtonState = null;
            this.Next_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Next_Btn.DisabledImage = null;
            this.Next_Btn.DownImage = null;
            this.Next_Btn.ForeColor = System.Drawing.Color.Black;
            this.Next_Btn.HoverImage = null;
            this.Next_Btn.Location = new System.Drawing.Point(468, 430);
            this.Next_Btn.Name = "Next_Btn";
            this.Next_Btn.NormalImage = null;
            this.Next_Btn.ShowIcon = false;
            this.Next_Btn.Size = new System.Drawing.Size(62, 24);
            this.Next_Btn.TabIndex = 54;
            this.Next_Btn.TabStop = false;
            this.Next_Btn.UpImage = null;
            this.Next_Btn.Click += new System.EventHandler(this.Next_Btn_Click);
            // 
            // CheckFullView_Btn
            // 
            this.CheckFullView_Btn.ButtonIcon = null;
            this.CheckFullView_Btn.ButtonState = null;
            this.CheckFullView_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CheckFullView_Btn.DisabledImage = null;
            this.CheckFullView_Btn.DownImage = null;
            this.CheckFullView_Btn.HoverImage = null;
            this.CheckFullView_Btn.Location = new System.Drawing.Point(174, 269);
            this.CheckFullView_Btn.Name = "CheckFullView_Btn";
            this.CheckFullView_Btn.NormalImage = null;
            this.CheckFullView_Btn.ShowIcon = false;
            this.CheckFullView_Btn.Size = new System.Drawing.Size(33, 23);
            this.CheckFullView_Btn.TabIndex = 55;
            this.CheckFullView_Btn.TabStop = false;
            this.CheckFullView_Btn.UpImage = null;
            this.CheckFullView_Btn.Click += new System.EventHandler(this.CheckFullView_Btn_Click);
            // 
            // playProgressBar
            // 
            this.playProgressBar.AlwaysChangeValue = false;
            this.playProgressBar.AlwaysShowProgressBtn = true;
            this.playProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.playProgressBar.CanChangeProgressByMouse = true;
            this.playProgressBar.ElementOffset_X = 7;
            this.playProgressBar.ForeColor = System.Drawing.Color.Yellow;
            this.playProgressBar.ForeImage = null;
            this.playProgressBar.Location = new System.Drawing.Point(325, 317);
            this.playProgressBar.MaxValue = ((long)(100));
            this.playProgressBar.Name = "playProgressBar";
            this.playProgressBar.ProgressBackImage = null;
            this.playProgressBar.ProgressHeight = 2;
            this.playProgressBar.ProgressWidth = 86;
            this.playProgressBar.Size = new System.Drawing.Size(100, 14);
            this.playProgressBar.TabIndex = 69;
            this.playProgressBar.Value = ((long)(0));
            this.playProgressBar.ValueBtnColor = System.Drawing.Color.Red;
            this.playProgressBar.ValueBtnImage = null;
            this.playProgressBar.ValueBtnRectangle = new System.Drawing.Rectangle(0, 0, 14, 14);
            this.playProgressBar.ValueImageBtnDefault = null;
            this.playProgressBar.ValueImageBtnDisabled = null;
            this.playProgressBar.ValueImageBtnDown = null;
            this.playProgressBar.ValueImageBtnOn = null;
            this.playProgressBar.DragValueChanged += new daltavik.Controls.PlayProgressBar.DragValueChangedHandler(this.playProgressBar_DragValueChanged);
            // 
            // Stop_Btn
            // 
            this.Stop_Btn.ButtonIcon = null;
            this.Stop_Btn.ButtonState = null;
            this.Stop_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Stop_Btn.DisabledImage = null;
            this.Stop_Btn.DownImage = null;
            this.Stop_Btn.HoverImage = null;
            this.Stop_Btn.Location = new System.Drawing.Point(174, 347);
            this.Stop_Btn.Name = "Stop_Btn";
            this.Stop_Btn.NormalImage = null;
            this.Stop_Btn.ShowIcon = false;
            this.Stop_Btn.Size = new System.Drawing.Size(34, 28);
            this.Stop_Btn.TabIndex = 53;
            this.Stop_Btn.TabStop = false;
            this.Stop_Btn.UpImage = null;
            this.Stop_Btn.Click += new System.EventHandler(this.Stop_Btn_Click);
            // 
            // Pause_Btn
            // 
            this.Pause_Btn.ButtonIcon = null;
            this.Pause_Btn.ButtonState = null;
            this.Pause_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Pause_Btn.DisabledImage = null;
            this.Pause_Btn.DownImage = null;
            this.Pause_Btn.HoverImage = null;
            this.Pause_Btn.Location = new System.Drawing.Point(130, 347);
            this.Pause_Btn.Name = "Pause_Btn";
            this.Pause_Btn.NormalImage = null;
            this.Pause_Btn.ShowIcon = false;
            this.Pause_Btn.Size = new System.Drawing.Size(30, 28);
            this.Pause_Btn.TabIndex = 52;
            this.Pause_Btn.TabStop = false;
            this.Pause_Btn.UpImage = null;
            this.Pause_Btn.Click += new System.EventHandler(this.Pause_Btn_Click);
            // 
            // Play_Btn
            // 
            this.Play_Btn.ButtonIcon = null;
            this.Play_Btn.ButtonState = null;
            this.Play_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Play_Btn.DisabledImage = null;
            this.Play_Btn.DownImage = null;
            this.Play_Btn.HoverImage = null;
            this.Play_Btn.Location = new System.Drawing.Point(93, 347);
            this.Play_Btn.Name = "Play_Btn";
            this.Play_Btn.NormalImage = null;
            this.Play_Btn.ShowIcon = false;
            this.Play_Btn.Size = new System.Drawing.Size(31, 28);
            this.Play_Btn.TabIndex = 51;
            this.Play_Btn.TabStop = false;
            this.Play_Btn.UpImage = null;
            this.Play_Btn.Click += new System.EventHandler(this.Play_Btn_Click);
            // 
            // Crop_Btn
            // 
            this.Crop_Btn.ButtonIcon = null;
            this.Crop_Btn.ButtonState = null;
            this.Crop_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Crop_Btn.DisabledImage = null;
            this.Crop_Btn.DownImage = null;
            this.Crop_Btn.HoverImage = null;
            this.Crop_Btn.Location = new System.Drawing.Point(209, 75);
            this.Crop_Btn.Name = "Crop_Btn";
            this.Crop_Btn.NormalImage = null;
            this.Crop_Btn.ShowIcon = false;
            this.Crop_Btn.Size = new System.Drawing.Size(36, 34);
            this.Crop_Btn.TabIndex = 50;
            this.Crop_Btn.TabStop = false;
            this.Crop_Btn.UpImage = null;
            this.Crop_Btn.Click += new System.EventHandler(this.Crop_Btn_Click);
            // 
            // Exit_Btn
            // 
            this.Exit_Btn.ButtonIcon = null;
            this.Exit_Btn.ButtonState = null;
            this.Exit_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Exit_Btn.DisabledImage = null;
            this.Exit_Btn.DownImage = null;
            this.Exit_Btn.HoverImage = null;
            this.Exit_Btn.Location = new System.Drawing.Point(407, 83);
            this.Exit_Btn.Name = "Exit_Btn";
            this.Exit_Btn.NormalImage = null;
            this.Exit_Btn.ShowIcon = false;
            this.Exit_Btn.Size = new System.Drawing.Size(34, 31);
            this.Exit_Btn.TabIndex = 49;
            this.Exit_Btn.TabStop = false;
            this.Exit_Btn.UpImage = null;
            this.Exit_Btn.Click += new System.EventHandler(this.Exit_Btn_Click);
            // 
            // Min_Btn
            // 
            this.Min_Btn.ButtonIcon = null;
            this.Min_Btn.ButtonState = null;
            this.Min_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Min_Btn.DisabledImage = null;
            this.Min_Btn.DownImage = null;
            this.Min_Btn.HoverImage = null;
            this.Min_Btn.Location = new System.Drawing.Point(368, 81);
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.NormalImage = null;
            this.Min_Btn.ShowIcon = false;
            this.Min_Btn.Size = new System.Drawing.Size(33, 33);
            this.Min_Btn.TabIndex = 48;
            this.Min_Btn.TabStop = false;
            this.Min_Btn.UpImage = null;
            this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
            // 
            // Menu_Btn
            // 
            this.Menu_Btn.ButtonIcon = null;
            this.Menu_Btn.ButtonState = null;
            this.Menu_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Menu_Btn.DisabledImage = null;
            this.Menu_Btn.DownImage = null;
            this.Menu_Btn.HoverImage = null;
            this.Menu_Btn.Location = new System.Drawing.Point(325, 81);
            this.Menu_Btn.Name = "Menu_Btn";
            this.Menu_Btn.NormalImage = null;
            this.Menu_Btn.ShowIcon = false;
            this.Menu_Btn.Size = new System.Drawing.Size(37, 33);
            this.Menu_Btn.TabIndex = 47;
            this.Menu_Btn.TabStop = false;
            this.Menu_Btn.UpImage = null;
            this.Menu_Btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Menu_Btn_MouseDown);
            // 
            // AddFile_Btn
            // 
            this.AddFile_Btn.ButtonIcon = null;
            this.AddFile_Btn.ButtonState = null;
            this.AddFile_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AddFile_Btn.DisabledImage = null;
            this.AddFile_Btn.DownImage = null;
            this.AddFile_Btn.HoverImage = null;
            this.AddFile_Btn.Location = new System.Drawing.Point(94, 75);
            this.AddFile_Btn.Name = "AddFile_Btn";
            this.AddFile_Btn.NormalImage = null;
            this.AddFile_Btn.ShowIcon = false;
            this.AddFile_Btn.Size = new System.Drawing.Size(47, 29);
            this.AddFile_Btn.TabIndex = 46;
            this.AddFile_Btn.TabStop = false;
            this.AddFile_Btn.UpImage = null;
            this.AddFile_Btn.Click += new System.EventHandler(this.AddFile_Btn_Click);
            // 
            // GrapFile_Btn
            // 
            this.GrapFile_Btn.ButtonIcon = null;
            this.GrapFile_Btn.ButtonState = null;
            this.GrapFile_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.GrapFile_Btn.DisabledImage = null;
            this.GrapFile_Btn.DownImage = null;
            this.GrapFile_Btn.HoverImage = null;
            this.GrapFile_Btn.Location = new System.Drawing.Point(147, 75);
            this.GrapFile_Btn.Name = "GrapFile_Btn";
            this.GrapFile_Btn.NormalImage = null;
            this.GrapFile_Btn.ShowIcon = false;
            this.GrapFile_Btn.Size = new System.Drawing.Size(47, 29);
            this.GrapFile_Btn.TabIndex = 45;
            this.GrapFile_Btn.TabStop = false;
            this.GrapFile_Btn.UpImage = null;
            this.GrapFile_Btn.Click += new System.EventHandler(this.CrapFile_Btn_Click);
            // 
            // CheckFullView_Label
            // 
            this.CheckFullView_Label.BackColor = System.Drawing.Color.Transparent;
            this.CheckFullView_Label.Location = new System.Drawing.Point(228, 271);
            this.CheckFullView_Label.Name = "CheckFullView_Label";
            this.CheckFullView_Label.Size = new System.Drawing.Size(160, 21);
            this.CheckFullView_Label.TabIndex = 44;
            this.CheckFullView_Label.Text = "Preview watermark effect";
            this.CheckFullView_Label.Click += new System.EventHandler(this.CheckFullView_Btn_Click);
            // 
            // FileNameValue_Lable
            // 
            this.FileNameValue_Lable.AutoEllipsis = true;
            this.FileNameValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.FileNameValue_Lable.Location = new System.Drawing.Point(548, 134);
            this.FileNameValue_Lable.Name = "FileNameValue_Lable";
            this.FileNameValue_Lable.Size = new System.Drawing.Size(33, 21);
            this.FileNameValue_Lable.TabIndex = 2;
            // 
            // FileName_Lable
            // 
            this.FileName_Lable.BackColor = System.Drawing.Color.Transparent;
            this.FileName_Lable.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FileName_Lable.Location = new System.Drawing.Point(473, 143);
            this.FileName_Lable.Name = "FileName_Lable";
            this.FileName_Lable.Size = new System.Drawing.Size(66, 13);
            this.FileName_Lable.TabIndex = 2;
            this.FileName_Lable.Text = "File Name:";
            // 
            // OutPath_Lab
            // 
            this.OutPath_Lab.BackColor = System.Drawing.Color.Transparent;
            this.OutPath_Lab.Location = new System.Drawing.Point(59, 421);
            this.OutPath_Lab.Name = "OutPath_Lab";
            this.OutPath_Lab.Size = new System.Drawing.Size(71, 13);
            this.OutPath_Lab.TabIndex = 34;
            this.OutPath_Lab.Text = "OutPath_Lab";
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Location = new System.Drawing.Point(59, 397);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(62, 13);
            this.Profile_Lab.TabIndex = 33;
            this.Profile_Lab.Text = "Profile_Lab";
            // 
            // SWFConverter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(593, 466);
            this.Controls.Add(this.btn_setOutPath);
            this.Controls.Add(this.btn_option);
            this.Controls.Add(this.btn_openOutPath);
            this.Controls.Add(this.lab_outPath_txt);
            this.Controls.Add(this.btn_convertType);
            this.Controls.Add(this.pic_playBackImage);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.lab_fileSize_txt);
            this.Controls.Add(this.lab_fileSize);
            this.Controls.Add(this.lab_rateFrame_txt);
            this.Controls.Add(this.lab_rateFrame);
            this.Controls.Add(this.lab_totalTime_txt);
            this.Controls.Add(this.lab_totalTime);
            this.Controls.Add(this.lab_flashVersion_txt);
            this.Controls.Add(this.lab_flashVersion);
            this.Controls.Add(this.Regeist_IB);
            this.Controls.Add(this.Buy_IB);
            this.Controls.Add(this.Next_Btn);
            this.Controls.Add(this.CheckFullView_Btn);
            this.Controls.Add(this.playProgressBar);
            this.Controls.Add(this.Stop_Btn);
            this.Controls.Add(this.Pause_Btn);
            this.Controls.Add(this.Play_Btn);
            this.Controls.Add(this.Crop_Btn);
            this.Controls.Add(this.Exit_Btn);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.Menu_Btn);
            this.Controls.Add(this.AddFile_Btn);
            this.Controls.Add(this.GrapFile_Btn);
            this.Controls.Add(this.FlashPlayer_Panel);
            this.Controls.Add(this.CheckFullView_Label);
            this.Controls.Add(this.FileNameValue_Lable);
            this.Controls.Add(this.FileName_Lable);
            this.Controls.Add(this.OutPath_Lab);
            this.Controls.Add(this.Profile_Lab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SWFConverter";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SWF Video Converter";
            this.Load += new System.EventHandler(this.SWFConverter_Load);
            this.Shown += new System.EventHandler(this.SWFConverter_Shown);
            this.LocationChanged += new System.EventHandler(this.SWFConverter_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.SWFConverter_SizeChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SWFConverter_MouseDown);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_playBackImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_setOutPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_option)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_openOutPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_convertType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Regeist_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Buy_IB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CheckFullView_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Stop_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pause_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Play_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Crop_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menu_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddFile_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrapFile_Btn)).EndInit();
            this.ResumeLayout(false);

        }

    #endregion

        private daltavik.Controls.LORMETOLabel FileName_Lable;
        private daltavik.Controls.LORMETOLabel OutPath_Lab;
        private daltavik.Controls.LORMETOLabel Profile_Lab;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// 静态魔术Flash画面
        /// </summary>
        public System.Windows.Forms.Panel FlashPlayer_Panel; 
        /// <summary>
        /// 显示文件名Label
        /// </summary>
        /// 
        public daltavik.Controls.LORMETOLabel FileNameValue_Lable;
        /// <summary>
        /// 设置为展开状态，否则折叠
        /// </summary>
        public bool IsFold = true;
        /// <summary>
        /// 在剪切控件场景时使用
        /// </summary>
        public Crop objcrop = new Crop();
        /// <summary>
        /// 在检查快照控件场景时使用
        /// </summary>
        public Grab objGrab = new Grab();
        /// <summary>
        /// 在转换设置控件场景时使用
        /// </summary>
        public Option objOption = new Option();
        /// <summary>
        /// 显示全景Label
        /// </summary>
        public daltavik.Controls.LORMETOLabel CheckFullView_Label;

        /// <summary>
        /// Flash相对位置
        /// </summary>
        private System.Drawing.Point FlashPoint = new System.Drawing.Point(417, 81);
        /// <summary>
        /// 播放flash文件名
        /// </summary>
        private string FileName = string.Empty;
        public System.Windows.Forms.Timer Scoll_timer;
        public System.Windows.Forms.Timer Split_timer;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem homepageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateProductToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem registToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private daltavik.Controls.ImageButton GrapFile_Btn;
        private daltavik.Controls.ImageButton AddFile_Btn;
        private daltavik.Controls.ImageButton Menu_Btn;
        private daltavik.Controls.ImageButton Min_Btn;
        private daltavik.Controls.ImageButton Exit_Btn;
        private daltavik.Controls.ImageButton Crop_Btn;
        public daltavik.Controls.ImageButton Play_Btn;
        public daltavik.Controls.ImageButton Pause_Btn;
        public daltavik.Controls.ImageButton Stop_Btn;
        private daltavik.Controls.ImageButton Next_Btn;
        public daltavik.Controls.ImageButton CheckFullView_Btn;
        private daltavik.Controls.PlayProgressBar playProgressBar;
        private System.Windows.Forms.Timer Progress_Timer;
        public daltavik.Controls.ImageButton Regeist_IB;
        public daltavik.Controls.ImageButton Buy_IB;
        private System.IntPtr flashplayerParamsPtr;
        public System.IntPtr NewFlashPlay;
        public daltavik.Controls.LORMETOLabel lab_flashVersion_txt;
        private daltavik.Controls.LORMETOLabel lab_flashVersion;
        public daltavik.Controls.LORMETOLabel lab_totalTime_txt;
        private daltavik.Controls.LORMETOLabel lab_totalTime;
        public daltavik.Controls.LORMETOLabel lab_rateFrame_txt;
        private daltavik.Controls.LORMETOLabel lab_rateFrame;
        public daltavik.Controls.LORMETOLabel lab_fileSize_txt;
        private daltavik.Controls.LORMETOLabel lab_fileSize;
        private daltavik.Controls.LORMETOLabel lab_title;
        private System.Windows.Forms.PictureBox pic_playBackImage;
        private daltavik.Controls.LORMETOLabel lab_outPath_txt;
        private daltavik.Controls.ImageButton btn_openOutPath;
        private daltavik.Controls.ImageButton btn_convertType;
        private daltavik.Controls.ImageButton btn_option;
        private System.Windows.Forms.FolderBrowserDialog fbd_outpath;
        /// <summary>
        /// 是否为其他页面返回后新建flash
        /// </summary>
        public bool isNewConvert = false;
        /// <summary>
        /// 判断是否其他页面返回
        /// </summary>
        public bool isNewBack = false;
        /// <summary>
        /// 信息栏
        /// </summary>
        public FlashMsg objFlashMsg;
        private bool isShown = false;
        private daltavik.Controls.ImageButton btn_setOutPath;
        private bool isShowFullView;
        private string defaultStr_convertBtn;
        private int last_left;
        private int last_top;
        private int last_width;
        private bool isCheckOver;
    }
}
