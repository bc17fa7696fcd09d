using System;
using System.Drawing;
using System.Windows.Forms;
using daltavik.Utility;

namespace daltavik.client
{
    public partial class About
    {

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.Regnow_ll = new System.Windows.Forms.LinkLabel();
            this.OutPath_Lab = new daltavik.Controls.LORMETOLabel();
            this.lab_title = new daltavik.Controls.LORMETOLabel();
            this.Version_Lable = new daltavik.Controls.LORMETOLabel();
            this.Support_Lable = new daltavik.Controls.LORMETOLabel();
            this.Message_Lable = new System.Windows.Forms.Label();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.HomePage_LL = new System.Windows.Forms.LinkLabel();
            this.Homepage_Label = new daltavik.Controls.LORMETOLabel();
            this.Exit_Btn = new daltavik.Controls.ImageButton();
            this.Min_Btn = new daltavik.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).BeginInit();
            this.SuspendLayout();
            // 
            // Regnow_ll
            // 
            this.Regnow_ll.AutoSize = true;
            this.Regnow_ll.BackColor = System.Drawing.Color.Transparent;
            this.Regnow_ll.LinkColor = System.Drawing.Color.Blue;
            this.Regnow_ll.Location = new System.Drawing.Point(91, 88);
            this.Regnow_ll.Name = "Regnow_ll";
            this.Regnow_ll.Size = new System.Drawing.Size(57, 13);
            this.Regnow_ll.TabIndex = 112;
            this.Regnow_ll.TabStop = true;
            this.Regnow_ll.Text = "Regnow_ll";
            this.Regnow_ll.Click += new System.EventHandler(this.Regnow_ll_Click);
            // 
            // OutPath_Lab
            // 
            this.OutPath_Lab.BackColor = System.Drawing.Color.Transparent;
            this.OutPath_Lab.Location = new System.Drawing.Point(224, 148);
            this.OutPath_Lab.Name = "OutPath_Lab";
            this.OutPath_Lab.Size = new System.Drawing.Size(35, 15);
            this.OutPath_Lab.TabIndex = 42;
            this.OutPath_Lab.Text = "label1";
            this.OutPath_Lab.Visible = false;
            // 
            // lab_title
            // 
            this.lab_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_title.Location = new System.Drawing.Point(224, 182);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(43, 15);
            this.lab_title.TabIndex = 41;
            this.lab_title.Text = "lab_title";
            this.lab_title.Visible = false;
            // 
            // Version_Lable
            // 
            this.Version_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Version_Lable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Version_Lable.Location = new System.Drawing.Point(92, 50);
            this.Version_Lable.Name = "Version_Lable";
            this.Version_Lable.Size = new System.Drawing.Size(113, 20);
            this.Version_Lable.TabIndex = 44;
            this.Version_Lable.Text = "version_lable";
            // 
            // Support_Lable
            // 
            this.Support_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Support_Lable.Location = new System.Drawing.Point(26, 88);
            this.Support_Lable.Name = "Support_Lable";
            this.Support_Lable.Size = new System.Drawing.Size(47, 15);
            this.Support_Lable.TabIndex = 45;
            this.Support_Lable.Text = "Support:";
            // 
            // Message_Lable
            // 
            this.Message_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Message_Lable.Location = new System.Drawing.Point(42, 219);
            this.Message_Lable.Name = "Message_Lable";
            this.Message_Lable.Size = new System.Drawing.Size(307, 41);
            this.Message_Lable.TabIndex = 45;
            this.Message_Lable.Text = "Message_Lable";
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // HomePage_LL
            // 
            this.HomePage_LL.AutoSize = true;
            this.HomePage_LL.BackColor = System.Drawing.Color.Transparent;
            this.HomePage_LL.LinkColor = System.Drawing.Color.Blue;
            this.HomePage_LL.Location = new System.Drawing.Point(91, 116);
            this.HomePage_LL.Name = "HomePage_LL";
            this.HomePage_LL.Size = new System.Drawing.Size(78, 13);
            this.HomePage_LL.TabIndex = 116;
            this.HomePage_LL.TabStop = true;
            this.HomePage_LL.Text = "HomePage_LL";
            this.HomePage_LL.Click += new System.EventHandler(this.HomePage_LL_Click);
            // 
            // Homepage_Label
            // 
            this.Homepage_Label.BackColor = System.Drawing.Color.Transparent;
            this.Homepage_Label.Location = new System.Drawing.Point(26, 116);
            this.Homepage_Label.Name = "Homepage_Label";
            this.Homepage_Label.Size = new System.Drawing.Size(63, 15);
            this.Homepage_Label.TabIndex = 45;
            this.Homepage_Label.Text = "Homepage:";
            // 
            // Exit_Btn
            // 
            this.Exit_Btn.ButtonIcon = null;
            this.Exit_Btn.ButtonState = null;
            this.Exit_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Exit_Btn.DisabledImage = null;
            this.Exit_Btn.DownImage = null;
            this.Exit_Btn.HoverImage = null;
            this.Exit_Btn.Location = new System.Drawing.Point(356, 13);
            this.Exit_Btn.Name = "Exit_Btn";
            this.Exit_Btn.NormalImage = null;
            this.Exit_Btn.ShowIcon = false;
            this.Exit_Btn.Size = new System.Drawing.Size(44, 23);
            this.Exit_Btn.TabIndex = 117;
            this.Exit_Btn.TabStop = false;
            this.Exit_Btn.UpImage = null;
            this.Exit_Btn.Click += new System.EventHandler(this.Exit_Btn_Click);
            // 
            // Min_Btn
            // 
            this.Min_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Min_Btn.ButtonState = "Normal";
            this.Min_Btn.Caption = "";
            this.Min_Btn.LabHint = false;
            this.Min_Btn.Location = new System.Drawing.Point(330, 13);
            this.Min_Btn.MouDisabled = null;
            this.Min_Btn.MouDisabledChange = null;
            this.Min_Btn.MouMouseDown = null;
            this.Min_Btn.MouMouseDownChange = null;
            this.Min_Btn.MouMouseOn = null;
            this.Min_Btn.MouMouseOnChange = null;
            this.Min_Btn.MouNormal = null;
            this.Min_Btn.MouNormalChange = null;
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.Size = new System.Drawing.Size(31, 27);
            this.Min_Btn.TabIndex = 39;
            this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(412, 269);
            this.Controls.Add(this.Exit_Btn);
            this.Controls.Add(this.Message_Lable);
            this.Controls.Add(this.Homepage_Label);
            this.Controls.Add(this.Support_Lable);
            this.Controls.Add(this.Version_Lable);
            this.Controls.Add(this.OutPath_Lab);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.HomePage_LL);
            this.Controls.Add(this.Regnow_ll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

  
    }
}
