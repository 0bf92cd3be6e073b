/*
 * Shows a borderless, always-on-top popup that draws a title and lines of text inside a rounded,
 * outlined box hanging below an Arrow control. Callers queue text with SetTitle and AddString,
 * then place the form with SetPosition and paint it with UpdateBubbleBitmap. Both measure through
 * CalcDimensions, which caches the box size in mWidth and mHeight until ClearText resets them to
 * -1. Render draws onto an off-screen bitmap that becomes the background image of a docked panel.
 * Fuchsia is used both as the form's TransparencyKey and as the bitmap's fill, so only the rounded
 * box stays visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Scheduler
{
    public class Bubble : Form
    {
        private const int PADDING = 10; // distance from edge of rectangle to text inside
        private const int SPACING = 5; // vertical space between lines of text
        private const int ARROW_OFFSET = 15; // distance from the cell clicked at to the start of the rectangle		
        private const int DEFAULT_LINE_WIDTH = 3; // width of the outline
        
        /// <summary>
        /// Together with mTopLine2X, holds x positions relative to the form's left edge; Render
        /// draws the top border between them in the background color, leaving a gap where the arrow
        /// joins.
        /// </summary>
        private int mTopLine1X; // position in the x direction of the left part of the rect's top
        private int mTopLine2X;	// position in the x direction of the right part of the rect's top

        private SolidBrush mBackgroundBrush = new SolidBrush(Color.White);
        private SolidBrush mTextBrush = new SolidBrush(Color.Black);
        private Pen mOutlinePen = new Pen(Color.Black, DEFAULT_LINE_WIDTH);
        private Font mTitleFont = new Font(new FontFamily("Arial"), 10, (FontStyle.Bold|FontStyle.Underline));
        private Font mTextFont = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
        private List<string> mText = new List<string>(); 

        private int mArrowCurrentWidth; // used to determine where the top of the rect should start		
        private int mWidth; // width of the rect
        private int mHeight; // height of the rect
        private Point mPosition = new Point(); // where to start rendering the top left corner of the rectangle

        private String mTitle;

        private System.Windows.Forms.Panel mImagePanel;

        /// <summary>
        /// The color setters below are write-only and change the shared brush and pen, so the
        /// change appears on the next Render.
        /// </summary>
        public Color backgroundColor
        {
            set { mBackgroundBrush.Color = value; }
        }
        public Color textColor
        {
            set { mTextBrush.Color = value; }
        }
        public Color outlineColor
        {
            set { mOutlinePen.Color = value; }
        }

        /// <summary>
        /// The panel must exist before InitImagePanel runs. The fuchsia BackColor matches
        /// TransparencyKey, so the form's own background is never seen.
        /// </summary>
        public Bubble()
        {
            InitializeComponent();
            Paint += new PaintEventHandler(RectDialog_Paint);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            mImagePanel = new Panel();
            InitImagePanel();
            Controls.AddRange( new Control[]{
                              mImagePanel
                              } );
            BackColor = Color.Fuchsia;
            TransparencyKey = Color.Fuchsia;
        }
        
        void InitImagePanel()
        {
            this.mImagePanel.BackColor = System.Drawing.Color.Transparent;
            // This placeholder bitmap is sized from the form's current size; UpdateBubbleBitmap
            // later disposes it, so BackgroundImage must not be null.
            this.mImagePanel.BackgroundImage = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            this.mImagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mImagePanel.Name = "panel1";
            this.mImagePanel.Size = new System.Drawing.Size(this.Width, this.Height);
            this.mImagePanel.TabIndex = 0;
        }
        
        /// <summary>
        /// Sizes the form to the measured text plus 20 pixels. It then puts the form's left edge
        /// ARROW_OFFSET pixels left of the arrow and its top at the arrow's bottom. If the form
        /// passes the primary screen's right edge, it shifts left by the overflow, for example
        /// Right 2000 on a 1920-wide screen moves it 80 pixels.
        /// </summary>
        public void SetPosition(Arrow arrow)
        {
            mPosition.X = 0;
            mPosition.Y = 0;
            using (Graphics g = this.CreateGraphics())
                CalcDimensions(g);

            FormBorderStyle = FormBorderStyle.None;
            Width = mWidth + 20;
            Height = mHeight + 20;
            TopMost = true;

            Location = new Point(arrow.Location.X - ARROW_OFFSET, arrow.Location.Y + arrow.Height);

            int screenWidth = Screen.PrimaryScreen.Bounds.Width;

            if (Right >= screenWidth)
            {
                Location = new Point(Location.X - (Right - screenWidth), Location.Y);
            }

            // Example: arrow at X 100 with the form at X 85, outlineSize 2 and Width 30 gives 17
            // and 17 + 30 - 4 + 1 = 44, so the outline strokes at both sides of the arrow are
            // kept.
            mTopLine1X = arrow.Location.X - Location.X + arrow.outlineSize;
            mTopLine2X = mTopLine1X + arrow.Width - arrow.outlineSize * 2 + 1;
            mArrowCurrentWidth = arrow.Width;
        }
        
        public void SetTitle(string stringToSet)
        {
            // A null argument throws a NullReferenceException at ToCharArray.
            mTitle = new String (stringToSet.ToCharArray());
        }

        public void AddString(string stringToAdd)
        {
            mText.Add(stringToAdd);
        }

        /// <summary>
        /// Only body lines count; a title alone reports false.
        /// </summary>
        public bool HasText()
        {
            return (mText.Count != 0);
        }
        
        /// <summary>
        /// The -1 values force the next CalcDimensions to measure again. The fields start at 0, so
        /// measuring happens only after ClearText has run at least once.
        /// </summary>
        public void ClearText()
        {
            mText.Clear();
            mWidth = -1;
            mHeight = -1;
            mTitle = null;
        }
        
        public void UpdateBubbleBitmap()
        {
            using (Graphics g = CreateGraphics())
                CalcDimensions(g);
            Bitmap bmp = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
                Render(g);
            // The top-left pixel is the fuchsia key fill from Render, so this clears everything
            // outside the rounded path.
            bmp.MakeTransparent(bmp.GetPixel(0, 0));
            mImagePanel.BackgroundImage.Dispose();
            mImagePanel.BackgroundImage = bmp;
            mImagePanel.Width = mWidth;
            mImagePanel.Height = mHeight;
        }
        
        public void Render(Graphics g)
        {
            // The path starts at 1,1 and is narrowed by the pen width so the thick outline fits
            // inside the bitmap.
            GraphicsPath temp = CreateRoundRectPath(1, 1, mWidth + 20 - DEFAULT_LINE_WIDTH , mHeight + 20 - DEFAULT_LINE_WIDTH, PADDING);
            using (SolidBrush keyBrush = new SolidBrush(Color.Fuchsia))
                g.FillRectangle(keyBrush,mPosition.X, mPosition.Y, mWidth + 20, mHeight + 20);
            g.FillPath(mBackgroundBrush, temp);
            int currentX = mPosition.X + PADDING;
            int currentY = mPosition.Y + PADDING;

            if (mTitle != null)
            {
                g.DrawString (mTitle, mTitleFont, mTextBrush, currentX, currentY);
                // The title advances by its measured height, while body lines advance by the
                // font's line height.
                currentY += (int) StringHelper.GetStringDimensions (mTitle, mTitleFont, g).Height + SPACING;
            }

            foreach (string str in mText)
            {
                g.DrawString (str, mTextFont, mTextBrush, currentX, currentY);
                currentY += mTextFont.Height + SPACING;
            }
            g.DrawPath(mOutlinePen, temp);
            
            // The pen is shared with the outlineColor setter, so its color is swapped only for
            // this line and then restored.
            Color prevColor = mOutlinePen.Color;
            mOutlinePen.Color = mBackgroundBrush.Color;
            g.DrawLine (mOutlinePen, mTopLine1X, 1, mTopLine2X, 1);
            mOutlinePen.Color = prevColor;
            temp.Dispose();
        }

        /// <summary>
        /// Traces the outline clockwise from the top edge, with a quarter arc at each corner inside
        /// a box of twice the radius: 270 degrees top-right, 0 bottom-right, 90 bottom-left, 180
        /// top-left.
        /// </summary>
        GraphicsPath CreateRoundRectPath(float x, float y, float width, float height,
                                         float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2),
                      radius * 2, radius * 2, 0, 90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            return gp;
        }

        void RectDialog_Paint(object sender, PaintEventArgs e)
        {
        }
        
        /// <summary>
        /// Returns at once while a cached size exists. Otherwise the width grows to the widest
        /// measured line or title, and the height sums each line's font height plus SPACING.
        /// </summary>
        private void CalcDimensions(Graphics g)
        {
            if (mWidth != -1 && mHeight != -1)
                return;
            
            mHeight = 0;

            foreach (string line in mText)
            {
                RectangleF temp = StringHelper.GetStringDimensions(line, mTextFont, g);

                if (mWidth < temp.Width)
                {
                    mWidth = (int)temp.Width;
                }

                mHeight += mTextFont.Height + SPACING;
            }

            if (mTitle != null)
            {
                RectangleF temp = StringHelper.GetStringDimensions(mTitle, mTitleFont, g);

                if (mWidth < temp.Width)
                {
                    mWidth = (int)temp.Width;
                }

                mHeight += mTitleFont.Height + SPACING;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RectDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.RectDialog_Load);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Applies the cached size again on load, with the same 20 pixel margin that SetPosition
        /// uses.
        /// </summary>
        void RectDialog_Load(object sender, EventArgs e)
        {
            Width = mWidth + 20;
            Height = mHeight + 20;
            TopMost = true;
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
