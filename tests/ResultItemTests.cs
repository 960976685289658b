/*
 * Checks the links of a result item. Each test shows results for one detected file and clicks a
 * link by its caption, then checks the ended process and removed file, the quarantine entry, or
 * the properties dialog's size line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using InstantMessengerCleaner;
using template;
using Xunit;

public class ResultItemTests
{
    // shows the results of a scan that detected the file and clicks the link of its item with that caption
    static Control ClickLink(string file, string caption)
    {
        // A single detection makes results build exactly one item, which Single then requires.
        ScanState.Detections = new Dictionary<string, string> { { file, "EICAR-Test-File" } };
        results window = new results();
        window.Show();
        Control item = window.Controls.Find("QuarantineItemControl", true).Single();
        LinkLabel link = item.Controls.Find("Pnl_Open_Delete_Quarantine_options", true)[0].Controls.OfType<LinkLabel>().Single(label => label.Text == caption);
        // OnClick is protected, so reflection calls it to raise the link's Click as a mouse click
        // would.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
        return item;
    }

    static long DeleteCount()
    {
        return long.Parse(Variables.detectionhistory.IniReadValue("Detectionhistory", "Scan_file_delete_count"));
    }

    [Fact]
    public void Delete_ends_the_process_running_from_the_file_and_removes_the_file()
    {
        string file = Path.Combine(Ui.NewAppData(), "sleeper");
        // The file is a running copy of /bin/sleep, so Delete must end a process whose main module
        // is that path before removing it.
        File.Copy("/bin/sleep", file);
        Process.Start("chmod", "+x " + file).WaitForExit();
        Process running = Process.Start(file, "60");
        long deletes = DeleteCount();

        Ui.Run(() =>
        {
            Control item = ClickLink(file, "Slet & Luk");
            Ui.PumpUntil(() => item.IsDisposed);
        });

        // Waits up to five seconds, well short of the 60-second sleep, so passing means the
        // process was ended.
        Assert.True(running.WaitForExit(5000));
        Assert.False(File.Exists(file));
        Assert.Empty(ScanState.Detections);
        Assert.Equal(deletes + 1, DeleteCount());
    }

    [Fact]
    public void Cure_records_the_file_in_the_quarantine_list()
    {
        string file = Path.Combine(Ui.NewAppData(), "cure.com");
        File.WriteAllText(file, Ui.Eicar);

        Ui.Run(() =>
        {
            Control item = ClickLink(file, "<Cure>");
            Ui.PumpUntil(() => item.IsDisposed);
        });

        XmlDocument quarantines = new XmlDocument();
        quarantines.Load(Variables.Quarantine_filestorer + "bl_quarantines.bli");
        // The newest entry is expected as the last child of the list's root element.
        XmlNode entry = quarantines.DocumentElement.LastChild;
        Assert.Equal("file", entry.Name);
        Assert.Equal("EICAR-Test-File", entry["id"].InnerText);
        Assert.Equal("cure.com", entry["fl"].InnerText);
        Assert.Equal(file, entry["dr"].InnerText);
        Assert.Contains("EICAR-Test-File", ScanState.Quarantined);
    }

    [Fact]
    public void Properties_show_the_size_of_the_file()
    {
        string file = Path.Combine(Ui.NewAppData(), "shown.com");
        File.WriteAllText(file, Ui.Eicar);

        Ui.Run(() =>
        {
            ClickLink(file, "Egenskaber");
            Form properties = Application.OpenForms["lbl_Properties_dialog"];
            // The EICAR string is 68 ASCII characters, and WriteAllText writes UTF-8 without a
            // byte-order mark, so the file is 68 bytes.
            Assert.Contains("Size: 68 bytes", properties.Controls[0].Text);
        });
    }
}
