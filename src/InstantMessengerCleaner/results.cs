/*
 * Lists the scan's detections: one QuarantineItemControl per ScanState.Detections entry, given its
 * path and signature id, stacked top-down in a scrolling panel.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace InstantMessengerCleaner
{
	public partial class results : Form
	{
		public results()
		{
			InitializeComponent();

			// one item for each detection of the scan
			Text = ScanState.Detections.Count + " threat(s) found - Instant Messenger Cleaner";
			foreach (KeyValuePair<string, string> detection in ScanState.Detections)
			{
				QuarantineItemControl item = new QuarantineItemControl();
				item.SetFile(detection.Key, detection.Value);
				Panel_results.Controls.Add(item);
			}
		}
	}
}
