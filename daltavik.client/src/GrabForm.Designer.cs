namespace daltavik.client
{
    partial class Grab
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Grab));
            this.OpenUrl_Label = new daltavik.Controls.LORMETOLabel();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.OutPath_Lab = new daltavik.Controls.LORMETOLabel();
            this.lab_title = new daltavik.Controls.LORMETOLabel();
            this.DownLoadIco_Pic = new System.Windows.Forms.PictureBox();
            this.DownLoadIng_Lable = new daltavik.Controls.LORMETOLabel();
            this.DLM_Link = new System.Windows.Forms.LinkLabel();
            this.Swf_TreeView = new System.Windows.Forms.TreeView();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btnGrab = new System.Windows.Forms.Button();
            this.Grap_Btn = new daltavik.Controls.ImageButton();
            this.OK_Btn = new daltavik.Controls.ImageButton();
            this.DownLoad_Btn = new daltavik.Controls.ImageButton();
            this.lblSave = new daltavik.Controls.LORMETOLabel();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.Select_btn = new daltavik.Controls.ImageButton();
            this.Browse_Btn = new daltavik.Controls.ImageButton();
            this.Exit_Btn = new daltavik.Controls.ImageButton();
            this.Min_Btn = new daltavik.Controls.ImageButton();
            this.Swf_webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.DownLoadIco_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grap_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownLoad_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Select_btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Browse_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenUrl_Label
            // 
            this.OpenUrl_Label.BackColor = System.Drawing.Color.Transparent;
            this.OpenUrl_Label.Location = new System.Drawing.Point(26, 45);
            this.OpenUrl_Label.Name = "OpenUrl_Label";
            this.OpenUrl_Label.Size = new System.Drawing.Size(29, 12);
            this.OpenUrl_Label.TabIndex = 0;
            this.OpenUrl_Label.Text = "URL:";
            // 
            // txtURL
            // 
            this.txtURL.BackColor = System.Drawing.Color.White;
            this.txtURL.Location = new System.Drawing.Point(83, 45);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(367, 21);
            this.txtURL.TabIndex = 1;
            // 
            // OutPath_Lab
            // 
            this.OutPath_Lab.AutoSize = true;
            this.OutPath_Lab.BackColor = System.Drawing.Color.Transparent;
            this.OutPath_Lab.Location = new System.Drawing.Point(255, 361);
            this.OutPath_Lab.Name = "OutPath_Lab";
            this.OutPath_Lab.Size = new System.Drawing.Size(41, 12);
            this.OutPath_Lab.TabIndex = 42;
            this.OutPath_Lab.Text = "label1";
            this.OutPath_Lab.Visible = false;
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_title.Location = new System.Drawing.Point(12, 8);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(59, 12);
            this.lab_title.TabIndex = 41;
            this.lab_title.Text = "lab_title";
            // 
            // DownLoadIco_Pic
            // 
            this.DownLoadIco_Pic.BackColor = System.Drawing.Color.Transparent;
            this.DownLoadIco_Pic.Image = global::daltavik.client.Properties.Resources.loadin;
            this.DownLoadIco_Pic.Location = new System.Drawing.Point(13, 84);
            this.DownLoadIco_Pic.Name = "DownLoadIco_Pic";
            this.DownLoadIco_Pic.Size = new System.Drawing.Size(16, 16);
            this.DownLoadIco_Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DownLoadIco_Pic.TabIndex = 47;
            this.DownLoadIco_Pic.TabStop = false;
            // 
            // DownLoadIng_Lable
            // 
            this.DownLoadIng_Lable.BackColor = System.Drawing.Color.Transparent;
            this.DownLoadIng_Lable.Location = new System.Drawing.Point(91, 84);
            this.DownLoadIng_Lable.Name = "DownLoadIng_Lable";
            this.DownLoadIng_Lable.Size = new System.Drawing.Size(100, 13);
            this.DownLoadIng_Lable.TabIndex = 48;
            this.DownLoadIng_Lable.Text = "Downloading．．．";
            // 
            // DLM_Link
            // 
            this.DLM_Link.BackColor = System.Drawing.Color.Transparent;
            this.DLM_Link.Location = new System.Drawing.Point(231, 84);
            this.DLM_Link.Name = "DLM_Link";
            this.DLM_Link.Size = new System.Drawing.Size(166, 23);
            this.DLM_Link.TabIndex = 49;
            this.DLM_Link.TabStop = true;
            this.DLM_Link.Text = "DLM_Link";
            this.DLM_Link.Click += new System.EventHandler(this.DLM_Link_Click);
            // 
            // Swf_TreeView
            // 
            this.Swf_TreeView.CheckBoxes = true;
            this.Swf_TreeView.FullRowSelect = true;
            this.Swf_TreeView.Location = new System.Drawing.Point(13, 168);
            this.Swf_TreeView.Name = "Swf_TreeView";
            this.Swf_TreeView.ShowRootLines = false;
            this.Swf_TreeView.Size = new System.Drawing.Size(131, 82);
            this.Swf_TreeView.TabIndex = 50;
            this.Swf_TreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Swf_TreeView_NodeMouseDoubleClick);
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // btnGrab
            // 
            this.btnGrab.BackColor = System.Drawing.Color.Transparent;
            this.btnGrab.Location = new System.Drawing.Point(448, 84);
            this.btnGrab.Name = "btnGrab";
            this.btnGrab.Size = new System.Drawing.Size(0, 0);
            this.btnGrab.TabIndex = 52;
            this.btnGrab.UseVisualStyleBackColor = false;
            this.btnGrab.Click += new System.EventHandler(this.Grap_Btn_Click);
            // 
            // Grap_Btn
            // 
            this.Grap_Btn.ButtonIcon = null;
            this.Grap_Btn.ButtonState = null;
            this.Grap_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Grap_Btn.DisabledImage = null;
            this.Grap_Btn.DownImage = null;
            this.Grap_Btn.ForeColor = System.Drawing.Color.Black;
            this.Grap_Btn.HoverImage = null;
            this.Grap_Btn.Location = new System.Drawing.Point(456, 45);
            this.Grap_Btn.Name = "Grap_Btn";
            this.Grap_Btn.NormalImage = null;
            this.Grap_Btn.ShowIcon = false;
            this.Grap_Btn.Size = new System.Drawing.Size(47, 31);
            this.Grap_Btn.TabIndex = 53;
            this.Grap_Btn.TabStop = false;
            this.Grap_Btn.Text = "Grab";
            this.Grap_Btn.UpImage = null;
            this.Grap_Btn.Click += new System.EventHandler(this.Grap_Btn_Click);
            // 
            // OK_Btn
            // 
            this.OK_Btn.ButtonIcon = null;
            this.OK_Btn.ButtonState = null;
            this.OK_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_Btn.DisabledImage = null;
            this.OK_Btn.DownImage = null;
            this.OK_Btn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OK_Btn.ForeColor = System.Drawing.Color.Black;
            this.OK_Btn.HoverImage = null;
            this.OK_Btn.Location = new System.Drawing.Point(358, 391);
            this.OK_Btn.Name = "OK_Btn";
            this.OK_Btn.NormalImage = null;
            this.OK_Btn.ShowIcon = false;
            this.OK_Btn.Size = new System.Drawing.Size(92, 23);
            this.OK_Btn.TabIndex = 54;
            this.OK_Btn.TabStop = false;
            this.OK_Btn.Text = "Convert SWF";
            this.OK_Btn.UpImage = null;
            this.OK_Btn.Click += new System.EventHandler(this.OK_Btn_Click);
            // 
            // DownLoad_Btn
            // 
            this.DownLoad_Btn.ButtonIcon = null;
            this.DownLoad_Btn.ButtonState = null;
            this.DownLoad_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.DownLoad_Btn.DisabledImage = null;
            this.DownLoad_Btn.DownImage = null;
            this.DownLoad_Btn.HoverImage = null;
            this.DownLoad_Btn.Location = new System.Drawing.Point(28, 322);
            this.DownLoad_Btn.Name = "DownLoad_Btn";
            this.DownLoad_Btn.NormalImage = null;
            this.DownLoad_Btn.ShowIcon = false;
            this.DownLoad_Btn.Size = new System.Drawing.Size(53, 51);
            this.DownLoad_Btn.TabIndex = 56;
            this.DownLoad_Btn.TabStop = false;
            this.DownLoad_Btn.UpImage = null;
            this.DownLoad_Btn.Click += new System.EventHandler(this.DownLoad_Btn_Click);
            // 
            // lblSave
            // 
            this.lblSave.AutoSize = true;
            this.lblSave.BackColor = System.Drawing.Color.Transparent;
            this.lblSave.Location = new System.Drawing.Point(3, 430);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(53, 12);
            this.lblSave.TabIndex = 57;
            this.lblSave.Text = "Save To:";
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.Color.White;
            this.txtPath.Location = new System.Drawing.Point(62, 427);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(303, 21);
            this.txtPath.TabIndex = 58;
            // 
            // Select_btn
            // 
            this.Select_btn.BackColor = System.Drawing.Color.Transparent;
            this.Select_btn.ButtonIcon = null;
            this.Select_btn.ButtonState = null;
            this.Select_btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Select_btn.DisabledImage = null;
            this.Select_btn.DownImage = null;
            this.Select_btn.ForeColor = System.Drawing.Color.Black;
            this.Select_btn.HoverImage = null;
            this.Select_btn.Location = new System.Drawing.Point(375, 427);
            this.Select_btn.Name = "Select_btn";
            this.Select_btn.NormalImage = null;
            this.Select_btn.ShowIcon = false;
            this.Select_btn.Size = new System.Drawing.Size(32, 24);
            this.Select_btn.TabIndex = 59;
            this.Select_btn.TabStop = false;
            this.Select_btn.UpImage = null;
            this.Select_btn.Click += new System.EventHandler(this.Select_btn_Click);
            // 
            // Browse_Btn
            // 
            this.Browse_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Browse_Btn.ButtonIcon = null;
            this.Browse_Btn.ButtonState = null;
            this.Browse_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Browse_Btn.DisabledImage = null;
            this.Browse_Btn.DownImage = null;
            this.Browse_Btn.ForeColor = System.Drawing.Color.Black;
            this.Browse_Btn.HoverImage = null;
            this.Browse_Btn.Location = new System.Drawing.Point(416, 427);
            this.Browse_Btn.Name = "Browse_Btn";
            this.Browse_Btn.NormalImage = null;
            this.Browse_Btn.ShowIcon = false;
            this.Browse_Btn.Size = new System.Drawing.Size(32, 24);
            this.Browse_Btn.TabIndex = 59;
            this.Browse_Btn.TabStop = false;
            this.Browse_Btn.Text = "Open";
            this.Browse_Btn.UpImage = null;
            this.Browse_Btn.Click += new System.EventHandler(this.Browse_Btn_Click);
            // 
            // Exit_Btn
            // 
            this.Exit_Btn.ButtonIcon = null;
            this.Exit_Btn.ButtonState = null;
            this.Exit_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Exit_Btn.DisabledImage = null;
            this.Exit_Btn.DownImage = null;
            this.Exit_Btn.HoverImage = null;
            this.Exit_Btn.Location = new System.Drawing.Point(448, 8);
            this.Exit_Btn.Name = "Exit_Btn";
            this.Exit_Btn.NormalImage = null;
            this.Exit_Btn.ShowIcon = false;
            this.Exit_Btn.Size = new System.Drawing.Size(34, 31);
            this.Exit_Btn.TabIndex = 61;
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
            this.Min_Btn.Location = new System.Drawing.Point(409, 6);
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.NormalImage = null;
            this.Min_Btn.ShowIcon = false;
            this.Min_Btn.Size = new System.Drawing.Size(33, 33);
            this.Min_Btn.TabIndex = 60;
            this.Min_Btn.TabStop = false;
            this.Min_Btn.UpImage = null;
            this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
            // 
            // Swf_webBrowser1
            // 
            this.Swf_webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.Swf_webBrowser1.Location = new System.Drawing.Point(150, 138);
            this.Swf_webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.Swf_webBrowser1.Name = "Swf_webBrowser1";
            this.Swf_webBrowser1.ScrollBarsEnabled = false;
            this.Swf_webBrowser1.Size = new System.Drawing.Size(215, 172);
            this.Swf_webBrowser1.TabIndex = 51;
            this.Swf_webBrowser1.Visible = false;
            // 
            // Grab
            // 
            this.AcceptButton = this.btnGrab;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(550, 463);
            this.Controls.Add(this.Exit_Btn);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.Browse_Btn);
            this.Controls.Add(this.Select_btn);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblSave);
            this.Controls.Add(this.DownLoad_Btn);
            this.Controls.Add(this.OK_Btn);
            this.Controls.Add(this.Grap_Btn);
            this.Controls.Add(this.btnGrab);
            this.Controls.Add(this.Swf_webBrowser1);
            this.Controls.Add(this.Swf_TreeView);
            this.Controls.Add(this.DownLoadIng_Lable);
            this.Controls.Add(this.DLM_Link);
            this.Controls.Add(this.DownLoadIco_Pic);
            this.Controls.Add(this.OutPath_Lab);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.OpenUrl_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Grab";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Grab";
            this.Load += new System.EventHandler(this.Grab_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DownLoadIco_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Grap_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownLoad_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Select_btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Browse_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private daltavik.Controls.LORMETOLabel OpenUrl_Label;
        private System.Windows.Forms.TextBox txtURL;
        private daltavik.Controls.LORMETOLabel OutPath_Lab;
        private daltavik.Controls.LORMETOLabel lab_title;
        private System.Windows.Forms.PictureBox DownLoadIco_Pic;
        private daltavik.Controls.LORMETOLabel DownLoadIng_Lable;
        private System.Windows.Forms.LinkLabel DLM_Link;
        private System.Windows.Forms.TreeView Swf_TreeView;
        private System.Windows.Forms.WebBrowser Swf_webBrowser1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnGrab;
        public System.Windows.Forms.Timer timerOpacity;
        private daltavik.Controls.ImageButton Grap_Btn;
        private daltavik.Controls.ImageButton OK_Btn;
        private daltavik.Controls.ImageButton DownLoad_Btn;
        private daltavik.Controls.LORMETOLabel lblSave;
        private System.Windows.Forms.TextBox txtPath;
        private daltavik.Controls.ImageButton Select_btn;
        private daltavik.Controls.ImageButton Browse_Btn;
        private daltavik.Controls.ImageButton Exit_Btn;
        private daltavik.Controls.ImageButton Min_Btn;
    }
}
