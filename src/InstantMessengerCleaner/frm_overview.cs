/*
 * Serves as the overview window. The constructor sets images and captions and reads
 * Variables.default_file into versionstate, which the Update button adds to an update request
 * opened with Process.Start. Quick Scan raises any open scan or results form. Otherwise it reloads
 * the shared static _ignored list from ignore.xml, stores "Q_scan" in Settings and opens a
 * modeless scan form whose dlgevent leads to InfoEvent_Output. Closing this form kills the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.XPath;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using template;
using InstantMessengerCleaner.Properties;

namespace InstantMessengerCleaner
{
	public partial class frm_overview : Form
	{
		/// <summary>
		/// Whole text of Variables.default_file, read once during construction.
		/// </summary>
		private string versionstate;

		private scan scan_Modeless;

		public string[] Args = null;

		/// <summary>
		/// Static, and cleared and refilled on each quick scan start, so it holds only entries from
		/// the latest read of ignore.xml.
		/// </summary>
		public static List<string> _ignored = new List<string>();

		private ToolTip toolTip1 = new ToolTip();

		public delegate void ProcessParametersDelegate(object sender, string[] args);

		[DllImport("user32", EntryPoint = "SetParent")]
		public static extern int SetParent(int hWndChild, int hWndNewParent);

		public frm_overview()
		{
			InitializeComponent();
			language_conf();
		}

		// language settings
		private void language_conf()
		{
			bg_template.this_version = "ver. 2.5.14";
			Icon = System.Drawing.Icon.FromHandle(((Bitmap)(Variables.ImageFromManifest("this_active_icon.png"))).GetHicon());
			bg_template.titleImage = Variables.ImageFromManifest("this_overview.png");
			butquickscan.Image = new Bitmap(Variables.ImageFromManifest("this_scan_mini.png"));
			butupdate.Image = new Bitmap(Variables.ImageFromManifest("this_update_mini.png"));

			bg_template.this_Titletxta = "Overview";
			bg_template.this_Titletxtb = "Welcome to Instant Messenger Cleaner";

			items.Item_txt = "System Protection";
			butquickscan.HeaderText = "Quick Scan";
			butquickscan.DescriptionText = "Perform a quick scan";
			butupdate.HeaderText = "Update";
			butupdate.DescriptionText = "Check for newest version";

			// Any exception from opening or reading this file leaves the constructor.
			StreamReader oreader = new StreamReader(Variables.default_file);
			versionstate = oreader.ReadToEnd();
			oreader.Close();
			Console.WriteLine(versionstate);
		}

		// user interface
		private void Do_task(object sender, EventArgs e)
		{
			// Both buttons share this handler, and the sender picks the action. A failure to start
			// the update request is swallowed.
			if (sender == butquickscan) Do_Start("butquickscan");
			if (sender == butupdate) { try { Process.Start("http://updates.example/wb/update.html?app=imc_p&request=" + versionstate + "&versiontracker=null"); } catch { } }
		}

		// do main action
		private void Do_Start(string straction)
		{
			// If a scan or results form is already open, it is brought forward and no new scan
			// starts.
			foreach (Form frm in Application.OpenForms)
			{
				if (frm is results)
				{
					frm.BringToFront();
					return;
				}
				if (frm is scan)
				{
					frm.BringToFront();
					return;
				} 
			}
			// Offsets the new window from this form's centre. For example, Left 100 and Width 429
			// give x = 100 + 214 - 235 = 79.
			Point locate = new Point(this.Left + (this.Width / 2 - 235), this.Top + (this.Height / 2 - 140));
			switch (straction)
			{
				case "butquickscan":


					load_ignored();

					// wait before next scan, because of possible signature delays
					Thread.Sleep(500);

					// set button selection
					Settings.Default.str_application_SelectedButton = "Q_scan";

					// declare form
					scan_Modeless = new scan();

					// subscribe to the event
					scan_Modeless.dlgevent += new scan.infoevent(InfoEvent_Output);

					// show form
					scan_Modeless.Show();

					// move
					scan_Modeless.SetLocation(locate);
					break;
			}
		}

		// end the application on closing
		private void main_FormClosing(object sender, FormClosingEventArgs e)
		{
			foreach (Form frm in Application.OpenForms)
			{
				switch (frm.Name)
				{
					case "scan":
						scan scanner = (scan)frm;
						bool scanVis = scanner.Visible;
						break;
					case "results":
						results result = (results)frm;
						bool resultsVis = result.Visible;
						break;
				}
			}
			// Killing the process also ends any open scan or results form.
			Process.GetCurrentProcess().Kill();
		}

		private void load_ignored()
		{
			// Cleared first, so a missing or unreadable file leaves the list empty after the error
			// message.
			_ignored.Clear();

			try
			{
				XPathDocument Idoc;
				Idoc = new XPathDocument(Variables.Quarantine_filestorer + "ignore.xml");
				XPathNavigator Inav = Idoc.CreateNavigator();

				XPathExpression Iexpr;
				Iexpr = Inav.Compile("/ignore/items");

				XPathNodeIterator Iterator;

				Iterator = Inav.Select(Iexpr);
				while (Iterator.MoveNext())
				{
					// Each /ignore/items node adds the value of its first child, read through a
					// clone.
					XPathNavigator nav2 = Iterator.Current.Clone();
					nav2.MoveToFirstChild();
					_ignored.Add(nav2.Value);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		// scan eventhandler
		private void InfoEvent_Output(object sender, EventArgs e)
		{
			// set scan button
			switch (Settings.Default.str_application_SelectedButton)
			{
				case "Q_scan":
					Brivevex_lbl.CRC32.start_engine(false);
					break;
			}
		}

		// on form load
		private void frm_overview_Load(object sender, EventArgs e)
		{
			ProcessParameters(null, Args);
			// Cleared so the arguments are handled only on the first load.
			Args = null;
		}

		// parameter handling
		public void ProcessParameters(object sender, string[] args)
		{
			
		}
	}
}
