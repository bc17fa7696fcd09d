/*
 * Paints a radio button entirely from bitmaps, with one set of four images for the checked state
 * and another for the unchecked state. OnPaint picks the image from Checked, Enabled and two flags
 * that the mouse overrides keep. It lets the base class draw first, then covers the clipped area
 * with the back colour and draws the chosen image at the left edge. Last it draws the text from x
 * = 21, shortened with "..." when it is wider than the space left. An image left null is not
 * drawn.
 */
using System.Drawing;

namespace daltavik.Controls
{

/// <summary>
/// Summary description for NewRadioButton.
/// </summary>
public   class NewRadioButton : System.Windows.Forms.RadioButton
{
                  
		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public NewRadioButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
				System.Windows.Forms.ControlStyles.DoubleBuffer | 
                System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

     #endregion	



   /// <summary>
   /// Holds the four state images of one check state; YesBtn is used when Checked is true, NoBtn
   /// when it is false.
   /// </summary>
   public struct BtnBmp
  {
		public Bitmap Normal;
		public Bitmap MouseDown;
		public Bitmap MouseOn;
		public Bitmap Disabled;
  }

  /// <summary>
  /// These eight properties write straight into the YesBtn and NoBtn fields. Because those are
  /// fields of struct type, the member is changed in place rather than on a copy.
  /// </summary>
  public Bitmap YesBtnNormal
  {
		get{ return YesBtn.Normal;}
		set{ YesBtn.Normal=value;}
  }

  public Bitmap YesBtnMouseOn
  {
		get{ return YesBtn.MouseOn;}
		set{ YesBtn.MouseOn=value;}
  }

  public Bitmap YesBtnMouseDown
  {
		get{ return YesBtn.MouseDown;}
		set{ YesBtn.MouseDown=value;}
  }

  public Bitmap YesBtnDisabled
  {
		get{ return YesBtn.Disabled;}
		set{ YesBtn.Disabled=value;}
  }

  public Bitmap NoBtnNormal
 {
		get{ return NoBtn.Normal;}
		set{ NoBtn.Normal=value;}
 }

  public Bitmap NoBtnMouseOn
 {
		get{ return NoBtn.MouseOn;}
		set{ NoBtn.MouseOn=value;}
 }

 public Bitmap NoBtnMouseDown
 {
		get{ return NoBtn.MouseDown;}
		set{ NoBtn.MouseDown=value;}
 }

  public Bitmap NoBtnDisabled
 {
		get{ return NoBtn.Disabled;}
		set{ NoBtn.Disabled=value;}
 }
 private BtnBmp YesBtn = new BtnBmp();
 private BtnBmp NoBtn = new BtnBmp();
 /// <summary>
 /// Only the mouse overrides below set and clear these flags, and only OnPaint reads them.
 /// </summary>
 private bool IsDown = false;
 private bool IsEnter = false;



 protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)

{
 base.OnPaint (pevent);
 Graphics pe = pevent.Graphics;
 System.Drawing.SolidBrush BgBrush = new
SolidBrush(this.BackColor);
 pe.FillRectangle(BgBrush, 
    pevent.ClipRectangle);
 BgBrush.Dispose();
 
 Point dp;
 // The image is centred vertically on the unchecked normal image's height, plus one pixel: Height
 // 20 with a 13-pixel image gives y = 7 / 2 + 1 = 4. Without that image it goes at y = 5. Both
 // check states use this point.
 if(NoBtn.Normal!=null)
 dp=new
Point(0,(this.Height-NoBtn.Normal.Height)/2+1);
 else
 dp=new Point(0,5);

  if(!this.Checked)
  {
	 if(this.Enabled)
	 {
		if(IsEnter)
		{
			// While hovered and pressed, only the pressed image is tried, and if it is null
			// nothing is drawn, with no fallback. A press without hover draws the normal image.
			if(IsDown)
			{
				if(NoBtn.MouseDown!=null)
					pe.DrawImage(NoBtn.MouseDown,dp);
			}
			else if(NoBtn.MouseOn!=null)
				pe.DrawImage(NoBtn.MouseOn,dp);
		}
		else
		{
			 if(NoBtn.Normal!=null)
				pe.DrawImage(NoBtn.Normal,dp);
		}
	 }
	 else
	 {
		  if(NoBtn.Disabled!=null)
			pe.DrawImage(NoBtn.Disabled,dp);
	 }
  }
 else
 {
	 
	 if(this.Enabled)
	  {
		if(IsEnter)
		{
			if(IsDown)
			{
				if(YesBtn.MouseDown!=null)
					pe.DrawImage(YesBtn.MouseDown,dp);
			}

			else if(YesBtn.MouseOn!=null)
				pe.DrawImage(YesBtn.MouseOn,dp);
		}
		else
		{
			 if(YesBtn.Normal!=null)
					pe.DrawImage(YesBtn.Normal,dp);
		}
	  }
	 else
	 {
		  if(YesBtn.Disabled!=null)
					pe.DrawImage(YesBtn.Disabled,dp);
	 }
 }
 if(!string.IsNullOrEmpty(this.Text))
 {
    Graphics g = this.CreateGraphics();
    string curString = this.Text;
    SizeF fullSize = pe.MeasureString(curString, this.Font);
    SolidBrush brush = new SolidBrush(this.ForeColor);
    Rectangle alphaRect = new Rectangle(21, (int)((this.Height - fullSize.Height) / 2),
          this.Width - 21, (int)fullSize.Height);
    string shownText = curString;
   if (fullSize.Width > alphaRect.Width)
   {
     // Drops one trailing character at a time until the text plus "..." fits or the text is empty.
     // In the empty case only "..." is drawn.
     while ((g.MeasureString(shownText + "...", this.Font).Width > alphaRect.Width)
        && (shownText != ""))
      shownText = shownText.Remove(shownText.Length - 1);
    
    shownText += "...";

 }
 g.Dispose();
 // The fill above erased the base text, so the (shortened) text is drawn here.
 pe.DrawString(shownText, this.Font, brush, alphaRect.Location);
 brush.Dispose();
 }

}
 
 
 protected override void OnMouseDown( System.Windows.Forms.MouseEventArgs mevent)
{
base.OnMouseDown (mevent);
IsDown = true;
}
 
 
 protected override void OnMouseEnter(System.EventArgs eventargs)
{
base.OnMouseEnter (eventargs);
 IsEnter = true;
}
 
 
 protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
{
base.OnMouseUp (mevent);
 IsDown = false;
}
 
 
 protected override void OnMouseLeave(System.EventArgs eventargs)
{
base.OnMouseLeave (eventargs);
 IsEnter = false;
 
 
}
}
 
 
 
} 
