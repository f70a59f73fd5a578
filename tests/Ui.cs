using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using EVTADOR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the forms on one UI thread with a message loop, as the program does, and reaches their
/// private members by name.
/// </summary>
static class Ui
{
    static readonly Form host = Start();

    static Form Start()
    {
        Form f = null;
        var ready = new ManualResetEvent(false);
        // a window manager, so that forms are activated and maximized as on a desktop
        System.Diagnostics.Process.Start("evilwm");
        Thread.Sleep(500);
        var thread = new Thread(() => { f = new Form(); var h = f.Handle; ready.Set(); Application.Run(); });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        ready.WaitOne();
        return f;
    }

    public static T Run<T>(Func<T> f)
    {
        T r = default;
        Exception ex = null;
        host.Invoke(new Action(() => { try { r = f(); } catch (Exception e) { ex = e; } }));
        if (ex != null)
            ExceptionDispatchInfo.Capture(ex).Throw();
        return r;
    }

    public static void Run(Action a) => Run(() => { a(); return 0; });

    public static void Wait(Func<bool> done, int ms = 20000)
    {
        for (int t = 0; !done(); t += 20)
        {
            Assert.True(t < ms, "timed out");
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Starts open on the UI thread without waiting: open shows a modal dialog.
    /// </summary>
    public static IAsyncResult Open(Action open) => host.BeginInvoke(open);

    /// <summary>
    /// Waits for the newest modal form of type T other than not, once it is shown (a Close before
    /// that is lost).
    /// </summary>
    public static T Find<T>(Form not = null) where T : Form
    {
        T form = null;
        Wait(() => (form = Run(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible && f != not))) != null);
        return form;
    }

    /// <summary>
    /// Calls open, which shows the modal dialog T, then act on it on the UI thread; act closes it.
    /// </summary>
    public static void Dialog<T>(Action open, Action<T> act, Form not = null) where T : Form
    {
        IAsyncResult r = Open(open);
        T form = Find<T>(not);
        Run(() => act(form));
        // Mono can still lose a Close that comes while the dialog is being shown: close it again
        while (!r.AsyncWaitHandle.WaitOne(1000))
            Run(() => { if (form.Visible) form.Close(); });
        host.EndInvoke(r);
    }

    /// <summary>
    /// Fills Mono's file dialog: the file type, the file name, then Open or Save.
    /// </summary>
    public static void FileDialog(Form f, string path, int type = 0)
    {
        var boxes = f.Controls.OfType<ComboBox>().ToList();
        boxes[0].SelectedIndex = type;
        boxes[1].Text = path;
        f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
    }

    public static object Get(object o, string name) =>
        o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

    public static void Set(object o, string name, object v) =>
        o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, v);

    public static object Call(object o, string name, params object[] args) =>
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

    public static string Text(object o, string control) => ((Control)Get(o, control)).Text;

    /// <summary>
    /// Clicks a handler of main by name (a button, a menu item).
    /// </summary>
    public static void Click(main m, string handler) => Run(() => Call(m, handler, m, EventArgs.Empty));
}

/// <summary>
/// A started main window with a chip file in the socket; Dispose closes the window.
/// </summary>
class App : IDisposable
{
    public main m;
    public string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    public string chip;

    public App(string id = "EF4014", bool with_chip = true)
    {
        Directory.CreateDirectory(dir);
        chip = Path.Combine(dir, "chip.bin");
        if (with_chip)
            File.WriteAllBytes(chip, Hex(id).Concat(Enumerable.Range(0, 16).Select(i => (byte)i)).Concat(new byte[3])
                .Concat(Enumerable.Repeat((byte)0xFF, 768 + 0x100000)).ToArray());
        Environment.SetEnvironmentVariable("PROGRAMMER_SOCKET", chip);
        File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.ini"), "W25Q80");
        Module1.buff = new byte[0];     // as at the program's start
        m = Ui.Run(() => { var f = new main(); f.Show(); return f; });
        Usb.usb_Open();     // the program opens it once at its start; an earlier window closed it
    }

    public static usb_send Usb => (usb_send)typeof(main).GetField("usbsend", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    public static byte[] Hex(string s) => Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(2 * i, 2), 16)).ToArray();

    public string Info => Ui.Run(() => Ui.Text(m, "richTextBox1"));

    /// <summary>
    /// Clicks a job's handler and waits until the job's TIME line is written.
    /// </summary>
    public string Job(string handler)
    {
        Ui.Run(() => ((Control)Ui.Get(m, "richTextBox1")).Text = "");
        Ui.Click(m, handler);
        Ui.Wait(() => Info.Contains("TIME:"));
        return Info;
    }

    public byte[] Memory => File.ReadAllBytes(chip).Skip(790).ToArray();

    /// <summary>
    /// Writes bytes into the chip file at a file position (memory starts at 790).
    /// </summary>
    public void Poke(int pos, params byte[] data)
    {
        using (var fs = new FileStream(chip, FileMode.Open))
        {
            fs.Seek(pos, SeekOrigin.Begin);
            fs.Write(data, 0, data.Length);
        }
    }

    public void Dispose()
    {
        Ui.Wait(() => Module1.usb_send_func == 0);
        Ui.Run(() => m.Close());
    }
}
