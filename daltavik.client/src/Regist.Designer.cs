namespace daltavik.client
{
    partial class Regist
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Regist));
            this.LicensedEMail_Label = new daltavik.Controls.LORMETOLabel();
            this.RegistrationCode_Label = new daltavik.Controls.LORMETOLabel();
            this.txtLicensedMail = new System.Windows.Forms.TextBox();
            this.txtRegistrationCode = new System.Windows.Forms.TextBox();
            this.OfficialVersion_Label = new daltavik.Controls.LORMETOLabel();
            this.Version1_Label = new daltavik.Controls.LORMETOLabel();
            this.Version2_Label = new daltavik.Controls.LORMETOLabel();
            this.Version3_Label = new daltavik.Controls.LORMETOLabel();
            this.Trail2_Lable = new daltavik.Controls.LORMETOLabel();
            this.Trail1_Lable = new daltavik.Controls.LORMETOLabel();
            this.TrialVersion_Lable = new daltavik.Controls.LORMETOLabel();
            this.Min_Btn = new daltavik.Controls.ImageButton();
            this.Exit_Btn = new daltavik.Controls.ImageButton();
            this.FreeTrail_Btn = new daltavik.Controls.ImageButton();
            this.BuyNow_Btn = new daltavik.Controls.ImageButton();
            this.Register_Btn = new daltavik.Controls.ImageButton();
            this.lab_title = new daltavik.Controls.LORMETOLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FreeTrail_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyNow_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Register_Btn)).BeginInit();
            this.SuspendLayout();
            // 
            // LicensedEMail_Label
            // 
            this.LicensedEMail_Label.AutoSize = true;
            this.LicensedEMail_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicensedEMail_Label.Location = new System.Drawing.Point(32, 134);
            this.LicensedEMail_Label.Name = "LicensedEMail_Label";
            this.LicensedEMail_Label.Size = new System.Drawing.Size(89, 12);
            this.LicensedEMail_Label.TabIndex = 0;
            this.LicensedEMail_Label.Text = "License email:";
            // 
            // RegistrationCode_Label
            // 
            this.RegistrationCode_Label.AutoSize = true;
            this.RegistrationCode_Label.BackColor = System.Drawing.Color.Transparent;
            this.RegistrationCode_Label.Location = new System.Drawing.Point(32, 167);
            this.RegistrationCode_Label.Name = "RegistrationCode_Label";
            this.RegistrationCode_Label.Size = new System.Drawing.Size(83, 12);
            this.RegistrationCode_Label.TabIndex = 0;
            this.RegistrationCode_Label.Text = "License code:";
            // 
            // txtLicensedMail
            // 
            this.txtLicensedMail.BackColor = System.Drawing.Color.White;
            this.txtLicensedMail.Location = new System.Drawing.Point(167, 134);
            this.txtLicensedMail.Name = "txtLicensedMail";
            this.txtLicensedMail.Size = new System.Drawing.Size(217, 21);
            this.txtLicensedMail.TabIndex = 1;
            // 
            // txtRegistrationCode
            // 
            this.txtRegistrationCode.BackColor = System.Drawing.Color.White;
            this.txtRegistrationCode.Location = new System.Drawing.Point(167, 167);
            this.txtRegistrationCode.Name = "txtRegistrationCode";
            this.txtRegistrationCode.Size = new System.Drawing.Size(217, 21);
            this.txtRegistrationCode.TabIndex = 2;
            // 
            // OfficialVersion_Label
            // 
            this.OfficialVersion_Label.AutoSize = true;
            this.OfficialVersion_Label.BackColor = System.Drawing.Color.Transparent;
            this.OfficialVersion_Label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OfficialVersion_Label.Location = new System.Drawing.Point(58, 24);
            this.OfficialVersion_Label.Name = "OfficialVersion_Label";
            this.OfficialVersion_Label.Size = new System.Drawing.Size(303, 14);
            this.OfficialVersion_Label.TabIndex = 44;
            this.OfficialVersion_Label.Text = "Official version for registered user:";
            // 
            // Version1_Label
            // 
            this.Version1_Label.AutoSize = true;
            this.Version1_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version1_Label.Location = new System.Drawing.Point(58, 47);
            this.Version1_Label.Name = "Version1_Label";
            this.Version1_Label.Size = new System.Drawing.Size(167, 12);
            this.Version1_Label.TabIndex = 44;
            this.Version1_Label.Text = "1.No conversion limitation.";
            // 
            // Version2_Label
            // 
            this.Version2_Label.AutoSize = true;
            this.Version2_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version2_Label.Location = new System.Drawing.Point(58, 70);
            this.Version2_Label.Name = "Version2_Label";
            this.Version2_Label.Size = new System.Drawing.Size(143, 12);
            this.Version2_Label.TabIndex = 44;
            this.Version2_Label.Text = "2.Free upgrade support.";
            // 
            // Version3_Label
            // 
            this.Version3_Label.AutoSize = true;
            this.Version3_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version3_Label.Location = new System.Drawing.Point(58, 93);
            this.Version3_Label.Name = "Version3_Label";
            this.Version3_Label.Size = new System.Drawing.Size(155, 12);
            this.Version3_Label.TabIndex = 44;
            this.Version3_Label.Text = "3.Free technical support.";
            // 
            // Trail2_Lable
            // 
            this.Trail2_Lable.AutoSize = true;
            this.Trail2_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Trail2_Lable.Location = new System.Drawing.Point(10, 146);
            this.Trail2_Lable.Name = "Trail2_Lable";
            this.Trail2_Lable.Size = new System.Drawing.Size(293, 12);
            this.Trail2_Lable.TabIndex = 47;
            this.Trail2_Lable.Text = "2.There will be a watermark on the output video.";
            // 
            // Trail1_Lable
            // 
            this.Trail1_Lable.AutoSize = true;
            this.Trail1_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Trail1_Lable.Location = new System.Drawing.Point(32, 113);
            this.Trail1_Lable.Name = "Trail1_Lable";
            this.Trail1_Lable.Size = new System.Drawing.Size(371, 24);
            this.Trail1_Lable.TabIndex = 46;
            this.Trail1_Lable.Text = "1.The trial version won't allow users to register.\r\n    For paid users,please e-mail us for registration version.";
            // 
            // TrialVersion_Lable
            // 
            this.TrialVersion_Lable.BackColor = System.Drawing.Color.Transparent;
            this.TrialVersion_Lable.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TrialVersion_Lable.Location = new System.Drawing.Point(57, 105);
            this.TrialVersion_Lable.Name = "TrialVersion_Lable";
            this.TrialVersion_Lable.Size = new System.Drawing.Size(308, 23);
            this.TrialVersion_Lable.TabIndex = 45;
            this.TrialVersion_Lable.Text = "Trial Version:";
            // 
            // Min_Btn
            // 
            this.Min_Btn.ButtonState = null;
            this.Min_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Min_Btn.DisabledImage = null;
            this.Min_Btn.DownImage = null;
            this.Min_Btn.HoverImage = null;
            this.Min_Btn.Location = new System.Drawing.Point(384, 9);
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.NormalImage = null;
            this.Min_Btn.Size = new System.Drawing.Size(25, 28);
            this.Min_Btn.TabIndex = 48;
            this.Min_Btn.TabStop = false;
            this.Min_Btn.UpImage = null;
            this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
            // 
            // Exit_Btn
            // 
            this.Exit_Btn.ButtonState = null;
            this.Exit_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Exit_Btn.DisabledImage = null;
            this.Exit_Btn.DownImage = null;
            this.Exit_Btn.HoverImage = null;
            this.Exit_Btn.Location = new System.Drawing.Point(415, 9);
            this.Exit_Btn.Name = "Exit_Btn";
            this.Exit_Btn.NormalImage = null;
            this.Exit_Btn.Size = new System.Drawing.Size(27, 28);
            this.Exit_Btn.TabIndex = 49;
            this.Exit_Btn.TabStop = false;
            this.Exit_Btn.UpImage = null;
            this.Exit_Btn.Click += new System.EventHandler(this.Exit_Btn_Click);
            // 
            // FreeTrail_Btn
            // 
            this.FreeTrail_Btn.ButtonState = null;
            this.FreeTrail_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.FreeTrail_Btn.DisabledImage = null;
            this.FreeTrail_Btn.DownImage = null;
            this.FreeTrail_Btn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FreeTrail_Btn.ForeColor = System.Drawing.Color.Black;
            this.FreeTrail_Btn.HoverImage = null;
            this.FreeTrail_Btn.Location = new System.Drawing.Point(61, 207);
            this.FreeTrail_Btn.Name = "FreeTrail_Btn";
            this.FreeTrail_Btn.NormalImage = null;
            this.FreeTrail_Btn.Size = new System.Drawing.Size(81, 36);
            this.FreeTrail_Btn.TabIndex = 50;
            this.FreeTrail_Btn.TabStop = false;
            this.FreeTrail_Btn.Text = "FreeTrail_Btn";
            this.FreeTrail_Btn.UpImage = null;
            this.FreeTrail_Btn.Click += new System.EventHandler(this.FreeTrail_Btn_Click);
            // 
            // BuyNow_Btn
            // 
            this.BuyNow_Btn.ButtonState = null;
            this.BuyNow_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BuyNow_Btn.DisabledImage = null;
            this.BuyNow_Btn.DownImage = null;
            this.BuyNow_Btn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BuyNow_Btn.ForeColor = System.Drawing.Color.Black;
            this.BuyNow_Btn.HoverImage = null;
            this.BuyNow_Btn.Location = new System.Drawing.Point(158, 207);
            this.BuyNow_Btn.Name = "BuyNow_Btn";
            this.BuyNow_Btn.NormalImage = null;
            this.BuyNow_Btn.Size = new System.Drawing.Size(81, 36);
            this.BuyNow_Btn.TabIndex = 50;
            this.BuyNow_Btn.TabStop = false;
            this.BuyNow_Btn.Text = "BuyNow_Btn";
            this.BuyNow_Btn.UpImage = null;
            this.BuyNow_Btn.Click += new System.EventHandler(this.BuyNow_Btn_Click);
            // 
            // Register_Btn
            // 
            this.Register_Btn.ButtonState = null;
            this.Register_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Register_Btn.DisabledImage = null;
            this.Register_Btn.DownImage = null;
            this.Register_Btn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Register_Btn.ForeColor = System.Drawing.Color.Black;
            this.Register_Btn.HoverImage = null;
            this.Register_Btn.Location = new System.Drawing.Point(271, 207);
            this.Register_Btn.Name = "Register_Btn";
            this.Register_Btn.NormalImage = null;
            this.Register_Btn.Size = new System.Drawing.Size(81, 36);
            this.Register_Btn.TabIndex = 50;
            this.Register_Btn.TabStop = false;
            this.Register_Btn.Text = "Register_Btn";
            this.Register_Btn.UpImage = null;
            this.Register_Btn.Click += new System.EventHandler(this.Register_Btn_Click);
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_title.Location = new System.Drawing.Point(10, 9);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(59, 12);
            this.lab_title.TabIndex = 51;
            this.lab_title.Text = "lab_title";
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(454, 249);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.Register_Btn);
            this.Controls.Add(this.BuyNow_Btn);
            this.Controls.Add(this.FreeTrail_Btn);
            this.Controls.Add(this.Exit_Btn);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.Trail2_Lable);
            this.Controls.Add(this.Trail1_Lable);
            this.Controls.Add(this.TrialVersion_Lable);
            this.Controls.Add(this.Version3_Label);
            this.Controls.Add(this.Version2_Label);
            this.Controls.Add(this.Version1_Label);
            this.Controls.Add(this.OfficialVersion_Label);
            this.Controls.Add(this.txtRegistrationCode);
            this.Controls.Add(this.txtLicensedMail);
            this.Controls.Add(this.RegistrationCode_Label);
            this.Controls.Add(this.LicensedEMail_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Regist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            ((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FreeTrail_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BuyNow_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Register_Btn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private daltavik.Controls.LORMETOLabel LicensedEMail_Label;
        private daltavik.Controls.LORMETOLabel RegistrationCode_Label;
        private System.Windows.Forms.TextBox txtLicensedMail;
        private System.Windows.Forms.TextBox txtRegistrationCode;
        private daltavik.Controls.LORMETOLabel OfficialVersion_Label;
        private daltavik.Controls.LORMETOLabel Version1_Label;
        private daltavik.Controls.LORMETOLabel Version2_Label;
        private daltavik.Controls.LORMETOLabel Version3_Label;
        private daltavik.Controls.LORMETOLabel Trail2_Lable;
        private daltavik.Controls.LORMETOLabel Trail1_Lable;
        private daltavik.Controls.LORMETOLabel TrialVersion_Lable;
        private daltavik.Controls.ImageButton Min_Btn;
        private daltavik.Controls.ImageButton Exit_Btn;
        private daltavik.Controls.ImageButton FreeTrail_Btn;
        private daltavik.Controls.ImageButton BuyNow_Btn;
        private daltavik.Controls.ImageButton Register_Btn;
        private daltavik.Controls.LORMETOLabel lab_title;
    }
}
