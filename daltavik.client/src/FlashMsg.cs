/*
 * Shows a borderless, taskbar-hidden pop-up listing a Flash movie's version, total frames, frame
 * rate and size. InitializeComponent builds the controls. The constructor then applies language
 * settings and swaps in the executable's icon. It moves the nine labels from PanelMsg onto MainImg
 * and clips the window to a polygon with stepped right-hand corners. Callers fill in the figures
 * through the public value labels, which the designer leaves without text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using daltavik.Utility;


namespace daltavik.client
{
    /// <summary>
    /// Borderless pop-up showing a Flash movie's properties. Its outline comes from a Region built
    /// once in the constructor.
    /// </summary>
    public class FlashMsg : Form
    {
        /// <summary>
        /// Container handed to the Split_timer constructor in InitializeComponent; it stays null
        /// until that method runs.
        /// </summary>
        private IContainer components;

        private PictureBox MainImg;

        private daltavik.Controls.LORMETOLabel FrameRate_Lable;

        private daltavik.Controls.LORMETOLabel TotalLength_Lable;

        private daltavik.Controls.LORMETOLabel Size_Lable;

        private daltavik.Controls.LORMETOLabel FlashProPerties_Label;

        private daltavik.Controls.LORMETOLabel Version_Lable;

        /// <summary>
        /// Requests a 1 ms interval and calls Split_timer_Tick on each tick once enabled; it is
        /// public, so other code can start or stop it.
        /// </summary>
        public System.Windows.Forms.Timer Split_timer;

        public Panel PanelMsg;

        /// <summary>
        /// The four value labels are public so the caller can write the movie's figures into them.
        /// In the designer layout each sits to the right of its caption at x = 127.
        /// </summary>
        public daltavik.Controls.LORMETOLabel FrameRateValue_Lable;

        public daltavik.Controls.LORMETOLabel TotalLengthValue_Lable;

        public daltavik.Controls.LORMETOLabel SizeValue_Lable;

        public daltavik.Controls.LORMETOLabel VersionValue_Lable;

        /// <summary>
        /// A 10 by 253 strip at x = 291 that covers the form's right edge beside the 289-wide
        /// PanelMsg. All of its images are null in the designer.
        /// </summary>
        public daltavik.Controls.ImageButton Split_Btn;

        /// <summary>
        /// A 119 by 23 panel at (85, 230), near the bottom, with no child controls added here.
        /// </summary>
        private Panel panel1;

        public FlashMsg()
        {
            this.InitializeComponent();

                LanguageHelper langHelper = new LanguageHelper();
                langHelper.SetRangFrm(this);

                ElementObject elementObject = new ElementObject();
                elementObject.CurrLangStr = "en_us";
                elementObject.ActiveFrm = this;
                langHelper.ChangeLang(this, "");

                // Replaces the icon that InitializeComponent loaded from resources with one taken
                // from the running executable's file.
                this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));

                // This must run after InitializeComponent, because the labels are null until then.
                // Setting Parent takes each label out of PanelMsg, so its Location is then
                // measured from MainImg's corner.
                this.FlashProPerties_Label.Parent = this.MainImg;
                this.Version_Lable.Parent = this.MainImg;
                this.VersionValue_Lable.Parent = this.MainImg;
                this.TotalLength_Lable.Parent = this.MainImg;
                this.TotalLengthValue_Lable.Parent = this.MainImg;
                this.FrameRate_Lable.Parent = this.MainImg;
                this.FrameRateValue_Lable.Parent = this.MainImg;
                this.FlashProPerties_Label.Parent = this.MainImg;
                this.Size_Lable.Parent = this.MainImg;
                this.SizeValue_Lable.Parent = this.MainImg;
                // PanelMsg lies over MainImg, so MainImg is raised to show the labels it now holds.
                this.MainImg.BringToFront();

                // Outline of the visible window, traced clockwise from the top-left. Width and
                // Height are read only here, so a later resize keeps this outline until the Region
                // is rebuilt.
                List<Point> lstPoint = new List<Point>();
                int width = this.Width;
                int height = this.Height;
                // Repeated points add no area, so the left edge stays square.
                lstPoint.Add(new Point(0, 0));//Top
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                lstPoint.Add(new Point(0, 0));
                // A stair-step corner about 6 pixels deep. With the designed size of 301 by 253,
                // the top edge ends at x = 295 and the right edge runs from y = 6 to y = 247.
                lstPoint.Add(new Point(width - 6, 0));
                lstPoint.Add(new Point(width - 6, 1));
                lstPoint.Add(new Point(width - 5, 1));
                lstPoint.Add(new Point(width - 4, 1));
                lstPoint.Add(new Point(width - 4, 2));
                lstPoint.Add(new Point(width - 3, 2));
                lstPoint.Add(new Point(width - 3, 3));
                lstPoint.Add(new Point(width - 2, 3));
                lstPoint.Add(new Point(width - 2, 4));
                lstPoint.Add(new Point(width - 1, 4));
                lstPoint.Add(new Point(width - 1, 5));
                lstPoint.Add(new Point(width - 1, 6));
                lstPoint.Add(new Point(width, 6));//rigth
                // The bottom-right corner mirrors the top-right, stepping from y = 247 down to y =
                // 253.
                lstPoint.Add(new Point(width, height - 6));
                lstPoint.Add(new Point(width - 1, height - 6));
                lstPoint.Add(new Point(width - 1, height - 5));
                lstPoint.Add(new Point(width - 1, height - 4));
                lstPoint.Add(new Point(width - 2, height - 4));
                lstPoint.Add(new Point(width - 2, height - 3));
                lstPoint.Add(new Point(width - 3, height - 3));
                lstPoint.Add(new Point(width - 3, height - 2));
                lstPoint.Add(new Point(width - 4, height - 2));
                lstPoint.Add(new Point(width - 4, height - 1));
                lstPoint.Add(new Point(width - 5, height - 1));
                lstPoint.Add(new Point(width - 6, height - 1));
                lstPoint.Add(new Point(width - 6, height));
                // The bottom edge runs straight to the left side. AddPolygon closes the figure
                // from the last point back to (0, 0), which forms the left edge.
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));
                lstPoint.Add(new Point(0, height));//left
                lstPoint.Add(new Point(0, height));

                Point[] pointsize = lstPoint.ToArray();

                GraphicsPath path = new GraphicsPath();
                path.AddPolygon(pointsize);
                // Pixels outside the polygon are neither drawn nor clickable.
                this.Region = new Region(path);
                // The Region is built from the path as it is constructed, so the path is no longer
                // needed here.
                path.Dispose();

            }

        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread, so code here may update the labels
        /// directly.
        /// </summary>
        private void Split_timer_Tick(object sender, EventArgs e)
        {

           
        }

       




        /// <summary>
        /// Wired to Load in InitializeComponent. It runs after the constructor, just before the
        /// form is first shown.
        /// </summary>
        private void FlashMsg_Load(object sender, EventArgs e)
        {
           
        }


        /// <summary>
        /// When disposing is false, as on a finalizer call, the managed components are skipped and
        /// only the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns Split_timer, so this also disposes the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates and places every control at designer coordinates between SuspendLayout and
        /// ResumeLayout(false), so no layout pass runs midway. All nine labels start inside
        /// PanelMsg. TransparencyKey equals BackColor, so any part of the form painted in that
        /// color is see-through, on top of the clipping done by the constructor's Region.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashMsg));
            this.MainImg = new System.Windows.Forms.PictureBox();
            this.PanelMsg = new System.Windows.Forms.Panel();
            this.FrameRateValue_Lable = new daltavik.Controls.LORMETOLabel();
            this.FrameRate_Lable = new daltavik.Controls.LORMETOLabel();
            this.TotalLengthValue_Lable = new daltavik.Controls.LORMETOLabel();
            this.SizeValue_Lable = new daltavik.Controls.LORMETOLabel();
            this.TotalLength_Lable = new daltavik.Controls.LORMETOLabel();
            this.Size_Lable = new daltavik.Controls.LORMETOLabel();
            this.VersionValue_Lable = new daltavik.Controls.LORMETOLabel();
            this.FlashProPerties_Label = new daltavik.Controls.LORMETOLabel();
            this.Version_Lable = new daltavik.Controls.LORMETOLabel();
            this.Split_timer = new System.Windows.Forms.Timer(this.components);
            this.Split_Btn = new daltavik.Controls.ImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.MainImg)).BeginInit();
            this.PanelMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Split_Btn)).BeginInit();
            this.SuspendLayout();
            // 
            // MainImg
            // 
            this.MainImg.BackColor = System.Drawing.Color.Transparent;
            this.MainImg.Location = new System.Drawing.Point(35, 130);
            this.MainImg.Name = "MainImg";
            this.MainImg.Size = new System.Drawing.Size(100, 50);
            this.MainImg.TabIndex = 39;
            this.MainImg.TabStop = false;
            // 
            // PanelMsg
            // 
            this.PanelMsg.Controls.Add(this.FrameRateValue_Lable);
            this.PanelMsg.Controls.Add(this.FrameRate_Lable);
            this.PanelMsg.Controls.Add(this.TotalLengthValue_Lable);
            this.PanelMsg.Controls.Add(this.SizeValue_Lable);
            this.PanelMsg.Controls.Add(this.TotalLength_Lable);
            this.PanelMsg.Controls.Add(this.Size_Lable);
            this.PanelMsg.Controls.Add(this.VersionValue_Lable);
            this.PanelMsg.Controls.Add(this.FlashProPerties_Label);
            this.PanelMsg.Controls.Add(this.Version_Lable);
            this.PanelMsg.Location = new System.Drawing.Point(0, 0);
            this.PanelMsg.Name = "PanelMsg";
            this.PanelMsg.Size = new System.Drawing.Size(289, 253);
            this.PanelMsg.TabIndex = 40;
            // 
            // FrameRateValue_Lable
            // 
            this.FrameRateValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.FrameRateValue_Lable.Location = new System.Drawing.Point(127, 161);
            this.FrameRateValue_Lable.Name = "FrameRateValue_Lable";
            this.FrameRateValue_Lable.Size = new System.Drawing.Size(77, 12);
            this.FrameRateValue_Lable.TabIndex = 39;
            // 
            // FrameRate_Lable
            // 
            this.FrameRate_Lable.BackColor = System.Drawing.Color.Transparent;
            this.FrameRate_Lable.Location = new System.Drawing.Point(48, 161);
            this.FrameRate_Lable.Name = "FrameRate_Lable";
            this.FrameRate_Lable.Size = new System.Drawing.Size(77, 12);
            this.FrameRate_Lable.TabIndex = 40;
            this.FrameRate_Lable.Text = "Frame Rate:";
            // 
            // TotalLengthValue_Lable
            // 
            this.TotalLengthValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.TotalLengthValue_Lable.Location = new System.Drawing.Point(127, 115);
            this.TotalLengthValue_Lable.Name = "TotalLengthValue_Lable";
            this.TotalLengthValue_Lable.Size = new System.Drawing.Size(89, 12);
            this.TotalLengthValue_Lable.TabIndex = 42;
            //
            // SizeValue_Lable
            // 
            this.SizeValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.SizeValue_Lable.Location = new System.Drawing.Point(127, 211);
            this.SizeValue_Lable.Name = "SizeValue_Lable";
            this.SizeValue_Lable.Size = new System.Drawing.Size(77, 15);
            this.SizeValue_Lable.TabIndex = 43;
          
            // 
            // TotalLength_Lable
            // 
            this.TotalLength_Lable.BackColor = System.Drawing.Color.Transparent;
            this.TotalLength_Lable.Location = new System.Drawing.Point(40, 115);
            this.TotalLength_Lable.Name = "TotalLength_Lable";
            this.TotalLength_Lable.Size = new System.Drawing.Size(89, 12);
            this.TotalLength_Lable.TabIndex = 41;
            this.TotalLength_Lable.Text = "Total Frames:";
           
            // 
            // Size_Lable
            // 
            this.Size_Lable.Location = new System.Drawing.Point(48, 211);
            this.Size_Lable.Name = "Size_Lable";
            this.Size_Lable.Size = new System.Drawing.Size(77, 12);
            this.Size_Lable.TabIndex = 44;
            this.Size_Lable.Text = "Flash Size:";
           
            // 
            // VersionValue_Lable
            // 
            this.VersionValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.VersionValue_Lable.Location = new System.Drawing.Point(127, 61);
            this.VersionValue_Lable.Name = "VersionValue_Lable";
            this.VersionValue_Lable.Size = new System.Drawing.Size(93, 17);
            this.VersionValue_Lable.TabIndex = 36;
            // 
            // FlashProPerties_Label
            // 
            this.FlashProPerties_Label.BackColor = System.Drawing.Color.Transparent;
            this.FlashProPerties_Label.Location = new System.Drawing.Point(68, 27);
            this.FlashProPerties_Label.Name = "FlashProPerties_Label";
            this.FlashProPerties_Label.Size = new System.Drawing.Size(106, 17);
            this.FlashProPerties_Label.TabIndex = 37;
            this.FlashProPerties_Label.Text = "Flash Properties";
            // 
            // Version_Lable
            // 
            this.Version_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Version_Lable.Location = new System.Drawing.Point(27, 61);
            this.Version_Lable.Name = "Version_Lable";
            this.Version_Lable.Size = new System.Drawing.Size(98, 17);
            this.Version_Lable.TabIndex = 38;
            this.Version_Lable.Text = "Flash Version:";
            // 
            // Split_timer
            // 
            this.Split_timer.Interval = 1;
            this.Split_timer.Tick += new System.EventHandler(this.Split_timer_Tick);
            // 
            // Split_Btn
            // 
            this.Split_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Split_Btn.ButtonState = "Normal";
            this.Split_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Split_Btn.DisabledImage = null;
            this.Split_Btn.DownImage = null;
            this.Split_Btn.HoverImage = null;
            this.Split_Btn.Location = new System.Drawing.Point(291, 0);
            this.Split_Btn.Name = "Split_Btn";
            this.Split_Btn.NormalImage = null;
            this.Split_Btn.Size = new System.Drawing.Size(10, 253);
            this.Split_Btn.TabIndex = 41;
            this.Split_Btn.TabStop = false;
            this.Split_Btn.UpImage = null;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(85, 230);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(119, 23);
            this.panel1.TabIndex = 45;
            // 
            // FlashMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(301, 253);
            this.Controls.Add(this.Split_Btn);
            this.Controls.Add(this.PanelMsg);
            this.Controls.Add(this.MainImg);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FlashMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FlashMsg";
            this.TransparencyKey = System.Drawing.Color.FromArgb(192, 192, 255);
            this.Load += new System.EventHandler(this.FlashMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImg)).EndInit();
            this.PanelMsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Split_Btn)).EndInit();
            this.ResumeLayout(false);

        }

    }

    
}
