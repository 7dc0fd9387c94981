using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenneVia.Desktop.Tests
{
  /// <summary>
  /// Runs the program's forms on the test's thread: async handlers come back through a Windows
  /// Forms context that WaitFor pumps, and every modal dialog is closed as soon as it shows, its
  /// message (or its form's name) kept in Dialogs.
  /// </summary>
  internal sealed class Ui : IDisposable
  {
    public readonly List<string> Dialogs = new List<string>();
    private readonly SynchronizationContext previous = SynchronizationContext.Current;
    private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

    static Ui()
    {
      // The program's own start: its services and the log file, in a folder of the tests.
      Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fennevia-desktop-" + Guid.NewGuid().ToString("N"))).FullName);
      typeof(Program).GetMethod("ConfigureServices", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
    }

    public Ui()
    {
      SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
      closer.Tick += (s, e) =>
      {
        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
        {
          var message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
          Dialogs.Add(message != null ? (string)message.GetValue(dialog) : dialog.Name);
          dialog.Close();
        }
      };
      closer.Start();
    }

    public void WaitFor(Func<bool> done)
    {
      var clock = Stopwatch.StartNew();
      while (!done() && clock.ElapsedMilliseconds < 10000)
      {
        Application.DoEvents();
        Thread.Sleep(10);
      }
      Assert.True(done());
    }

    public void Dispose()
    {
      closer.Stop();
      foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
        form.Dispose();
      SynchronizationContext.SetSynchronizationContext(previous);
    }
  }
}
