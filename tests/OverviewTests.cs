/*
 * Checks the overview window and the cipher. The first test builds frm_overview on the shared UI
 * thread and asserts the version it prints while constructing and the texts of its header, section
 * and command links. The second compares a decryption with fixed expected bytes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using InstantMessengerCleaner;
using template;
using Xunit;

public class OverviewTests
{
    [Fact]
    public void Overview_window_shows_its_texts_and_reads_the_version_state()
    {
        Ui.Run(() =>
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Output is captured only around the constructor and restored in finally, so a
            // throwing constructor can't leave later tests writing into the buffer.
            Console.SetOut(output);
            frm_overview overview;
            try { overview = new frm_overview(); }
            finally { Console.SetOut(console); }

            Assert.Equal("2.5.14", output.ToString().Trim());
            Assert.Equal("Overview", overview.bg_template.this_Titletxta);
            Assert.Equal("Welcome to Instant Messenger Cleaner", overview.bg_template.this_Titletxtb);
            Assert.Equal("ver. 2.5.14", overview.bg_template.this_version);
            // Find searches nested controls too, so these lookups don't depend on the window's
            // layout.
            Assert.Equal("System Protection", ((Items)overview.Controls.Find("items", true)[0]).Item_txt);
            CommandLink quickscan = (CommandLink)overview.Controls.Find("butquickscan", true)[0];
            Assert.Equal("Quick Scan", quickscan.HeaderText);
            Assert.Equal("Perform a quick scan", quickscan.DescriptionText);
            CommandLink update = (CommandLink)overview.Controls.Find("butupdate", true)[0];
            Assert.Equal("Update", update.HeaderText);
            Assert.Equal("Check for newest version", update.DescriptionText);
        });
    }

    [Fact]
    public void Cipher_decrypts_with_its_keystream_chained_on_the_previous_encrypted_byte()
    {
        byte[] decrypted = LcgXorCipher.DecryptBuffer(new byte[] { 0x10, 0x20, 0x30 }, new byte[] { 1, 2, 3, 4, 5 });
        Assert.Equal(new byte[] { 0xAC, 0x84, 0x64, 0x19, 0x9D }, decrypted);
    }
}
