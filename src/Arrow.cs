using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Scheduler
{
	/// <summary>
	/// Borderless arrow window that notification balloons originate from.
	/// </summary>
    public class Arrow : System.Windows.Forms.Form
	{
		/// <summary>
		/// The window, the drawn bitmap and the arrow triangle all use this 25x31 size. The
		/// designer's 32x41 client size is replaced in the constructor and again on Load.
		/// </summary>
		private const int APP_HEIGHT = 31;
		private const int APP_WIDTH  = 25;
		private const int DEFAULT_OUTLINE_SIZE  = 3;

	private System.ComponentModel.IContainer components;

		private int mOutlineSize = 4;
		private SolidBrush mKeyColorBrush;
		private SolidBrush mShapeBrush;
		private Pen mOutlinePen;
		private System.Windows.Forms.Panel mImagePanel;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Arrow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(32, 41);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Arrow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            
            
            this.Load += new System.EventHandler(this.Arrow_Load);
            this.ResumeLayout(false);

        }

		public Color shapeColor
		{
			set
			{
				mShapeBrush.Color = value;
			}
		}

		public Color outlineColor
		{
			set
			{
				mOutlinePen.Color = value;
			}
		}

		public int outlineSize
		{
			get
			{
				return mOutlineSize;
			}

			set
			{
				mOutlineSize = value;
				mOutlinePen.Width = value;
			}
		}

		public Arrow()
		{
			InitializeComponent();

			Width = APP_WIDTH;
			Height = APP_HEIGHT;

			mOutlineSize  = DEFAULT_OUTLINE_SIZE;

			mKeyColorBrush = new SolidBrush(Color.Fuchsia);
			mShapeBrush = new SolidBrush(Color.White);
			// Colors and width set through the properties only reach the screen after
			// UpdateArrowImage redraws the bitmap.
			mOutlinePen = new Pen(Color.Black, mOutlineSize);

			// The designer sets White as the transparency key, but the default shape fill is also
			// White. Switching the key to Fuchsia keeps the arrow body opaque while the Fuchsia
			// background drops out.
			BackColor = Color.Fuchsia;
			TransparencyKey = Color.Fuchsia;


			//
			// creating mImagePanel dynamically because I don't want this panel
			// getting added via designer (a panel was added for background image)
			// if another image is added to the application
			// the mImagePanel will get deleted by designer so having it created
			// in code allows it to easily persist
			//
			mImagePanel = new System.Windows.Forms.Panel();
			mImagePanel.SuspendLayout();
			SuspendLayout();

			InitImagePanel();
			Controls.AddRange(new Control[] { mImagePanel });


			mImagePanel.ResumeLayout(false);
			this.ResumeLayout(false);

			// prevent Flicker
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
		}

		private void InitImagePanel()
		{
			mImagePanel.BackColor = Color.Transparent;

			Bitmap backgroundBmp = CreateArrowBitmap();

			mImagePanel.BackgroundImage = backgroundBmp;
			mImagePanel.Dock = DockStyle.Fill;
			mImagePanel.Name = "panel1";
			mImagePanel.Size = new Size(backgroundBmp.Width, backgroundBmp.Height);
			mImagePanel.TabIndex = 0;
		}

		private Bitmap CreateArrowBitmap()
		{
			//
			// We'll do all our drawing into this bitmap
			//
			Bitmap backgroundBmp = new Bitmap(APP_WIDTH, APP_HEIGHT, 
				System.Drawing.Imaging.PixelFormat.Format32bppRgb );
			Graphics g = Graphics.FromImage(backgroundBmp);

			Point[] arrowPointArray  = { new Point(0, APP_HEIGHT), new Point(0, 0), new Point(APP_WIDTH, APP_HEIGHT) };
			// The outline is inset by half the pen width so the stroke stays inside the bitmap.
			// With width 3 the left points sit at x = 1 and the bottom-right point at x = 24. Only
			// the left edge and the slanted edge are stroked; the bottom edge has no outline.
			Point[] borderPointArray = { new Point((mOutlineSize / 2), APP_HEIGHT), new Point((mOutlineSize / 2), 0), new Point(APP_WIDTH - (mOutlineSize / 2), APP_HEIGHT) };

			g.FillRectangle(mKeyColorBrush, 0, 0, APP_WIDTH, APP_HEIGHT);
			g.FillPolygon(mShapeBrush, arrowPointArray);
			g.DrawLines(mOutlinePen, borderPointArray);
			g.Dispose();

			//transparency
			//constant for now, if I ever make other arrow styles this will need to change
			backgroundBmp.MakeTransparent(backgroundBmp.GetPixel(12, 1));

			return backgroundBmp;
		}

		/// <summary>
		/// Allows the arrow to get updated so it will appear the color 
		/// changes immediately in vs.net designer 
		/// </summary>
		public void UpdateArrowImage()
		{
			// A new bitmap is built on every call, so the old one is disposed to release its
			// memory.
			mImagePanel.BackgroundImage.Dispose();
			mImagePanel.BackgroundImage = CreateArrowBitmap();
		}

        private void Arrow_Load(object sender, EventArgs e)
        {
            // The size is applied again here so the window matches the 25x31 bitmap once it is
            // shown.
            this.Width = APP_WIDTH;
            this.Height = APP_HEIGHT;
        }
	}
}
