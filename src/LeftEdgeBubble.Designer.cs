namespace Scheduler
{
    public class LeftEdgeBubble : System.Windows.Forms.Form
    {
        private const float LINE_SIZE = 8;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.SuspendLayout();
            // 
            // LeftEdgeBubble
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LeftEdgeBubble";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "LeftEdgeBubble";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.LeftEdgeBubble_Load);
            this.ResumeLayout(false);
        }


        #endregion

        public LeftEdgeBubble()
        {
            InitializeComponent();
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LeftEdgeBubble_Paint);
        }

        private void LeftEdgeBubble_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White))
                g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, LINE_SIZE))
                g.DrawLine(pen, 0, 0, 0, this.Height);
        }


        private void LeftEdgeBubble_Load(object sender, System.EventArgs e)
		{
			
		}
    }
}
