namespace ProFile.Controls
{
    partial class ProfileBox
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
            this.pan_format = new System.Windows.Forms.Panel();
            this.pan_device = new System.Windows.Forms.Panel();
            this.pan_sub = new System.Windows.Forms.Panel();
            this.txt_input = new System.Windows.Forms.TextBox();
            this.btn_search = new WebcamMax.XuImageButton();
            this.btn_down = new WebcamMax.XuImageButton();
            this.btn_up = new WebcamMax.XuImageButton();
            this.btn_custom = new WebcamMax.XuImageButton();
            this.SuspendLayout();
            // 
            // pan_format
            // 
            this.pan_format.Location = new System.Drawing.Point(3, 31);
            this.pan_format.Name = "pan_format";
            this.pan_format.Size = new System.Drawing.Size(200, 100);
            this.pan_format.TabIndex = 0;
            this.pan_format.Paint += new System.Windows.Forms.PaintEventHandler(this.pan_format_Paint);
            // 
            // pan_device
            // 
            this.pan_device.Location = new System.Drawing.Point(3, 137);
            this.pan_device.Name = "pan_device";
            this.pan_device.Size = new System.Drawing.Size(200, 100);
            this.pan_device.TabIndex = 1;
            this.pan_device.Paint += new System.Windows.Forms.PaintEventHandler(this.pan_device_Paint);
            // 
            // pan_sub
            // 
            this.pan_sub.AutoScroll = true;
            this.pan_sub.Location = new System.Drawing.Point(209, 3);
            this.pan_sub.Name = "pan_sub";
            this.pan_sub.Size = new System.Drawing.Size(204, 276);
            this.pan_sub.TabIndex = 2;
            this.pan_sub.Paint += new System.Windows.Forms.PaintEventHandler(this.pan_sub_Paint);
            // 
            // txt_input
            // 
            this.txt_input.Location = new System.Drawing.Point(3, 3);
            this.txt_input.Name = "txt_input";
            this.txt_input.Size = new System.Drawing.Size(100, 21);
            this.txt_input.TabIndex = 3;
            this.txt_input.TextChanged += new System.EventHandler(this.txt_input_TextChanged);
            this.txt_input.Leave += new System.EventHandler(this.txt_input_Leave);
            // 
            // btn_search
            // 
            this.btn_search.Caption = "";
            this.btn_search.LabHint = false;
            this.btn_search.Location = new System.Drawing.Point(109, 9);
            this.btn_search.MouDisabled = null;
            this.btn_search.MouDisabledB = null;
            this.btn_search.MouMouseDown = null;
            this.btn_search.MouMouseDownB = null;
            this.btn_search.MouMouseOn = null;
            this.btn_search.MouMouseOnB = null;
            this.btn_search.MouNormal = null;
            this.btn_search.MouNormalB = null;
            this.btn_search.Name = "btn_search";
            this.btn_search.SetTip = null;
            this.btn_search.Size = new System.Drawing.Size(38, 15);
            this.btn_search.TabIndex = 9;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // btn_down
            // 
            this.btn_down.Caption = "";
            this.btn_down.LabHint = false;
            this.btn_down.Location = new System.Drawing.Point(142, 243);
            this.btn_down.MouDisabled = null;
            this.btn_down.MouDisabledB = null;
            this.btn_down.MouMouseDown = null;
            this.btn_down.MouMouseDownB = null;
            this.btn_down.MouMouseOn = null;
            this.btn_down.MouMouseOnB = null;
            this.btn_down.MouNormal = null;
            this.btn_down.MouNormalB = null;
            this.btn_down.Name = "btn_down";
            this.btn_down.SetTip = null;
            this.btn_down.Size = new System.Drawing.Size(61, 15);
            this.btn_down.TabIndex = 8;
            // 
            // btn_up
            // 
            this.btn_up.Caption = "";
            this.btn_up.LabHint = false;
            this.btn_up.Location = new System.Drawing.Point(109, 243);
            this.btn_up.MouDisabled = null;
            this.btn_up.MouDisabledB = null;
            this.btn_up.MouMouseDown = null;
            this.btn_up.MouMouseDownB = null;
            this.btn_up.MouMouseOn = null;
            this.btn_up.MouMouseOnB = null;
            this.btn_up.MouNormal = null;
            this.btn_up.MouNormalB = null;
            this.btn_up.Name = "btn_up";
            this.btn_up.SetTip = null;
            this.btn_up.Size = new System.Drawing.Size(38, 15);
            this.btn_up.TabIndex = 7;
            // 
            // btn_custom
            // 
            this.btn_custom.Caption = "Customize";
            this.btn_custom.LabHint = false;
            this.btn_custom.Location = new System.Drawing.Point(3, 243);
            this.btn_custom.MouDisabled = null;
            this.btn_custom.MouDisabledB = null;
            this.btn_custom.MouMouseDown = null;
            this.btn_custom.MouMouseDownB = null;
            this.btn_custom.MouMouseOn = null;
            this.btn_custom.MouMouseOnB = null;
            this.btn_custom.MouNormal = null;
            this.btn_custom.MouNormalB = null;
            this.btn_custom.Name = "btn_custom";
            this.btn_custom.SetTip = null;
            this.btn_custom.Size = new System.Drawing.Size(65, 15);
            this.btn_custom.TabIndex = 6;
            this.btn_custom.Click += new System.EventHandler(this.btn_custom_Click);
            // 
            // ProfileBox
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.btn_down);
            this.Controls.Add(this.btn_up);
            this.Controls.Add(this.btn_custom);
            this.Controls.Add(this.txt_input);
            this.Controls.Add(this.pan_sub);
            this.Controls.Add(this.pan_device);
            this.Controls.Add(this.pan_format);
            this.Name = "ProfileBox";
            this.Size = new System.Drawing.Size(415, 280);
            this.Load += new System.EventHandler(this.ProfileBox_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProfileBox_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Panel pan_format;
        internal System.Windows.Forms.Panel pan_device;
        internal System.Windows.Forms.Panel pan_sub;
        internal System.Windows.Forms.TextBox txt_input;
        internal WebcamMax.XuImageButton btn_custom;
        internal WebcamMax.XuImageButton btn_up;
        internal WebcamMax.XuImageButton btn_down;
        internal WebcamMax.XuImageButton btn_search;
    }
}
