namespace daltavik.client
{
    partial class Crop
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Crop));
            this.AreaHeight_Label = new daltavik.Controls.LORMETOLabel();
            this.AreaWidth_Label = new daltavik.Controls.LORMETOLabel();
            this.AreaY_Label = new daltavik.Controls.LORMETOLabel();
            this.AreaX_Label = new daltavik.Controls.LORMETOLabel();
            this.CroppedArea_Label = new daltavik.Controls.LORMETOLabel();
            this.WaterMarkHeight_Label = new daltavik.Controls.LORMETOLabel();
            this.WaterMarkWidth_Label = new daltavik.Controls.LORMETOLabel();
            this.WaterMarkY_Label = new daltavik.Controls.LORMETOLabel();
            this.WaterMarkX_Label = new daltavik.Controls.LORMETOLabel();
            this.lab_title = new daltavik.Controls.LORMETOLabel();
            this.Destination_Lable = new daltavik.Controls.LORMETOLabel();
            this.Transparency_Lable = new daltavik.Controls.LORMETOLabel();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.txtAreaX = new System.Windows.Forms.NumericUpDown();
            this.txtAreaY = new System.Windows.Forms.NumericUpDown();
            this.txtAreaWidth = new System.Windows.Forms.NumericUpDown();
            this.txtAreaHeight = new System.Windows.Forms.NumericUpDown();
            this.txtWaterMarkWidth = new System.Windows.Forms.NumericUpDown();
            this.txtWaterMarkY = new System.Windows.Forms.NumericUpDown();
            this.txtWaterMarkHeight = new System.Windows.Forms.NumericUpDown();
            this.txtWaterMarkX = new System.Windows.Forms.NumericUpDown();
            this.picWater = new System.Windows.Forms.PictureBox();
            this.FullArea_Btn = new daltavik.Controls.ImageButton();
            this.Improt_Btn = new daltavik.Controls.ImageButton();
            this.SuoDingWater_Btn = new daltavik.Controls.ImageButton();
            this.SuoDing_Btn = new daltavik.Controls.ImageButton();
            this.Exit_Btn = new daltavik.Controls.ImageButton();
            this.Min_Btn = new daltavik.Controls.ImageButton();
            this.Cancel_Btn = new daltavik.Controls.ImageButton();
            this.OK_Btn = new daltavik.Controls.ImageButton();
            this.WaterWUp_Btn = new daltavik.Controls.ButtonControl();
            this.WaterHUp_Btn = new daltavik.Controls.ButtonControl();
            this.WaterYUp_Btn = new daltavik.Controls.ButtonControl();
            this.WaterX_Btn = new daltavik.Controls.ButtonControl();
            this.CropHUp_Btn = new daltavik.Controls.ButtonControl();
            this.WaterWDown_Btn = new daltavik.Controls.ButtonControl();
            this.WaterHDown_Btn = new daltavik.Controls.ButtonControl();
            this.WaterYDown_Btn = new daltavik.Controls.ButtonControl();
            this.WaterXDown_btn = new daltavik.Controls.ButtonControl();
            this.CropHDown_Btn = new daltavik.Controls.ButtonControl();
            this.CropWUp_Btn = new daltavik.Controls.ButtonControl();
            this.CropWDown_Btn = new daltavik.Controls.ButtonControl();
            this.CropYUp_Btn = new daltavik.Controls.ButtonControl();
            this.CropYDown_Btn = new daltavik.Controls.ButtonControl();
            this.CropXUp_Btn = new daltavik.Controls.ButtonControl();
            this.CropXDown_Btn = new daltavik.Controls.ButtonControl();
            this.pan_watermark = new System.Windows.Forms.Panel();
            this.WaterMark_TextBox = new daltavik.Controls.newTextBox();
            this.cbAddWaterMark = new daltavik.Controls.NewCheckButton(this.components);
            this.pro_transparency = new daltavik.Controls.PlayProgressBar();
            this.pan_crop = new System.Windows.Forms.Panel();
            this.btn_crop = new daltavik.Controls.ImageButton();
            this.btn_watermark = new daltavik.Controls.ImageButton();
            this.PicShow = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaterMarkWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaterMarkY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaterMarkHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaterMarkX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullArea_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Improt_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuoDingWater_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuoDing_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_Btn)).BeginInit();
            this.pan_watermark.SuspendLayout();
            this.pan_crop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_crop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_watermark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicShow)).BeginInit();
            this.SuspendLayout();
            // 
            // AreaHeight_Label
            // 
            this.AreaHeight_Label.BackColor = System.Drawing.Color.Transparent;
            this.AreaHeight_Label.Location = new System.Drawing.Point(28, 102);
            this.AreaHeight_Label.Name = "AreaHeight_Label";
            this.AreaHeight_Label.Size = new System.Drawing.Size(48, 14);
            this.AreaHeight_Label.TabIndex = 20;
            this.AreaHeight_Label.Text = "Height:";
            // 
            // AreaWidth_Label
            // 
            this.AreaWidth_Label.BackColor = System.Drawing.Color.Transparent;
            this.AreaWidth_Label.Location = new System.Drawing.Point(28, 80);
            this.AreaWidth_Label.Name = "AreaWidth_Label";
            this.AreaWidth_Label.Size = new System.Drawing.Size(42, 14);
            this.AreaWidth_Label.TabIndex = 17;
            this.AreaWidth_Label.Text = "Width:";
            // 
            // AreaY_Label
            // 
            this.AreaY_Label.BackColor = System.Drawing.Color.Transparent;
            this.AreaY_Label.Location = new System.Drawing.Point(28, 59);
            this.AreaY_Label.Name = "AreaY_Label";
            this.AreaY_Label.Size = new System.Drawing.Size(29, 14);
            this.AreaY_Label.TabIndex = 18;
            this.AreaY_Label.Text = "Top:";
            // 
            // AreaX_Label
            // 
            this.AreaX_Label.BackColor = System.Drawing.Color.Transparent;
            this.AreaX_Label.Location = new System.Drawing.Point(28, 37);
            this.AreaX_Label.Name = "AreaX_Label";
            this.AreaX_Label.Size = new System.Drawing.Size(35, 14);
            this.AreaX_Label.TabIndex = 19;
            this.AreaX_Label.Text = "Left:";
            // 
            // CroppedArea_Label
            // 
            this.CroppedArea_Label.BackColor = System.Drawing.Color.Transparent;
            this.CroppedArea_Label.Location = new System.Drawing.Point(28, 8);
            this.CroppedArea_Label.Name = "CroppedArea_Label";
            this.CroppedArea_Label.Size = new System.Drawing.Size(89, 13);
            this.CroppedArea_Label.TabIndex = 16;
            this.CroppedArea_Label.Text = "Resoltion";
            // 
            // WaterMarkHeight_Label
            // 
            this.WaterMarkHeight_Label.BackColor = System.Drawing.Color.Transparent;
            this.WaterMarkHeight_Label.Location = new System.Drawing.Point(460, 79);
            this.WaterMarkHeight_Label.Name = "WaterMarkHeight_Label";
            this.WaterMarkHeight_Label.Size = new System.Drawing.Size(48, 14);
            this.WaterMarkHeight_Label.TabIndex = 15;
            this.WaterMarkHeight_Label.Text = "Height:";
            // 
            // WaterMarkWidth_Label
            // 
            this.WaterMarkWidth_Label.BackColor = System.Drawing.Color.Transparent;
            this.WaterMarkWidth_Label.Location = new System.Drawing.Point(460, 46);
            this.WaterMarkWidth_Label.Name = "WaterMarkWidth_Label";
            this.WaterMarkWidth_Label.Size = new System.Drawing.Size(42, 14);
            this.WaterMarkWidth_Label.TabIndex = 16;
            this.WaterMarkWidth_Label.Text = "Width:";
            // 
            // WaterMarkY_Label
            // 
            this.WaterMarkY_Label.BackColor = System.Drawing.Color.Transparent;
            this.WaterMarkY_Label.Location = new System.Drawing.Point(334, 82);
            this.WaterMarkY_Label.Name = "WaterMarkY_Label";
            this.WaterMarkY_Label.Size = new System.Drawing.Size(29, 14);
            this.WaterMarkY_Label.TabIndex = 13;
            this.WaterMarkY_Label.Text = "Top:";
            // 
            // WaterMarkX_Label
            // 
            this.WaterMarkX_Label.BackColor = System.Drawing.Color.Transparent;
            this.WaterMarkX_Label.Location = new System.Drawing.Point(334, 46);
            this.WaterMarkX_Label.Name = "WaterMarkX_Label";
            this.WaterMarkX_Label.Size = new System.Drawing.Size(35, 14);
            this.WaterMarkX_Label.TabIndex = 14;
            this.WaterMarkX_Label.Text = "Left:";
            // 
            // lab_title
            // 
            this.lab_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_title.Location = new System.Drawing.Point(294, 10);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(62, 13);
            this.lab_title.TabIndex = 41;
            this.lab_title.Text = "lab_title";
            // 
            // Destination_Lable
            // 
            this.Destination_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Destination_Lable.Location = new System.Drawing.Point(32, 42);
            this.Destination_Lable.Name = "Destination_Lable";
            this.Destination_Lable.Size = new System.Drawing.Size(90, 25);
            this.Destination_Lable.TabIndex = 46;
            this.Destination_Lable.Text = "Destination:";
            // 
            // Transparency_Lable
            // 
            this.Transparency_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Transparency_Lable.Location = new System.Drawing.Point(114, 73);
            this.Transparency_Lable.Name = "Transparency_Lable";
            this.Transparency_Lable.Size = new System.Drawing.Size(104, 13);
            this.Transparency_Lable.TabIndex = 53;
            this.Transparency_Lable.Text = "Transparency:";
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // txtAreaX
            // 
            this.txtAreaX.Location = new System.Drawing.Point(80, 24);
            this.txtAreaX.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtAreaX.Name = "txtAreaX";
            this.txtAreaX.Size = new System.Drawing.Size(67, 20);
            this.txtAreaX.TabIndex = 118;
            this.txtAreaX.ValueChanged += new System.EventHandler(this.txtAreaX_ValueChanged);
            // 
            // txtAreaY
            // 
            this.txtAreaY.Location = new System.Drawing.Point(80, 63);
            this.txtAreaY.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtAreaY.Name = "txtAreaY";
            this.txtAreaY.Size = new System.Drawing.Size(67, 20);
            this.txtAreaY.TabIndex = 118;
            this.txtAreaY.ValueChanged += new System.EventHandler(this.txtAreaY_ValueChanged);
            // 
            // txtAreaWidth
            // 
            this.txtAreaWidth.Location = new System.Drawing.Point(81, 92);
            this.txtAreaWidth.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtAreaWidth.Name = "txtAreaWidth";
            this.txtAreaWidth.Size = new System.Drawing.Size(67, 20);
            this.txtAreaWidth.TabIndex = 118;
            this.txtAreaWidth.ValueChanged += new System.EventHandler(this.txtAreaWidth_ValueChanged);
            // 
            // txtAreaHeight
            // 
            this.txtAreaHeight.Location = new System.Drawing.Point(80, 121);
            this.txtAreaHeight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtAreaHeight.Name = "txtAreaHeight";
            this.txtAreaHeight.Size = new System.Drawing.Size(67, 20);
            this.txtAreaHeight.TabIndex = 118;
            this.txtAreaHeight.ValueChanged += new System.EventHandler(this.txtAreaHeight_ValueChanged);
            // 
            // txtWaterMarkWidth
            // 
            this.txtWaterMarkWidth.Location = new System.Drawing.Point(492, 39);
            this.txtWaterMarkWidth.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtWaterMarkWidth.Name = "txtWaterMarkWidth";
            this.txtWaterMarkWidth.Size = new System.Drawing.Size(46, 20);
            this.txtWaterMarkWidth.TabIndex = 118;
            this.txtWaterMarkWidth.ValueChanged += new System.EventHandler(this.txtWaterMarkWidth_ValueChanged);
            // 
            // txtWaterMarkY
            // 
            this.txtWaterMarkY.Location = new System.Drawing.Point(365, 77);
            this.txtWaterMarkY.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtWaterMarkY.Name = "txtWaterMarkY";
            this.txtWaterMarkY.Size = new System.Drawing.Size(67, 20);
            this.txtWaterMarkY.TabIndex = 118;
            this.txtWaterMarkY.ValueChanged += new System.EventHandler(this.txtWaterMarkY_ValueChanged);
            // 
            // txtWaterMarkHeight
            // 
            this.txtWaterMarkHeight.Location = new System.Drawing.Point(492, 79);
            this.txtWaterMarkHeight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtWaterMarkHeight.Name = "txtWaterMarkHeight";
            this.txtWaterMarkHeight.Size = new System.Drawing.Size(46, 20);
            this.txtWaterMarkHeight.TabIndex = 118;
            this.txtWaterMarkHeight.ValueChanged += new System.EventHandler(this.txtWaterMarkHeight_ValueChanged);
            // 
            // txtWaterMarkX
            // 
            this.txtWaterMarkX.Location = new System.Drawing.Point(365, 46);
            this.txtWaterMarkX.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.txtWaterMarkX.Name = "txtWaterMarkX";
            this.txtWaterMarkX.Size = new System.Drawing.Size(67, 20);
            this.txtWaterMarkX.TabIndex = 118;
            this.txtWaterMarkX.ValueChanged += new System.EventHandler(this.txtWaterMarkX_ValueChanged);
            // 
            // picWater
            // 
            this.picWater.BackColor = System.Drawing.Color.Transparent;
            this.picWater.Location = new System.Drawing.Point(35, 30);
            this.picWater.Name = "picWater";
            this.picWater.Size = new System.Drawing.Size(80, 86);
            this.picWater.TabIndex = 45;
            this.picWater.TabStop = false;
            this.picWater.Visible = false;
            this.picWater.Paint += new System.Windows.Forms.PaintEventHandler(this.picWater_Paint);
            this.picWater.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicImage_MouseDown);
            this.picWater.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicImage_MouseMove);
            this.picWater.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicImage_MouseUp);
            // 
            // FullArea_Btn
            // 
            this.FullArea_Btn.ButtonIcon = null;
            this.FullArea_Btn.ButtonState = null;
            this.FullArea_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.FullArea_Btn.DisabledImage = null;
            this.FullArea_Btn.DownImage = null;
            this.FullArea_Btn.HoverImage = null;
            this.FullArea_Btn.Location = new System.Drawing.Point(420, 154);
            this.FullArea_Btn.Name = "FullArea_Btn";
            this.FullArea_Btn.NormalImage = null;
            this.FullArea_Btn.ShowIcon = false;
            this.FullArea_Btn.Size = new System.Drawing.Size(73, 20);
            this.FullArea_Btn.TabIndex = 113;
            this.FullArea_Btn.TabStop = false;
            this.FullArea_Btn.Text = "Reset";
            this.FullArea_Btn.UpImage = null;
            this.FullArea_Btn.Click += new System.EventHandler(this.btnFullArea_Click);
            // 
            // Improt_Btn
            // 
            this.Improt_Btn.ButtonIcon = null;
            this.Improt_Btn.ButtonState = null;
            this.Improt_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Improt_Btn.DisabledImage = null;
            this.Improt_Btn.DownImage = null;
            this.Improt_Btn.HoverImage = null;
            this.Improt_Btn.Location = new System.Drawing.Point(282, 42);
            this.Improt_Btn.Name = "Improt_Btn";
            this.Improt_Btn.NormalImage = null;
            this.Improt_Btn.ShowIcon = false;
            this.Improt_Btn.Size = new System.Drawing.Size(23, 20);
            this.Improt_Btn.TabIndex = 113;
            this.Improt_Btn.TabStop = false;
            this.Improt_Btn.UpImage = null;
            this.Improt_Btn.Click += new System.EventHandler(this.btnAddWater_Click);
            // 
            // SuoDingWater_Btn
            // 
            this.SuoDingWater_Btn.ButtonIcon = null;
            this.SuoDingWater_Btn.ButtonState = null;
            this.SuoDingWater_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SuoDingWater_Btn.DisabledImage = null;
            this.SuoDingWater_Btn.DownImage = null;
            this.SuoDingWater_Btn.HoverImage = null;
            this.SuoDingWater_Btn.Location = new System.Drawing.Point(544, 62);
            this.SuoDingWater_Btn.Name = "SuoDingWater_Btn";
            this.SuoDingWater_Btn.NormalImage = null;
            this.SuoDingWater_Btn.ShowIcon = false;
            this.SuoDingWater_Btn.Size = new System.Drawing.Size(23, 20);
            this.SuoDingWater_Btn.TabIndex = 113;
            this.SuoDingWater_Btn.TabStop = false;
            this.SuoDingWater_Btn.UpImage = null;
            this.SuoDingWater_Btn.Visible = false;
            this.SuoDingWater_Btn.Click += new System.EventHandler(this.SuoDingWater_Btn_Click);
            // 
            // SuoDing_Btn
            // 
            this.SuoDing_Btn.ButtonIcon = null;
            this.SuoDing_Btn.ButtonState = null;
            this.SuoDing_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SuoDing_Btn.DisabledImage = null;
            this.SuoDing_Btn.DownImage = null;
            this.SuoDing_Btn.HoverImage = null;
            this.SuoDing_Btn.Location = new System.Drawing.Point(213, 74);
            this.SuoDing_Btn.Name = "SuoDing_Btn";
            this.SuoDing_Btn.NormalImage = null;
            this.SuoDing_Btn.ShowIcon = false;
            this.SuoDing_Btn.Size = new System.Drawing.Size(23, 20);
            this.SuoDing_Btn.TabIndex = 113;
            this.SuoDing_Btn.TabStop = false;
            this.SuoDing_Btn.UpImage = null;
            this.SuoDing_Btn.Visible = false;
            this.SuoDing_Btn.Click += new System.EventHandler(this.SuoDing_Btn_Click);
            // 
            // Exit_Btn
            // 
            this.Exit_Btn.ButtonIcon = null;
            this.Exit_Btn.ButtonState = null;
            this.Exit_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Exit_Btn.DisabledImage = null;
            this.Exit_Btn.DownImage = null;
            this.Exit_Btn.HoverImage = null;
            this.Exit_Btn.Location = new System.Drawing.Point(524, 13);
            this.Exit_Btn.Name = "Exit_Btn";
            this.Exit_Btn.NormalImage = null;
            this.Exit_Btn.ShowIcon = false;
            this.Exit_Btn.Size = new System.Drawing.Size(23, 20);
            this.Exit_Btn.TabIndex = 113;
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
            this.Min_Btn.Location = new System.Drawing.Point(495, 13);
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.NormalImage = null;
            this.Min_Btn.ShowIcon = false;
            this.Min_Btn.Size = new System.Drawing.Size(23, 20);
            this.Min_Btn.TabIndex = 113;
            this.Min_Btn.TabStop = false;
            this.Min_Btn.UpImage = null;
            this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
            // 
            // Cancel_Btn
            // 
            this.Cancel_Btn.ButtonIcon = null;
            this.Cancel_Btn.ButtonState = null;
            this.Cancel_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Cancel_Btn.DisabledImage = null;
            this.Cancel_Btn.DownImage = null;
            this.Cancel_Btn.HoverImage = null;
            this.Cancel_Btn.Location = new System.Drawing.Point(650, 544);
            this.Cancel_Btn.Name = "Cancel_Btn";
            this.Cancel_Btn.NormalImage = null;
            this.Cancel_Btn.ShowIcon = false;
            this.Cancel_Btn.Size = new System.Drawing.Size(44, 27);
            this.Cancel_Btn.TabIndex = 112;
            this.Cancel_Btn.TabStop = false;
            this.Cancel_Btn.Text = "Cancel";
            this.Cancel_Btn.UpImage = null;
            this.Cancel_Btn.Click += new System.EventHandler(this.Cancel_Btn_Click);
            // 
            // OK_Btn
            // 
            this.OK_Btn.ButtonIcon = null;
            this.OK_Btn.ButtonState = null;
            this.OK_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OK_Btn.DisabledImage = null;
            this.OK_Btn.DownImage = null;
            this.OK_Btn.HoverImage = null;
            this.OK_Btn.Location = new System.Drawing.Point(592, 544);
            this.OK_Btn.Name = "OK_Btn";
            this.OK_Btn.NormalImage = null;
            this.OK_Btn.ShowIcon = false;
            this.OK_Btn.Size = new System.Drawing.Size(44, 27);
            this.OK_Btn.TabIndex = 112;
            this.OK_Btn.TabStop = false;
            this.OK_Btn.Text = "OK";
            this.OK_Btn.UpImage = null;
            this.OK_Btn.Click += new System.EventHandler(this.OK_Btn_Click);
            // 
            // WaterWUp_Btn
            // 
            this.WaterWUp_Btn.BackColor = System.Drawing.Color.Transparent;
            this.WaterWUp_Btn.ButtonState = null;
            this.WaterWUp_Btn.Caption = null;
            this.WaterWUp_Btn.LabHint = false;
            this.WaterWUp_Btn.Location = new System.Drawing.Point(544, 23);
            this.WaterWUp_Btn.MouDisabled = null;
            this.WaterWUp_Btn.MouDisabledChange = null;
            this.WaterWUp_Btn.MouMouseDown = null;
            this.WaterWUp_Btn.MouMouseDownChange = null;
            this.WaterWUp_Btn.MouMouseOn = null;
            this.WaterWUp_Btn.MouMouseOnChange = null;
            this.WaterWUp_Btn.MouNormal = null;
            this.WaterWUp_Btn.MouNormalChange = null;
            this.WaterWUp_Btn.Name = "WaterWUp_Btn";
            this.WaterWUp_Btn.Size = new System.Drawing.Size(14, 13);
            this.WaterWUp_Btn.TabIndex = 51;
            this.WaterWUp_Btn.Click += new System.EventHandler(this.WaterWUp_Btn_Click);
            // 
            // WaterHUp_Btn
            // 
            this.WaterHUp_Btn.BackColor = System.Drawing.Color.Transparent;
            this.WaterHUp_Btn.ButtonState = null;
            this.WaterHUp_Btn.Caption = null;
            this.WaterHUp_Btn.LabHint = false;
            this.WaterHUp_Btn.Location = new System.Drawing.Point(544, 73);
            this.WaterHUp_Btn.MouDisabled = null;
            this.WaterHUp_Btn.MouDisabledChange = null;
            this.WaterHUp_Btn.MouMouseDown = null;
            this.WaterHUp_Btn.MouMouseDownChange = null;
            this.WaterHUp_Btn.MouMouseOn = null;
            this.WaterHUp_Btn.MouMouseOnChange = null;
            this.WaterHUp_Btn.MouNormal = null;
            this.WaterHUp_Btn.MouNormalChange = null;
            this.WaterHUp_Btn.Name = "WaterHUp_Btn";
            this.WaterHUp_Btn.Size = new System.Drawing.Size(14, 13);
            this.WaterHUp_Btn.TabIndex = 51;
            this.WaterHUp_Btn.Click += new System.EventHandler(this.WaterHUp_Btn_Click);
            // 
            // WaterYUp_Btn
            // 
            this.WaterYUp_Btn.BackColor = System.Drawing.Color.Transparent;
            this.WaterYUp_Btn.ButtonState = null;
            this.WaterYUp_Btn.Caption = null;
            this.WaterYUp_Btn.LabHint = false;
            this.WaterYUp_Btn.Location = new System.Drawing.Point(418, 86);
            this.WaterYUp_Btn.MouDisabled = null;
            this.WaterYUp_Btn.MouDisabledChange = null;
            this.WaterYUp_Btn.MouMouseDown = null;
            this.WaterYUp_Btn.MouMouseDownChange = null;
            this.WaterYUp_Btn.MouMouseOn = null;
            this.WaterYUp_Btn.MouMouseOnChange = null;
            this.WaterYUp_Btn.MouNormal = null;
            this.WaterYUp_Btn.MouNormalChange = null;
            this.WaterYUp_Btn.Name = "WaterYUp_Btn";
            this.WaterYUp_Btn.Size = new System.Drawing.Size(14, 13);
            this.WaterYUp_Btn.TabIndex = 51;
            this.WaterYUp_Btn.Click += new System.EventHandler(this.WaterYUp_Btn_Click);
            // 
            // WaterX_Btn
            // 
            this.WaterX_Btn.BackColor = System.Drawing.Color.Transparent;
            this.WaterX_Btn.ButtonState = null;
            this.WaterX_Btn.Caption = null;
            this.WaterX_Btn.LabHint = false;
            this.WaterX_Btn.Location = new System.Drawing.Point(418, 26);
            this.WaterX_Btn.MouDisabled = null;
            this.WaterX_Btn.MouDisabledChange = null;
            this.WaterX_Btn.MouMouseDown = null;
            this.WaterX_Btn.MouMouseDownChange = null;
            this.WaterX_Btn.MouMouseOn = null;
            this.WaterX_Btn.MouMouseOnChange = null;
            this.WaterX_Btn.MouNormal = null;
            this.WaterX_Btn.MouNormalChange = null;
            this.WaterX_Btn.Name = "WaterX_Btn";
            this.WaterX_Btn.Size = new System.Drawing.Size(14, 13);
            this.WaterX_Btn.TabIndex = 51;
            this.WaterX_Btn.Click += new System.EventHandler(this.WaterX_Btn_Click);
            // 
            // CropHUp_Btn
            // 
            this.CropHUp_Btn.BackColor = System.Drawing.Color.Transparent;
            this.CropHUp_Btn.ButtonState = null;
            this.CropHUp_Btn.Caption = null;
            this.CropHUp_Btn.LabHint = false;
            this.CropHUp_Btn.Location = new System.Drawing.Point(152, 121);
            this.CropHUp_Btn.MouDisabled = null;
            this.CropHUp_Btn.MouDisabledChange = null;
            this.CropHUp_Btn.MouMouseDown = null;
            this.CropHUp_Btn.MouMouseDownChange = null;
            this.CropHUp_Btn.MouMouseOn = null;
            this.CropHUp_Btn.MouMouseOnChange = null;
            this.CropHUp_Btn.MouNormal = null;
            this.CropHUp_Btn.MouNormalChange = null;
            this.CropHUp_Btn.Name = "CropHUp_Btn";
            this.CropHUp_Btn.Size = new System.Drawing.Size(14, 13);
            this.CropHUp_Btn.TabIndex = 51;
            this.CropHUp_Btn.Click += new System.EventHandler(this.CropHUp_Btn_Click);
            // 
            // WaterWDown_Btn
            // 
            this.WaterWDown_Btn.BackColor = System.Drawing.Color.Transparent;
            this.WaterWDown_Btn.ButtonState = null;
            this.WaterWDown_Btn.Caption = null;
            this.WaterWDown_Btn.LabHint = false;
            this.WaterWDown_Btn.Location = new System.Drawing.Point(544, 42);
            this.WaterWDown_Btn.MouDisabled = null;
            this.WaterWDown_Btn.MouDisabledChange = null;
            this.WaterWDown_Btn.MouMouseDown = null;
            this.WaterWDown_Btn.MouMouseDownChange = null;
            this.WaterWDown_Btn.MouMouseOn = null;
            this.WaterWDown_Btn.MouMouseOnChange = null;
            this.WaterWDown_Btn.MouNormal = null;
            this.WaterWDown_Btn.MouNormalChange = null;
            this.WaterWDown_Btn.Name = "WaterWDown_Btn";
            this.WaterWDown_Btn.Size = new System.Drawing.Size(14, 13);
            this.WaterWDown_Btn.TabIndex = 50;
            this.WaterWDown_Btn.Click += new System.EventHandler(this.WaterWDown_Btn_Click);
            // 
            // WaterHDown_Btn
            // 
            this.WaterHDown_Btn.BackColor = System.Drawing.Color.Transparent;
            this.WaterHDown_Btn.ButtonState = null;
            this.WaterHDown_Btn.Caption = null;
            this.WaterHDown_Btn.LabHint = false;
            this.WaterHDown_Btn.Location = new System.Drawing.Point(544, 92);
            this.WaterHDown_Btn.MouDisabled = null;
            this.WaterHDown_Btn.MouDisabledChange = null;
            this.WaterHDown_Btn.MouMouseDown = null;
            this.WaterHDown_Btn.MouMouseDownChange = null;
            this.WaterHDown_Btn.MouMouseOn = null;
            this.WaterHDown_Btn.MouMouseOnChange = null;
            this.WaterHDown_Btn.MouNormal = null;
            this.WaterHDown_Btn.MouNormalChange = null;
            this.WaterHDown_Btn.Name = "WaterHDown_Btn";
            this.WaterHDown_Btn.Size = new System.Drawing.Size(14, 13);
            this.WaterHDown_Btn.TabIndex = 50;
            this.WaterHDown_Btn.Click += new System.EventHandler(this.WaterHDown_Btn_Click);
            // 
            // WaterYDown_Btn
            // 
            this.WaterYDown_Btn.BackColor = System.Drawing.Color.Transparent;
            this.WaterYDown_Btn.ButtonState = null;
            this.WaterYDown_Btn.Caption = null;
            this.WaterYDown_Btn.LabHint = false;
            this.WaterYDown_Btn.Location = new System.Drawing.Point(418, 105);
            this.WaterYDown_Btn.MouDisabled = null;
            this.WaterYDown_Btn.MouDisabledChange = null;
            this.WaterYDown_Btn.MouMouseDown = null;
            this.WaterYDown_Btn.MouMouseDownChange = null;
            this.WaterYDown_Btn.MouMouseOn = null;
            this.WaterYDown_Btn.MouMouseOnChange = null;
            this.WaterYDown_Btn.MouNormal = null;
            this.WaterYDown_Btn.MouNormalChange = null;
            this.WaterYDown_Btn.Name = "WaterYDown_Btn";
            this.WaterYDown_Btn.Size = new System.Drawing.Size(14, 13);
            this.WaterYDown_Btn.TabIndex = 50;
            this.WaterYDown_Btn.Click += new System.EventHandler(this.WaterYDown_Btn_Click);
            // 
            // WaterXDown_btn
            // 
            this.WaterXDown_btn.BackColor = System.Drawing.Color.Transparent;
            this.WaterXDown_btn.ButtonState = null;
            this.WaterXDown_btn.Caption = null;
            this.WaterXDown_btn.LabHint = false;
            this.WaterXDown_btn.Location = new System.Drawing.Point(418, 46);
            this.WaterXDown_btn.MouDisabled = null;
            this.WaterXDown_btn.MouDisabledChange = null;
            this.WaterXDown_btn.MouMouseDown = null;
            this.WaterXDown_btn.MouMouseDownChange = null;
            this.WaterXDown_btn.MouMouseOn = null;
            this.WaterXDown_btn.MouMouseOnChange = null;
            this.WaterXDown_btn.MouNormal = null;
            this.WaterXDown_btn.MouNormalChange = null;
            this.WaterXDown_btn.Name = "WaterXDown_btn";
            this.WaterXDown_btn.Size = new System.Drawing.Size(14, 13);
            this.WaterXDown_btn.TabIndex = 50;
            this.WaterXDown_btn.Click += new System.EventHandler(this.WaterXDown_btn_Click);
            // 
            // CropHDown_Btn
            // 
            this.CropHDown_Btn.BackColor = System.Drawing.Color.Transparent;
            this.CropHDown_Btn.ButtonState = null;
            this.CropHDown_Btn.Caption = null;
            this.CropHDown_Btn.LabHint = false;
            this.CropHDown_Btn.Location = new System.Drawing.Point(152, 141);
            this.CropHDown_Btn.MouDisabled = null;
            this.CropHDown_Btn.MouDisabledChange = null;
            this.CropHDown_Btn.MouMouseDown = null;
            this.CropHDown_Btn.MouMouseDownChange = null;
            this.CropHDown_Btn.MouMouseOn = null;
            this.CropHDown_Btn.MouMouseOnChange = null;
            this.CropHDown_Btn.MouNormal = null;
            this.CropHDown_Btn.MouNormalChange = null;
            this.CropHDown_Btn.Name = "CropHDown_Btn";
            this.CropHDown_Btn.Size = new System.Drawing.Size(14, 13);
            this.CropHDown_Btn.TabIndex = 50;
            this.CropHDown_Btn.Click += new System.EventHandler(this.CropHDown_Btn_Click);
            // 
            // CropWUp_Btn
            // 
            this.CropWUp_Btn.BackColor = System.Drawing.Color.Transparent;
            this.CropWUp_Btn.ButtonState = null;
            this.CropWUp_Btn.Caption = null;
            this.CropWUp_Btn.LabHint = false;
            this.CropWUp_Btn.Location = new System.Drawing.Point(153, 82);
            this.CropWUp_Btn.MouDisabled = null;
            this.CropWUp_Btn.MouDisabledChange = null;
            this.CropWUp_Btn.MouMouseDown = null;
            this.CropWUp_Btn.MouMouseDownChange = null;
            this.CropWUp_Btn.MouMouseOn = null;
            this.CropWUp_Btn.MouMouseOnChange = null;
            this.CropWUp_Btn.MouNormal = null;
            this.CropWUp_Btn.MouNormalChange = null;
            this.CropWUp_Btn.Name = "CropWUp_Btn";
            this.CropWUp_Btn.Size = new System.Drawing.Size(14, 13);
            this.CropWUp_Btn.TabIndex = 51;
            this.CropWUp_Btn.Click += new System.EventHandler(this.CropWUp_Btn_Click);
            // 
            // CropWDown_Btn
            // 
            this.CropWDown_Btn.BackColor = System.Drawing.Color.Transparent;
            this.CropWDown_Btn.ButtonState = null;
            this.CropWDown_Btn.Caption = null;
            this.CropWDown_Btn.LabHint = false;
            this.CropWDown_Btn.Location = new System.Drawing.Point(153, 102);
            this.CropWDown_Btn.MouDisabled = null;
            this.CropWDown_Btn.MouDisabledChange = null;
            this.CropWDown_Btn.MouMouseDown = null;
            this.CropWDown_Btn.MouMouseDownChange = null;
            this.CropWDown_Btn.MouMouseOn = null;
            this.CropWDown_Btn.MouMouseOnChange = null;
            this.CropWDown_Btn.MouNormal = null;
            this.CropWDown_Btn.MouNormalChange = null;
            this.CropWDown_Btn.Name = "CropWDown_Btn";
            this.CropWDown_Btn.Size = new System.Drawing.Size(14, 13);
            this.CropWDown_Btn.TabIndex = 50;
            this.CropWDown_Btn.Click += new System.EventHandler(this.CropWDown_Btn_Click);
            // 
            // CropYUp_Btn
            // 
            this.CropYUp_Btn.BackColor = System.Drawing.Color.Transparent;
            this.CropYUp_Btn.ButtonState = null;
            this.CropYUp_Btn.Caption = null;
            this.CropYUp_Btn.LabHint = false;
            this.CropYUp_Btn.Location = new System.Drawing.Point(153, 43);
            this.CropYUp_Btn.MouDisabled = null;
            this.CropYUp_Btn.MouDisabledChange = null;
            this.CropYUp_Btn.MouMouseDown = null;
            this.CropYUp_Btn.MouMouseDownChange = null;
            this.CropYUp_Btn.MouMouseOn = null;
            this.CropYUp_Btn.MouMouseOnChange = null;
            this.CropYUp_Btn.MouNormal = null;
            this.CropYUp_Btn.MouNormalChange = null;
            this.CropYUp_Btn.Name = "CropYUp_Btn";
            this.CropYUp_Btn.Size = new System.Drawing.Size(14, 13);
            this.CropYUp_Btn.TabIndex = 51;
            this.CropYUp_Btn.Click += new System.EventHandler(this.CropYUp_Btn_Click);
            // 
            // CropYDown_Btn
            // 
            this.CropYDown_Btn.BackColor = System.Drawing.Color.Transparent;
            this.CropYDown_Btn.ButtonState = null;
            this.CropYDown_Btn.Caption = null;
            this.CropYDown_Btn.LabHint = false;
            this.CropYDown_Btn.Location = new System.Drawing.Point(153, 63);
            this.CropYDown_Btn.MouDisabled = null;
            this.CropYDown_Btn.MouDisabledChange = null;
            this.CropYDown_Btn.MouMouseDown = null;
            this.CropYDown_Btn.MouMouseDownChange = null;
            this.CropYDown_Btn.MouMouseOn = null;
            this.CropYDown_Btn.MouMouseOnChange = null;
            this.CropYDown_Btn.MouNormal = null;
            this.CropYDown_Btn.MouNormalChange = null;
            this.CropYDown_Btn.Name = "CropYDown_Btn";
            this.CropYDown_Btn.Size = new System.Drawing.Size(14, 13);
            this.CropYDown_Btn.TabIndex = 50;
            this.CropYDown_Btn.Click += new System.EventHandler(this.CropYDown_Btn_Click);
            // 
            // CropXUp_Btn
            // 
            this.CropXUp_Btn.BackColor = System.Drawing.Color.Transparent;
            this.CropXUp_Btn.ButtonState = null;
            this.CropXUp_Btn.Caption = null;
            this.CropXUp_Btn.LabHint = false;
            this.CropXUp_Btn.Location = new System.Drawing.Point(450, 50);
            this.CropXUp_Btn.MouDisabled = null;
            this.CropXUp_Btn.MouDisabledChange = null;
            this.CropXUp_Btn.MouMouseDown = null;
            this.CropXUp_Btn.MouMouseDownChange = null;
            this.CropXUp_Btn.MouMouseOn = null;
            this.CropXUp_Btn.MouMouseOnChange = null;
            this.CropXUp_Btn.MouNormal = null;
            this.CropXUp_Btn.MouNormalChange = null;
            this.CropXUp_Btn.Name = "CropXUp_Btn";
            this.CropXUp_Btn.Size = new System.Drawing.Size(14, 13);
            this.CropXUp_Btn.TabIndex = 49;
            this.CropXUp_Btn.Click += new System.EventHandler(this.CropXUp_Btn_Click);
            // 
            // CropXDown_Btn
            // 
            this.CropXDown_Btn.BackColor = System.Drawing.Color.Transparent;
            this.CropXDown_Btn.ButtonState = null;
            this.CropXDown_Btn.Caption = null;
            this.CropXDown_Btn.LabHint = false;
            this.CropXDown_Btn.Location = new System.Drawing.Point(152, 14);
            this.CropXDown_Btn.MouDisabled = null;
            this.CropXDown_Btn.MouDisabledChange = null;
            this.CropXDown_Btn.MouMouseDown = null;
            this.CropXDown_Btn.MouMouseDownChange = null;
            this.CropXDown_Btn.MouMouseOn = null;
            this.CropXDown_Btn.MouMouseOnChange = null;
            this.CropXDown_Btn.MouNormal = null;
            this.CropXDown_Btn.MouNormalChange = null;
            this.CropXDown_Btn.Name = "CropXDown_Btn";
            this.CropXDown_Btn.Size = new System.Drawing.Size(14, 13);
            this.CropXDown_Btn.TabIndex = 49;
            this.CropXDown_Btn.Click += new System.EventHandler(this.CropXDown_Btn_Click);
            // 
            // pan_watermark
            // 
            this.pan_watermark.BackColor = System.Drawing.Color.Transparent;
            this.pan_watermark.Controls.Add(this.WaterMark_TextBox);
            this.pan_watermark.Controls.Add(this.cbAddWaterMark);
            this.pan_watermark.Controls.Add(this.pro_transparency);
            this.pan_watermark.Controls.Add(this.txtWaterMarkX);
            this.pan_watermark.Controls.Add(this.txtWaterMarkY);
            this.pan_watermark.Controls.Add(this.WaterMarkX_Label);
            this.pan_watermark.Controls.Add(this.txtWaterMarkHeight);
            this.pan_watermark.Controls.Add(this.WaterMarkY_Label);
            this.pan_watermark.Controls.Add(this.txtWaterMarkWidth);
            this.pan_watermark.Controls.Add(this.WaterMarkWidth_Label);
            this.pan_watermark.Controls.Add(this.WaterMarkHeight_Label);
            this.pan_watermark.Controls.Add(this.Destination_Lable);
            this.pan_watermark.Controls.Add(this.WaterXDown_btn);
            this.pan_watermark.Controls.Add(this.WaterYDown_Btn);
            this.pan_watermark.Controls.Add(this.WaterHDown_Btn);
            this.pan_watermark.Controls.Add(this.WaterWDown_Btn);
            this.pan_watermark.Controls.Add(this.Improt_Btn);
            this.pan_watermark.Controls.Add(this.WaterX_Btn);
            this.pan_watermark.Controls.Add(this.SuoDingWater_Btn);
            this.pan_watermark.Controls.Add(this.WaterYUp_Btn);
            this.pan_watermark.Controls.Add(this.WaterHUp_Btn);
            this.pan_watermark.Controls.Add(this.WaterWUp_Btn);
            this.pan_watermark.Controls.Add(this.Transparency_Lable);
            this.pan_watermark.Location = new System.Drawing.Point(14, 411);
            this.pan_watermark.Name = "pan_watermark";
            this.pan_watermark.Size = new System.Drawing.Size(680, 127);
            this.pan_watermark.TabIndex = 119;
            // 
            // WaterMark_TextBox
            // 
            this.WaterMark_TextBox.BorderColor = System.Drawing.Color.White;
            this.WaterMark_TextBox.Location = new System.Drawing.Point(116, 42);
            this.WaterMark_TextBox.Name = "WaterMark_TextBox";
            this.WaterMark_TextBox.ReadOnly = true;
            this.WaterMark_TextBox.Size = new System.Drawing.Size(100, 20);
            this.WaterMark_TextBox.TabIndex = 122;
            // 
            // cbAddWaterMark
            // 
            this.cbAddWaterMark.AutoSize = true;
            this.cbAddWaterMark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAddWaterMark.Location = new System.Drawing.Point(21, 18);
            this.cbAddWaterMark.Name = "cbAddWaterMark";
            this.cbAddWaterMark.NoBtnDisabled = null;
            this.cbAddWaterMark.NoBtnMouseDown = null;
            this.cbAddWaterMark.NoBtnMouseOn = null;
            this.cbAddWaterMark.NoBtnNormal = null;
            this.cbAddWaterMark.Size = new System.Drawing.Size(111, 17);
            this.cbAddWaterMark.TabIndex = 121;
            this.cbAddWaterMark.Text = "newCheckButton1";
            this.cbAddWaterMark.UseVisualStyleBackColor = true;
            this.cbAddWaterMark.YesBtnDisabled = null;
            this.cbAddWaterMark.YesBtnMouseDown = null;
            this.cbAddWaterMark.YesBtnMouseOn = null;
            this.cbAddWaterMark.YesBtnNormal = null;
            this.cbAddWaterMark.CheckedChanged += new System.EventHandler(this.cbAddWaterMark_CheckedChanged);
            // 
            // pro_transparency
            // 
            this.pro_transparency.AlwaysChangeValue = true;
            this.pro_transparency.AlwaysShowProgressBtn = true;
            this.pro_transparency.BackColor = System.Drawing.Color.Transparent;
            this.pro_transparency.CanChangeProgressByMouse = true;
            this.pro_transparency.ElementOffset_X = 9;
            this.pro_transparency.ForeColor = System.Drawing.Color.Yellow;
            this.pro_transparency.ForeImage = null;
            this.pro_transparency.Location = new System.Drawing.Point(116, 99);
            this.pro_transparency.MaxValue = ((long)(255));
            this.pro_transparency.Name = "pro_transparency";
            this.pro_transparency.ProgressBackImage = null;
            this.pro_transparency.ProgressHeight = 0;
            this.pro_transparency.ProgressWidth = 70;
            this.pro_transparency.Size = new System.Drawing.Size(88, 20);
            this.pro_transparency.TabIndex = 120;
            this.pro_transparency.Value = ((long)(0));
            this.pro_transparency.ValueBtnColor = System.Drawing.Color.Red;
            this.pro_transparency.ValueBtnImage = null;
            this.pro_transparency.ValueBtnRectangle = new System.Drawing.Rectangle(-1, 0, 20, 20);
            this.pro_transparency.ValueImageBtnDefault = null;
            this.pro_transparency.ValueImageBtnDisabled = null;
            this.pro_transparency.ValueImageBtnDown = null;
            this.pro_transparency.ValueImageBtnOn = null;
            this.pro_transparency.ValueChanged += new System.EventHandler(this.pro_transparency_ValueChanged);
            // 
            // pan_crop
            // 
            this.pan_crop.BackColor = System.Drawing.Color.Transparent;
            this.pan_crop.Controls.Add(this.txtAreaY);
            this.pan_crop.Controls.Add(this.CroppedArea_Label);
            this.pan_crop.Controls.Add(this.SuoDing_Btn);
            this.pan_crop.Controls.Add(this.FullArea_Btn);
            this.pan_crop.Controls.Add(this.txtAreaHeight);
            this.pan_crop.Controls.Add(this.AreaX_Label);
            this.pan_crop.Controls.Add(this.txtAreaWidth);
            this.pan_crop.Controls.Add(this.AreaY_Label);
            this.pan_crop.Controls.Add(this.CropHUp_Btn);
            this.pan_crop.Controls.Add(this.AreaWidth_Label);
            this.pan_crop.Controls.Add(this.CropHDown_Btn);
            this.pan_crop.Controls.Add(this.txtAreaX);
            this.pan_crop.Controls.Add(this.CropWUp_Btn);
            this.pan_crop.Controls.Add(this.AreaHeight_Label);
            this.pan_crop.Controls.Add(this.CropWDown_Btn);
            this.pan_crop.Controls.Add(this.CropYDown_Btn);
            this.pan_crop.Controls.Add(this.CropYUp_Btn);
            this.pan_crop.Controls.Add(this.CropXDown_Btn);
            this.pan_crop.Location = new System.Drawing.Point(12, 216);
            this.pan_crop.Name = "pan_crop";
            this.pan_crop.Size = new System.Drawing.Size(682, 189);
            this.pan_crop.TabIndex = 120;
            // 
            // btn_crop
            // 
            this.btn_crop.ButtonIcon = null;
            this.btn_crop.ButtonState = null;
            this.btn_crop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_crop.DisabledImage = null;
            this.btn_crop.DownImage = null;
            this.btn_crop.Enabled = false;
            this.btn_crop.HoverImage = null;
            this.btn_crop.Location = new System.Drawing.Point(283, 190);
            this.btn_crop.Name = "btn_crop";
            this.btn_crop.NormalImage = null;
            this.btn_crop.ShowIcon = false;
            this.btn_crop.Size = new System.Drawing.Size(73, 20);
            this.btn_crop.TabIndex = 119;
            this.btn_crop.TabStop = false;
            this.btn_crop.Text = "btn_crop";
            this.btn_crop.UpImage = null;
            this.btn_crop.Click += new System.EventHandler(this.btn_crop_Click);
            // 
            // btn_watermark
            // 
            this.btn_watermark.ButtonIcon = null;
            this.btn_watermark.ButtonState = null;
            this.btn_watermark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_watermark.DisabledImage = null;
            this.btn_watermark.DownImage = null;
            this.btn_watermark.HoverImage = null;
            this.btn_watermark.Location = new System.Drawing.Point(368, 190);
            this.btn_watermark.Name = "btn_watermark";
            this.btn_watermark.NormalImage = null;
            this.btn_watermark.ShowIcon = false;
            this.btn_watermark.Size = new System.Drawing.Size(96, 20);
            this.btn_watermark.TabIndex = 120;
            this.btn_watermark.TabStop = false;
            this.btn_watermark.Text = "btn_watermark";
            this.btn_watermark.UpImage = null;
            this.btn_watermark.Click += new System.EventHandler(this.btn_watermark_Click);
            // 
            // PicShow
            // 
            this.PicShow.BackColor = System.Drawing.Color.Black;
            this.PicShow.Location = new System.Drawing.Point(14, 16);
            this.PicShow.Name = "PicShow";
            this.PicShow.Size = new System.Drawing.Size(218, 193);
            this.PicShow.TabIndex = 44;
            this.PicShow.TabStop = false;
            this.PicShow.Paint += new System.Windows.Forms.PaintEventHandler(this.PicShow_Paint);
            this.PicShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicShow_MouseDown);
            this.PicShow.MouseLeave += new System.EventHandler(this.PicShow_MouseLeave);
            this.PicShow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicShow_MouseMove);
            this.PicShow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicShow_MouseUp);
            // 
            // Crop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(714, 584);
            this.Controls.Add(this.btn_crop);
            this.Controls.Add(this.btn_watermark);
            this.Controls.Add(this.pan_crop);
            this.Controls.Add(this.pan_watermark);
            this.Controls.Add(this.Exit_Btn);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.Cancel_Btn);
            this.Controls.Add(this.OK_Btn);
            this.Controls.Add(this.CropXUp_Btn);
            this.Controls.Add(this.picWater);
            this.Controls.Add(this.PicShow);
            this.Controls.Add(this.lab_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Crop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Crop";
            this.Load += new System.EventHandler(this.Crop_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaterMarkWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaterMarkY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaterMarkHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaterMarkX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullArea_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Improt_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuoDingWater_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SuoDing_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cancel_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OK_Btn)).EndInit();
            this.pan_watermark.ResumeLayout(false);
            this.pan_watermark.PerformLayout();
            this.pan_crop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_crop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_watermark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicShow)).EndInit();
            this.ResumeLayout(false);
        }

        private daltavik.Controls.LORMETOLabel AreaHeight_Label;
        private daltavik.Controls.LORMETOLabel AreaWidth_Label;
        private daltavik.Controls.LORMETOLabel AreaY_Label;
        private daltavik.Controls.LORMETOLabel AreaX_Label;
        private daltavik.Controls.LORMETOLabel CroppedArea_Label;
        private daltavik.Controls.LORMETOLabel WaterMarkHeight_Label;
        private daltavik.Controls.LORMETOLabel WaterMarkWidth_Label;
        private daltavik.Controls.LORMETOLabel WaterMarkY_Label;
        private daltavik.Controls.LORMETOLabel WaterMarkX_Label;
        private daltavik.Controls.LORMETOLabel lab_title;
        private System.Windows.Forms.PictureBox picWater;
        private daltavik.Controls.LORMETOLabel Destination_Lable;
        private daltavik.Controls.ButtonControl CropXDown_Btn;
        private daltavik.Controls.ButtonControl CropXUp_Btn;
        private daltavik.Controls.ButtonControl CropYUp_Btn;
        private daltavik.Controls.ButtonControl CropYDown_Btn;
        private daltavik.Controls.ButtonControl CropWDown_Btn;
        private daltavik.Controls.ButtonControl CropWUp_Btn;
        private daltavik.Controls.ButtonControl CropHDown_Btn;
        private daltavik.Controls.ButtonControl CropHUp_Btn;
        private daltavik.Controls.ButtonControl WaterXDown_btn;
        private daltavik.Controls.ButtonControl WaterX_Btn;
        private daltavik.Controls.ButtonControl WaterYDown_Btn;
        private daltavik.Controls.ButtonControl WaterYUp_Btn;
        private daltavik.Controls.ButtonControl WaterHDown_Btn;
        private daltavik.Controls.ButtonControl WaterHUp_Btn;
        private daltavik.Controls.ButtonControl WaterWDown_Btn;
        private daltavik.Controls.ButtonControl WaterWUp_Btn;
        private daltavik.Controls.LORMETOLabel Transparency_Lable;
        public System.Windows.Forms.Timer timerOpacity;
        private daltavik.Controls.ImageButton OK_Btn;
        private daltavik.Controls.ImageButton Cancel_Btn;
        private daltavik.Controls.ImageButton Min_Btn;
        private daltavik.Controls.ImageButton Exit_Btn;
        private daltavik.Controls.ImageButton SuoDing_Btn;
        private daltavik.Controls.ImageButton FullArea_Btn;
        private daltavik.Controls.ImageButton SuoDingWater_Btn;
        private daltavik.Controls.ImageButton Improt_Btn;
        private System.Windows.Forms.NumericUpDown txtAreaX;
        private System.Windows.Forms.NumericUpDown txtAreaY;
        private System.Windows.Forms.NumericUpDown txtAreaWidth;
        private System.Windows.Forms.NumericUpDown txtAreaHeight;
        private System.Windows.Forms.NumericUpDown txtWaterMarkWidth;
        private System.Windows.Forms.NumericUpDown txtWaterMarkY;
        private System.Windows.Forms.NumericUpDown txtWaterMarkHeight;
        private System.Windows.Forms.NumericUpDown txtWaterMarkX;
        private System.Windows.Forms.Panel pan_watermark;
        private System.Windows.Forms.Panel pan_crop;
        private daltavik.Controls.ImageButton btn_crop;
        private daltavik.Controls.ImageButton btn_watermark;
        private System.Windows.Forms.PictureBox PicShow;
        private daltavik.Controls.PlayProgressBar pro_transparency;
        private daltavik.Controls.NewCheckButton cbAddWaterMark;
        private daltavik.Controls.newTextBox WaterMark_TextBox;
    }
}
