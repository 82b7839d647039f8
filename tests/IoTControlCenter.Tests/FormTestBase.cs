/*
 * Gives each test a fresh temporary folder with copies of the data files and makes it the current
 * directory, so relative file names resolve there. The form runs on the test thread without
 * Application.Run, so Pump and PumpUntil call Application.DoEvents to let its timers, clicks and
 * repaints happen. StartStandIn can launch the ThingWorxServer process on a free port and collect
 * its printed lines for StandInPosts. TearDown disposes the forms, kills that process, restores
 * the old directory and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace IoTControlCenter.Tests
{
  /// <summary>
  /// Runs the real Form1 in a working folder of its own, with the data files that the build
  /// copies next to the exe, and pumps its messages until a condition holds.
  /// </summary>
  public class FormTestBase
  {
    protected Form1 form;
    protected string WorkFolder;
    private string OldFolder;
    private Process StandIn;
    protected List<string> StandInLines = new List<string>();

    protected static string BinFolder
    {
      // ThingWorxServer.exe is started from this folder too.
      get { return Path.GetDirectoryName(typeof(FormTestBase).Assembly.Location); }
    }

    // The ini file is named after the executable, in the working folder.
    protected string IniPath
    {
      get { return Path.Combine(WorkFolder, Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini"); }
    }

    [SetUp]
    public void CreateWorkFolder()
    {
      // The "N" format gives 32 hex digits without dashes, a unique folder name per test.
      WorkFolder = Path.Combine(Path.GetTempPath(), "iotcc-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(WorkFolder);
      foreach (string file in new[] { "_ServerIPs.txt", "_ServerAppKeys.txt", "_Team1.txt" })
      {
        // A missing file throws here, and the test fails in setup.
        File.Copy(Path.Combine(BinFolder, file), Path.Combine(WorkFolder, file));
      }
      OldFolder = Environment.CurrentDirectory;
      Environment.CurrentDirectory = WorkFolder;
    }

    [TearDown]
    public void CloseAll()
    {
      if (form != null)
      {
        // The viewport's close box only hides it, so it is disposed explicitly.
        form.Simulator2DViewport.Dispose();
        form.Dispose();
        form = null;
      }
      if (StandIn != null)
      {
        StandIn.Kill();
        // Waiting for exit lets the process let go of the Things files before the folder is
        // deleted.
        StandIn.WaitForExit();
        StandIn = null;
      }
      // Restored first, so the folder being deleted is no longer the current directory.
      Environment.CurrentDirectory = OldFolder;
      Directory.Delete(WorkFolder, true);
    }

    protected void StartForm()
    {
      form = new Form1();
      form.Show();
      Pump(100);
    }

    protected T Find<T>(string name) where T : Control
    {
      // Nested controls are searched too; an unknown name throws IndexOutOfRangeException and a
      // wrong type throws InvalidCastException.
      return (T)form.Controls.Find(name, true)[0];
    }

    protected void Click(string name)
    {
      Find<Button>(name).PerformClick();
      Application.DoEvents();
    }

    protected void Pump(int milliseconds)
    {
      DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
      while (DateTime.Now < end)
      {
        Application.DoEvents();
        // The 10 ms sleep keeps the loop from spinning while timers come due.
        Thread.Sleep(10);
      }
    }

    protected void PumpUntil(Func<bool> condition, string what)
    {
      // The condition is checked before each pump, so one that already holds returns at once;
      // after 60 s, Assert.Fail ends the test.
      DateTime end = DateTime.Now.AddSeconds(60);
      while (!condition())
      {
        if (DateTime.Now > end)
        {
          Assert.Fail("Timed out waiting for " + what);
        }
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    protected string[] LogItems(string listBoxName)
    {
      return Find<ListBox>(listBoxName).Items.Cast<object>().Select(o => o.ToString()).ToArray();
    }

    /// <summary>
    /// A value of a viewer text box with lines "key : value", such as "s : 1".
    /// </summary>
    protected string ViewerValue(string textBoxName, string key)
    {
      foreach (string line in Find<TextBox>(textBoxName).Lines)
      {
        // "s : 1" splits into "s" and "1"; lines with no separator or several are skipped, and
        // null means the key is not shown yet.
        string[] parts = line.Split(new[] { " : " }, StringSplitOptions.None);
        if (parts.Length == 2 && parts[0] == key)
        {
          return parts[1];
        }
      }
      return null;
    }

    protected static int FreePort()
    {
      // Port 0 lets the system pick a free port, which is released again for the caller to use.
      TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      int port = ((IPEndPoint)listener.LocalEndpoint).Port;
      listener.Stop();
      return port;
    }

    /// <summary>
    /// Starts the ThingWorx stand-in on a free local port with the given command files and
    /// returns the port; each line it prints lands in StandInLines.
    /// </summary>
    protected int StartStandIn(Dictionary<string, string> commands)
    {
      string folder = Path.Combine(WorkFolder, "Things");
      Directory.CreateDirectory(folder);
      foreach (KeyValuePair<string, string> command in commands)
      {
        File.WriteAllText(Path.Combine(folder, command.Key + ".json"), command.Value);
      }
      int port = FreePort();
      // Paths are quoted so that folders with spaces stay one argument each.
      ProcessStartInfo info = new ProcessStartInfo("mono",
        "\"" + Path.Combine(BinFolder, "ThingWorxServer.exe") + "\" " + port.ToString() + " \"" + folder + "\"");
      info.UseShellExecute = false;
      info.RedirectStandardOutput = true;
      StandIn = Process.Start(info);
      StandIn.OutputDataReceived += (sender, e) =>
      {
        if (e.Data != null)
        {
          // Output lines arrive on another thread, so the list is locked here and in StandInPosts;
          // null Data marks the end of the stream.
          lock (StandInLines) { StandInLines.Add(e.Data); }
        }
      };
      StandIn.BeginOutputReadLine();
      return port;
    }

    protected string[] StandInPosts(string prefix)
    {
      lock (StandInLines)
      {
        // ToArray copies under the lock, so callers can filter while new lines arrive; each line
        // reads "<Thing>/<Service> <body>".
        return StandInLines.Where(l => l.StartsWith(prefix)).ToArray();
      }
    }
  }
}
