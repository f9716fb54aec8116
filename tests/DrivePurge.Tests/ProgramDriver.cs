using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrivePurge;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrivePurge.Tests
{
  /// <summary>
  /// Starts the program's main window as Program.Main does, on a fresh settings key, and works its
  /// controls and handlers as a user would. Dialogs the program opens are answered by a timer.
  /// </summary>
  public abstract class ProgramDriver : IDisposable
  {
    protected formMain Main;
    protected readonly string Home = Environment.GetEnvironmentVariable("HOME");

    protected ProgramDriver()
    {
      RegistryWrapper.DeleteKey("HKCU\\Software\\DrivePurge", true);
      Settings.CmdLineArgs = new string[0];
    }

    public void Dispose()
    {
      if (Main != null && !Main.IsDisposed) Main.Close();
      Main = null;
      Application.DoEvents();
    }

    /// <summary>Starts the main window with the given command line.</summary>
    protected formMain Start(params string[] args)
    {
      if (Main != null && !Main.IsDisposed) Main.Close();
      Settings.CmdLineArgs = args;
      Main = new formMain();
      Main.Show();
      Application.DoEvents();
      return Main;
    }

    protected void Restart()
    {
      Main.Close();
      Application.DoEvents();
      Start();
    }

    protected T Get<T>(string name) { return Get<T>(Main, name); }

    protected static T Get<T>(object target, string name)
    {
      return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    /// <summary>Raises a handler of the main window the way its control would.</summary>
    protected void Click(string handler) { Call(Main, handler, Main, EventArgs.Empty); }

    protected static object Call(object target, string method, params object[] args)
    {
      return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    /// <summary>
    /// Answers the next dialogs the program shows, one action each, in order; every other form
    /// than the main window counts. The action may close the dialog itself; if it leaves it open,
    /// the dialog is closed with OK. Returns the titles of the dialogs answered.
    /// </summary>
    protected List<string> Answer(params Action<Form>[] actions)
    {
      var titles = new List<string>();
      var queue = new Queue<Action<Form>>(actions);
      var timer = new Timer { Interval = 100 };
      Form current = null;
      timer.Tick += (s, e) => {
        Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Main && f.Visible && f.Modal);
        if (dialog == null || dialog == current) return;
        current = dialog;
        titles.Add(dialog.Text);
        Action<Form> action = queue.Dequeue();
        if (queue.Count == 0) timer.Stop();
        action(dialog);
        if (!dialog.IsDisposed && dialog.Visible) {
          dialog.DialogResult = DialogResult.OK;
          dialog.Close();
        }
      };
      timer.Start();
      return titles;
    }

    protected static void Ok(Form dialog) { }

    /// <summary>Clicks Cancel of the progress panel once the panel shows; true once it was clicked.</summary>
    protected System.Func<bool> CancelOnceProgressShows()
    {
      bool cancelled = false;
      var timer = new Timer { Interval = 1 };
      timer.Tick += (s, e) => {
        if (!Get<Panel>("pnlProgress").Visible) return;
        cancelled = true;
        timer.Stop();
        Get<Button>("btnProgressCancel").PerformClick();
      };
      timer.Start();
      return () => cancelled;
    }

    protected static T Control<T>(Form form, string name) where T : Control
    {
      return (T)form.Controls.Find(name, true)[0];
    }

    protected string ReportText { get { return Get<RichTextBox>("rtfReport").Text; } }

    /// <summary>Creates a file with some bytes in it, and its folders.</summary>
    protected static string MakeFile(string path, int size = 100)
    {
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      File.WriteAllBytes(path, new byte[size]);
      return path;
    }
  }
}
