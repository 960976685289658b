/*
 * Paints a header and a description over the normal button drawing, to the right of its image.
 * Setting either text invalidates the control, so the next paint shows it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace template
{
	/// <summary>
	/// A button that shows its header in bold over its description, beside its image.
	/// </summary>
	public class CommandLink : Button
	{
		private string headerText = "";

		private string descriptionText = "";

		public CommandLink()
		{
			ImageAlign = ContentAlignment.MiddleLeft;
		}

		public string HeaderText
		{
			get { return headerText; }
			set { headerText = value; Invalidate(); }
		}

		public string DescriptionText
		{
			get { return descriptionText; }
			set { descriptionText = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			// The text starts 12 pixels past the image. A 32-pixel-wide image puts both lines at x
			// = 44, and with no image they start at x = 12.
			int left = (Image == null ? 0 : Image.Width) + 12;
			using (Font headerFont = new Font(Font, FontStyle.Bold))
			{
				TextRenderer.DrawText(pevent.Graphics, headerText, headerFont, new Point(left, 2), ForeColor);
			}
			TextRenderer.DrawText(pevent.Graphics, descriptionText, Font, new Point(left, 22), ForeColor);
		}
	}
}
