/*
 * Drives the quick scan end to end on the shared UI thread. Each UI test scans a fresh temporary
 * application-data folder, clicks Quick Scan and pumps messages until the results open, then
 * checks the listed paths and counters. The last test calls the engine directly.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InstantMessengerCleaner;
using template;
using Xunit;

public class QuickScanTests
{
    [Fact]
    public void Quick_scan_lists_the_matching_files_but_not_a_clean_or_an_ignored_one()
    {
        // NewAppData sets XDG_CONFIG_HOME, where ApplicationData resolves on Unix, so the engine
        // scans this folder and nothing else.
        string appdata = Ui.NewAppData();
        string first = Path.Combine(appdata, "first.com");
        string second = Path.Combine(appdata, "sub", "second.com");
        string ignored = Path.Combine(appdata, "ignored.com");
        Directory.CreateDirectory(Path.GetDirectoryName(second));
        // All three copies share one content and so one CRC-32, so only the ignore list tells the
        // third apart.
        foreach (string file in new[] { first, second, ignored }) File.WriteAllText(file, Ui.Eicar);
        File.WriteAllText(Path.Combine(appdata, "clean.txt"), "clean");
        string ignorefile = Variables.Quarantine_filestorer + "ignore.xml";
        File.WriteAllText(ignorefile, "<ignore><items><dr>" + ignored + "</dr></items></ignore>");
        // The counter lives in a shared INI file, so it is read first and the check expects
        // exactly two more.
        long detections = long.Parse(Variables.detectionhistory.IniReadValue("Detectionhistory", "Detections_klb_Count"));

        try
        {
            Ui.Run(() =>
            {
                frm_overview overview = new frm_overview();
                overview.Show();
                Button quickscan = (Button)overview.Controls.Find("butquickscan", true)[0];
                quickscan.PerformClick();
                // The scan window opens at once, but the engine runs on a BackgroundWorker, so the
                // results appear only after messages are pumped.
                Assert.Contains(Application.OpenForms.Cast<Form>(), frm => frm is scan);
                Ui.PumpUntil(() => Application.OpenForms["results"] != null);
                Form results = Application.OpenForms["results"];

                // a second Quick Scan raises the open results instead of scanning again
                quickscan.PerformClick();
                Assert.Null(Application.OpenForms["scan"]);

                Assert.Contains("2 threat", results.Text);
                string[] listed = results.Controls.Find("label_Filepath", true).Select(label => label.Text).ToArray();
                // Both sides are sorted, as the order of listing isn't part of the check.
                Assert.Equal(new[] { first, second }.OrderBy(path => path), listed.OrderBy(path => path));
                Assert.Equal(detections + 2, long.Parse(Variables.detectionhistory.IniReadValue("Detectionhistory", "Detections_klb_Count")));
                overview.Hide();
            });
        }
        finally
        {
            File.WriteAllText(ignorefile, "<ignore />");
        }
    }

    [Fact]
    public void Quick_scan_with_a_missing_ignore_file_shows_the_error_and_still_scans()
    {
        string found = Path.Combine(Ui.NewAppData(), "found.com");
        File.WriteAllText(found, Ui.Eicar);
        string ignorefile = Variables.Quarantine_filestorer + "ignore.xml";
        File.Delete(ignorefile);

        try
        {
            Ui.Run(() =>
            {
                frm_overview overview = new frm_overview();
                overview.Show();
                // closes the error message once it is shown
                int messages = 0;
                // The click blocks inside the modal message's own loop. This Windows Forms timer
                // still ticks there, closes the message and lets the click return.
                Timer close = new Timer { Interval = 100 };
                close.Tick += (sender, e) =>
                {
                    foreach (Form message in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList()) { messages++; message.Close(); }
                };
                close.Start();
                ((Button)overview.Controls.Find("butquickscan", true)[0]).PerformClick();
                close.Stop();
                Assert.Equal(1, messages);
                Ui.PumpUntil(() => Application.OpenForms["results"] != null);
                Assert.Equal(new[] { found }, Application.OpenForms["results"].Controls.Find("label_Filepath", true).Select(label => label.Text));
                overview.Hide();
            });
        }
        finally
        {
            File.WriteAllText(ignorefile, "<ignore />");
        }
    }

    [Fact]
    public void Engine_finds_nothing_in_a_missing_folder_and_skips_an_unreadable_file()
    {
        string appdata = Ui.NewAppData();
        // With the folder gone, listing it throws and scan_folder returns at once, leaving the
        // fresh, empty detections.
        Directory.Delete(appdata);
        Brivevex_lbl.CRC32.start_engine(false);
        Assert.Empty(ScanState.Detections);

        Directory.CreateDirectory(appdata);
        string readable = Path.Combine(appdata, "readable.com");
        string locked = Path.Combine(appdata, "locked.com");
        File.WriteAllText(readable, Ui.Eicar);
        File.WriteAllText(locked, Ui.Eicar);
        // FileShare.None holds the file exclusively, so the engine's OpenRead fails and the file
        // is skipped while the readable one is still found.
        using (new FileStream(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            Brivevex_lbl.CRC32.start_engine(false);
        }
        Assert.Equal(new[] { readable }, ScanState.Detections.Keys);
    }
}
