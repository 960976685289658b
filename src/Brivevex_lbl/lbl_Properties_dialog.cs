/*
 * Shows a file's name, folder, size, times and attributes as lines of one label in a fixed,
 * centered dialog. The static ShowFileProperties builds the dialog, fills the label from a
 * FileInfo and shows it without blocking.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Brivevex_lbl
{
	/// <summary>
	/// The properties dialog of a file: its name, folder, size, times and attributes.
	/// </summary>
	public class lbl_Properties_dialog : Form
	{
		private Label lbl_properties;

		public lbl_Properties_dialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the properties of the file; throws when the file is gone.
		/// </summary>
		public static void ShowFileProperties(string path)
		{
			FileInfo file = new FileInfo(path);
			lbl_Properties_dialog dialog = new lbl_Properties_dialog();
			dialog.Text = file.Name + " Properties";
			// FileInfo.Length throws when the file doesn't exist, so a missing file stops here and
			// the dialog is never shown.
			dialog.lbl_properties.Text = "Name: " + file.Name + Environment.NewLine
				+ "Folder: " + file.DirectoryName + Environment.NewLine
				+ "Size: " + file.Length + " bytes" + Environment.NewLine
				+ "Created: " + file.CreationTime + Environment.NewLine
				+ "Modified: " + file.LastWriteTime + Environment.NewLine
				+ "Attributes: " + file.Attributes;
			dialog.Show();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lbl_properties = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbl_properties
			// 
			this.lbl_properties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_properties.Name = "lbl_properties";
			this.lbl_properties.Padding = new System.Windows.Forms.Padding(10);
			// 
			// lbl_Properties_dialog
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 140);
			this.Controls.Add(this.lbl_properties);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "lbl_Properties_dialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
