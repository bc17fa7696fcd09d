/*
 * A borderless information dialog that cycles through three step panels, switching to the next
 * step about every three seconds until the user closes it with OK. A background loop does the
 * timing and hands each change to the UI thread through SetControlVisible. Clicking a step button
 * jumps to that step and restarts the loop. The UI thread and the loop share CurrStep, count and
 * isStartThread, and each loop carries its own token object so that only the newest one keeps
 * running. Dragging the form or its image moves the window when CanMove is set, and closing with
 * the box ticked turns off ParamLists.IsShowConvertMessage.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Threading;
using daltavik.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using daltavik.Controls;
using static daltavik.Utility.XSwfPlayerforWin;

namespace daltavik.client
{
    public class ShowConvertMsg : Form
    {
        bool _isChecked;

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }
        bool _showCheckBox;

        public bool ShowCheckBox
        {
            get { return _showCheckBox; }
            set { _showCheckBox = value; }
        }

        /// <summary>
        /// Checked on each left-button press on the form or MainImage; when false, the window
        /// cannot be dragged.
        /// </summary>
        bool _canMove = true;

        public bool CanMove
        {
            get { return _canMove; }
            set { _canMove = value; }
        }

        #region "控件"
        private System.ComponentModel.IContainer components;
        private Label Title_Lab;

        private Point MovePos = new Point(0, 0);
        private bool IsMoveMouseDown;
        /// <summary>
        /// The current step, 1 to 3, written by both the UI thread in Step_Button_Click and the
        /// rotation thread in CommandStep.
        /// </summary>
        private int CurrStep = 1;
        /// <summary>
        /// Counts loop ticks since the last step change, and is reset by CreateNewThread and after
        /// each change.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Cleared to stop the rotation loop, and set again by CreateNewThread.
        /// </summary>
        private bool isStartThread;
        /// <summary>
        /// Token of the newest rotation loop; a loop whose token no longer matches this exits at
        /// its next check.
        /// </summary>
        private object rotation;
        private Panel Step1_Pan;
        private Panel Step2_Pan;
        private Panel Step3_Pan;
        private newImageButton Step1_Button;
        private newImageButton Step3_Button;
        private newImageButton Step2_Button;
        private PictureBox MainImage;
        private NewCheckButton Showagain_CheckBox;
        private ImageButton OK_Btn;
        #endregion

        /// <summary>
        /// InitializeComponent must run first because every later line uses the controls it
        /// creates. The rotation loop starts here with CurrStep at 1, so the first switch, to step
        /// 2, comes about three seconds later.
        /// </summary>
        public ShowConvertMsg()
        {
            InitializeComponent();
            // The window icon is taken from the running executable's file.
            Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));

            SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            LanguageHelper langHelper = new LanguageHelper();
            langHelper.SetRangFrm(this);
            ElementObject eleobj = new ElementObject();
            eleobj.CurrLangStr = "en_us";
            eleobj.ActiveFrm = this;
            langHelper.ChangeLang(this, string.Empty);
            CreateNewThread();
            // Reparented onto MainImage so their transparent backgrounds show the image rather
            // than the form.
            Title_Lab.Parent = MainImage;
            Step1_Button.Parent = MainImage;
            Step2_Button.Parent = MainImage;
            Step3_Button.Parent = MainImage;
            Step1_Pan.Parent = MainImage;
            Step2_Pan.Parent = MainImage;
            Step3_Pan.Parent = MainImage;
            Showagain_CheckBox.Parent = MainImage;

             // Matches the initial CurrStep of 1.
             Step1_Button.Selected = true;

        }

        void MainImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
          
        }




        void MainImage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
           
        }
        void Step_Button_Click(object sender, System.EventArgs e)
        {
            newImageButton btn = sender as newImageButton;
            // Tag holds the step number "1" to "3". Clicking the current step changes nothing and
            // leaves the running rotation alone.
            if (btn.Tag.ToString() == CurrStep.ToString())
            {
                return;
            }
            // int.Parse would throw on a non-numeric Tag, and this handler is wired only to the
            // three step buttons, whose Tags are "1" to "3". For example, clicking Step3_Button on
            // step 1 sets CurrStep to 3, stops the old loop and shows panel 3, and the new loop
            // then moves on to step 1 about three seconds later.
            CurrStep = int.Parse(btn.Tag.ToString());
            // Clearing the flag and waiting 20 ms, longer than the loop's 10 ms sleep, gives the
            // running loop time to exit before a new one starts. A loop held up longer, in its
            // call to the UI thread, ends anyway once a newer loop has started (CommandStep).
            isStartThread = false;
            Thread.Sleep(20);
            SetControlVisible(CurrStep);

            CreateNewThread();
        }

        /// <summary>
        /// Called from the rotation thread as well as the UI thread, so it marshals to the UI
        /// thread before touching controls.
        /// </summary>
        private void SetControlVisible(int Step)
        {
            // Invoke blocks the rotation thread until the UI thread has run the call, so the
            // loop's next tick waits until the panels have been switched.
            if (InvokeRequired)
            {
                this.Invoke(new Action<int>(SetControlVisible), CurrStep);
                return;
            }
            switch (Step)
            {
                // Each case shows this step's panel and hides the other two: first the panel of the
                // step before it in the cycle (step 1 pairs with step 3 because the cycle wraps).
                case 1:

                    Win32.AnimateWindow(Step1_Pan.Handle, 500, 1);

                    Win32.AnimateWindow(Step3_Pan.Handle, 500, 0x90000);
                    // A step chosen out of turn hides the other panel as well.
                    Win32.AnimateWindow(Step2_Pan.Handle, 500, 0x90000);

                    // Selected marks this step's button, and each case sets exactly one of the
                    // three buttons.
                    Step1_Button.Selected = true;
                    Step2_Button.Selected = false;
                    Step3_Button.Selected = false;

                    break;
                case 2:
                    Win32.AnimateWindow(Step2_Pan.Handle, 500, 1);
                    Win32.AnimateWindow(Step1_Pan.Handle, 500, 0x90000);
                    Win32.AnimateWindow(Step3_Pan.Handle, 500, 0x90000);

                    Step2_Button.Selected = true;
                    Step1_Button.Selected = false;
                    Step3_Button.Selected = false;
                    break;
                case 3:
                    Win32.AnimateWindow(Step3_Pan.Handle, 500, 1);
                    Win32.AnimateWindow(Step2_Pan.Handle, 500, 0x90000);
                    Win32.AnimateWindow(Step1_Pan.Handle, 500, 0x90000);

                    Step3_Button.Selected = true;
                    Step1_Button.Selected = false;
                    Step2_Button.Selected = false;
                    break;
                // A step outside 1 to 3 changes nothing.
                default:
                    break;
            }
        }

        private void pic_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (CanMove)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Mouse capture is released first so the system can take over the drag of the
                    // borderless top-level window.
                    NativeMethods.ReleaseCapture();
                    Control parent = this.TopLevelControl;
                    NativeMethods.SendMessage(parent.Handle, daltavik.Utitlity.Win32Api.WindowsMessage.WM_SYSCOMMAND, 0xf012, 0);
                }
            }
        }

        /// <summary>
        /// Runs on the background thread and ticks about every 10 ms; 300 ticks (300 × 10 = 3000)
        /// make roughly three seconds before the next step shows. The loop ends once isStartThread
        /// is cleared, or once a newer loop has started: o is this loop's own token.
        /// </summary>
        void CommandStep(Object o)
        {

            while (isStartThread && o == rotation)
            {

                count++;

                if (count * 10 >= 3000)
                {
                    count++;
                    CurrStep++;
                    // Wraps the rotation 3 → 1.
                    if (CurrStep > 3)
                    {
                        CurrStep = 1;
                    }
                    // The counter is reset only after the step changes, so each step gets a full
                    // three seconds.
                    SetControlVisible(CurrStep);
                    count = 0;
                }
                Thread.Sleep(10);
            }
        }


        private void OK_Btn_Click(object sender, EventArgs e)
        {
            // Stops the rotation before closing, so the loop does not go on calling into a closed
            // form.
            isStartThread = false;
            this.Close();
            // A ticked box means the message is not shown next time.
            ParamLists.IsShowConvertMessage = !Showagain_CheckBox.Checked;
        }

        void CreateNewThread()
        {
            isStartThread = true;
            // Each chosen step is shown for a full three seconds.
            count = 0;
            // A fresh token makes any older loop that is still running fail its o == rotation
            // check and exit.
            rotation = new object();
            Thread thread = new Thread(CommandStep);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Name = "InfraServiceThread";
            // Background, so a still-running loop does not keep the process alive.
            thread.IsBackground = true;

            thread.Start(rotation);

        }

        private void ShowConvertMsg_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The designer's component container is disposed only on an explicit Dispose call, not
        /// from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and lays out the controls. The three step buttons carry Tags "1" to "3", which
        /// Step_Button_Click parses as the step number. Both the form and MainImage send MouseDown
        /// to pic_main_MouseDown, so a drag can start from either one. The form has no border, so
        /// it has no title bar to drag by.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Title_Lab = new System.Windows.Forms.Label();
            this.Step1_Pan = new System.Windows.Forms.Panel();
            this.Step2_Pan = new System.Windows.Forms.Panel();
            this.Step3_Pan = new System.Windows.Forms.Panel();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.OK_Btn = new daltavik.Controls.ImageButton();
            this.Showagain_CheckBox = new NewCheckButton(this.components);
            this.Step2_Button = new newImageButton();
            this.Step3_Button = new newImageButton();
            this.Step1_Button = new newImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_Btn)).BeginInit();
            this.SuspendLayout();
            // 
            // Title_Lab
            // 
            this.Title_Lab.AutoSize = true;
            this.Title_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Title_Lab.Location = new System.Drawing.Point(13, 13);
            this.Title_Lab.Name = "Title_Lab";
            this.Title_Lab.Size = new System.Drawing.Size(71, 12);
            this.Title_Lab.TabIndex = 3;
            this.Title_Lab.Text = "Information";
            // 
            // Step1_Pan
            // 
            this.Step1_Pan.BackColor = System.Drawing.Color.Transparent;
            this.Step1_Pan.Location = new System.Drawing.Point(25, 61);
            this.Step1_Pan.Name = "Step1_Pan";
            this.Step1_Pan.Size = new System.Drawing.Size(93, 111);
            this.Step1_Pan.TabIndex = 4;
            // 
            // Step2_Pan
            // 
            this.Step2_Pan.BackColor = System.Drawing.Color.Transparent;
            this.Step2_Pan.Location = new System.Drawing.Point(124, 61);
            this.Step2_Pan.Name = "Step2_Pan";
            this.Step2_Pan.Size = new System.Drawing.Size(93, 111);
            this.Step2_Pan.TabIndex = 5;
            // 
            // Step3_Pan
            // 
            this.Step3_Pan.BackColor = System.Drawing.Color.Transparent;
            this.Step3_Pan.Location = new System.Drawing.Point(223, 61);
            this.Step3_Pan.Name = "Step3_Pan";
            this.Step3_Pan.Size = new System.Drawing.Size(93, 111);
            this.Step3_Pan.TabIndex = 5;
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.SystemColors.Control;
            this.MainImage.Location = new System.Drawing.Point(175, 8);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(145, 47);
            this.MainImage.TabIndex = 9;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_main_MouseDown);
            // 
            // OK_Btn
            // 
            this.OK_Btn.BackColor = System.Drawing.Color.Transparent;
            this.OK_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_Btn.DisabledImage = null;
            this.OK_Btn.DownImage = null;
            this.OK_Btn.HoverImage = null;
            this.OK_Btn.Location = new System.Drawing.Point(307, 242);
            this.OK_Btn.Name = "OK_Btn";
            this.OK_Btn.NormalImage = null;
            this.OK_Btn.ShowIcon = false;
            this.OK_Btn.Size = new System.Drawing.Size(73, 31);
            this.OK_Btn.TabIndex = 11;
            this.OK_Btn.TabStop = false;
            this.OK_Btn.Text = "OK";
            this.OK_Btn.UpImage = null;
            this.OK_Btn.Click += new System.EventHandler(this.OK_Btn_Click);
            // 
            // Showagain_CheckBox
            // 
            this.Showagain_CheckBox.AutoSize = true;
            this.Showagain_CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.Showagain_CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Showagain_CheckBox.Location = new System.Drawing.Point(15, 241);
            this.Showagain_CheckBox.Name = "Showagain_CheckBox";
            this.Showagain_CheckBox.NoBtnDisabled = null;
            this.Showagain_CheckBox.NoBtnMouseDown = null;
            this.Showagain_CheckBox.NoBtnMouseOn = null;
            this.Showagain_CheckBox.NoBtnNormal = null;
            this.Showagain_CheckBox.Size = new System.Drawing.Size(213, 16);
            this.Showagain_CheckBox.TabIndex = 10;
            this.Showagain_CheckBox.Text = "Don\'t show me this message again";
            this.Showagain_CheckBox.UseVisualStyleBackColor = false;
            this.Showagain_CheckBox.YesBtnDisabled = null;
            this.Showagain_CheckBox.YesBtnMouseDown = null;
            this.Showagain_CheckBox.YesBtnMouseOn = null;
            this.Showagain_CheckBox.YesBtnNormal = null;
            // 
            // Step2_Button
            // 
            this.Step2_Button.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Step2_Button.DefaultImage = null;
            this.Step2_Button.DisabledImage = null;
            this.Step2_Button.Location = new System.Drawing.Point(134, 195);
            this.Step2_Button.MouseDownImage = null;
            this.Step2_Button.MouseEnterImage = null;
            this.Step2_Button.Name = "Step2_Button";
            this.Step2_Button.Selected = false;
            this.Step2_Button.SelectedImage = null;
            this.Step2_Button.Size = new System.Drawing.Size(70, 30);
            this.Step2_Button.TabIndex = 8;
            this.Step2_Button.Tag = "2";
            this.Step2_Button.Click += new System.EventHandler(this.Step_Button_Click);
            // 
            // Step3_Button
            // 
            this.Step3_Button.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Step3_Button.DefaultImage = null;
            this.Step3_Button.DisabledImage = null;
            this.Step3_Button.Location = new System.Drawing.Point(210, 195);
            this.Step3_Button.MouseDownImage = null;
            this.Step3_Button.MouseEnterImage = null;
            this.Step3_Button.Name = "Step3_Button";
            this.Step3_Button.Selected = false;
            this.Step3_Button.SelectedImage = null;
            this.Step3_Button.Size = new System.Drawing.Size(70, 30);
            this.Step3_Button.TabIndex = 7;
            this.Step3_Button.Tag = "3";
            this.Step3_Button.Click += new System.EventHandler(this.Step_Button_Click);
            // 
            // Step1_Button
            // 
            this.Step1_Button.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Step1_Button.DefaultImage = null;
            this.Step1_Button.DisabledImage = null;
            this.Step1_Button.Location = new System.Drawing.Point(58, 195);
            this.Step1_Button.MouseDownImage = null;
            this.Step1_Button.MouseEnterImage = null;
            this.Step1_Button.Name = "Step1_Button";
            this.Step1_Button.Selected = false;
            this.Step1_Button.SelectedImage = null;
            this.Step1_Button.Size = new System.Drawing.Size(70, 30);
            this.Step1_Button.TabIndex = 6;
            this.Step1_Button.Tag = "1";
            this.Step1_Button.Click += new System.EventHandler(this.Step_Button_Click);
            // 
            // ShowConvertMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 296);
            this.Controls.Add(this.OK_Btn);
            this.Controls.Add(this.Showagain_CheckBox);
            this.Controls.Add(this.MainImage);
            this.Controls.Add(this.Step2_Button);
            this.Controls.Add(this.Step3_Button);
            this.Controls.Add(this.Step1_Button);
            this.Controls.Add(this.Step3_Pan);
            this.Controls.Add(this.Step2_Pan);
            this.Controls.Add(this.Step1_Pan);
            this.Controls.Add(this.Title_Lab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShowConvertMsg";
            this.Text = "ShowConvertMsg";
            this.Load += new System.EventHandler(this.ShowConvertMsg_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_main_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_Btn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
