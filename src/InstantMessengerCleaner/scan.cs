using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InstantMessengerCleaner
{
	public partial class scan : Form
	{
		public delegate void infoevent(object sender, EventArgs e);

		// raised off the UI thread to run the scan
		public event infoevent dlgevent;

		private BackgroundWorker scan_Routine = new BackgroundWorker();

		public scan()
		{
			InitializeComponent();
			scan_Routine.DoWork += scan_DoWork;
			scan_Routine.RunWorkerCompleted += scan_RunWorkerCompleted;
		}

		public void SetLocation(Point locate)
		{
			Location = locate;
		}

		// start the scan once the window shows
		private void scan_Shown(object sender, EventArgs e)
		{
			scan_Routine.RunWorkerAsync();
		}

		private void scan_DoWork(object sender, DoWorkEventArgs e)
		{
			if (dlgevent != null) dlgevent(this, EventArgs.Empty);
		}

		// show the results and close
		private void scan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			new results().Show();
			Close();
		}
	}
}
