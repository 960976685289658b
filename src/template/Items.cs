/*
 * A container whose only child is a bold header label, docked at its top and indented 36 pixels.
 * Two properties expose the header's text and its visibility.
 */
using System.Windows.Forms;

namespace template
{
	/// <summary>
	/// A group of items under a section header at its top.
	/// </summary>
	public class Items : UserControl
	{
		private Label lbl_item;

		public Items()
		{
			InitializeComponent();
		}

		public string Item_txt
		{
			get { return lbl_item.Text; }
			set { lbl_item.Text = value; }
		}

		public bool Item_vis
		{
			get { return lbl_item.Visible; }
			set { lbl_item.Visible = value; }
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lbl_item = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbl_item
			// 
			this.lbl_item.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbl_item.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lbl_item.Name = "lbl_item";
			this.lbl_item.Padding = new System.Windows.Forms.Padding(36, 0, 0, 0);
			this.lbl_item.Size = new System.Drawing.Size(409, 30);
			this.lbl_item.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Items
			// 
			this.Controls.Add(this.lbl_item);
			this.Name = "Items";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
