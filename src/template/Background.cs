/*
 * A reusable header for windows: a zoomed 64-pixel title picture beside two title labels near the
 * top, and a right-aligned version label docked at the bottom. Its properties read and write those
 * controls directly, so setting them changes the display at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace template
{
	/// <summary>
	/// The background of a window: the title picture and the two title lines in the band at its top,
	/// and the version text at its bottom.
	/// </summary>
	public class Background : UserControl
	{
		private PictureBox pic_title;
		private Label lbl_titlea;
		private Label lbl_titleb;
		private Label lbl_version;

		public Background()
		{
			InitializeComponent();
		}

		public string this_Titletxta
		{
			get { return lbl_titlea.Text; }
			set { lbl_titlea.Text = value; }
		}

		public string this_Titletxtb
		{
			get { return lbl_titleb.Text; }
			set { lbl_titleb.Text = value; }
		}

		public string this_version
		{
			get { return lbl_version.Text; }
			set { lbl_version.Text = value; }
		}

		public bool this_version_vis
		{
			get { return lbl_version.Visible; }
			set { lbl_version.Visible = value; }
		}

		/// <summary>
		/// This value is only stored; nothing in this control reads it.
		/// </summary>
		public bool this_Siteurl { get; set; }

		public Image titleImage
		{
			get { return pic_title.Image; }
			set { pic_title.Image = value; }
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.pic_title = new System.Windows.Forms.PictureBox();
			this.lbl_titlea = new System.Windows.Forms.Label();
			this.lbl_titleb = new System.Windows.Forms.Label();
			this.lbl_version = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pic_title)).BeginInit();
			this.SuspendLayout();
			// 
			// pic_title
			// 
			this.pic_title.Location = new System.Drawing.Point(12, 12);
			this.pic_title.Name = "pic_title";
			this.pic_title.Size = new System.Drawing.Size(64, 64);
			this.pic_title.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// lbl_titlea
			// 
			this.lbl_titlea.AutoSize = true;
			this.lbl_titlea.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.lbl_titlea.Location = new System.Drawing.Point(86, 20);
			this.lbl_titlea.Name = "lbl_titlea";
			// 
			// lbl_titleb
			// 
			this.lbl_titleb.AutoSize = true;
			this.lbl_titleb.Location = new System.Drawing.Point(88, 50);
			this.lbl_titleb.Name = "lbl_titleb";
			// 
			// lbl_version
			// 
			this.lbl_version.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lbl_version.Name = "lbl_version";
			this.lbl_version.Size = new System.Drawing.Size(419, 24);
			this.lbl_version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Background
			// 
			this.Controls.Add(this.pic_title);
			this.Controls.Add(this.lbl_titlea);
			this.Controls.Add(this.lbl_titleb);
			this.Controls.Add(this.lbl_version);
			this.Name = "Background";
			this.Size = new System.Drawing.Size(419, 273);
			((System.ComponentModel.ISupportInitialize)(this.pic_title)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
