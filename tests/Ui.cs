using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using InstantMessengerCleaner;
using Xunit;

// the tests share the program's static state (ScanState, the data files, the application-data folder)
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the tests' windows on one UI thread, as the program runs its windows: Mono's Windows Forms
/// posts the completion of a BackgroundWorker to the thread of the first window.
/// </summary>
static class Ui
{
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static Ui()
    {
        Thread thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (Action body in work.GetConsumingEnumerable()) body();
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action body)
    {
        ExceptionDispatchInfo error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        work.Add(() =>
        {
            try { body(); }
            catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            // closing the overview would end the process, so it is only hidden
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => !(form is frm_overview)).ToList()) form.Close();
            done.Set();
        });
        done.Wait();
        if (error != null) error.Throw();
    }

    // handles the window messages until done holds
    public static void PumpUntil(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.Elapsed < TimeSpan.FromSeconds(30))
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.True(done());
    }

    // a fresh application-data folder for the engine to scan
    public static string NewAppData()
    {
        string folder = Path.Combine(Path.GetTempPath(), "imc-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
        return folder;
    }

    public const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
}
