/*
 * Drives the real Form1 through its controls to check how it reads and writes its ini settings,
 * loads server and equipment parameters from the data files, and keeps the current command. Each
 * test starts from a fresh working folder set up by FormTestBase, so files written by one test
 * never reach another.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace IoTControlCenter.Tests
{
  [TestFixture]
  public class Form1Tests : FormTestBase
  {
    [Test]
    public void SettingsAreReadAtStartAndWrittenOnClose()
    {
      // "On" maps to the https radio button and to a checked box, and each key is expected in its
      // own control.
      File.WriteAllLines(IniPath, new[] {
        "ThingWorxServerIP=127.0.0.1:9100", "ThingWorxSAppKey=key-1", "CompetitorTeam=Team 7",
        "ThingWorxConnectionSecure=On", "VuforiaServerIP=127.0.0.1:9200", "VuforiaAppKey=vkey",
        "SendDataToVuforia=On" });
      StartForm();
      Assert.AreEqual("127.0.0.1:9100", Find<TextBox>("ServerIPTextBox").Text);
      Assert.AreEqual("key-1", Find<TextBox>("ServerAppKeyTextBox").Text);
      Assert.AreEqual("Team 7", Find<TextBox>("TeamNameTextBox").Text);
      Assert.IsTrue(Find<RadioButton>("ServerIPHttpsProtocolRadioButton").Checked);
      Assert.AreEqual("127.0.0.1:9200", Find<TextBox>("VuforiaIPTextBox").Text);
      Assert.AreEqual("vkey", Find<TextBox>("VuforiaAppKeyTextBox").Text);
      Assert.IsTrue(Find<CheckBox>("SendDataToVuforiaCheckBox").Checked);

      Find<TextBox>("ServerIPTextBox").Text = "127.0.0.1:9300";
      Find<RadioButton>("ServerIPHttpProtocolRadioButton").Checked = true;
      Find<CheckBox>("SendDataToVuforiaCheckBox").Checked = false;
      // Closing writes the settings back: edited ones change, an unselected option becomes Off,
      // and untouched keys keep their loaded values.
      form.Close();

      string[] saved = File.ReadAllLines(IniPath);
      CollectionAssert.Contains(saved, "ThingWorxServerIP=127.0.0.1:9300");
      CollectionAssert.Contains(saved, "ThingWorxConnectionSecure=Off");
      CollectionAssert.Contains(saved, "SendDataToVuforia=Off");
      CollectionAssert.Contains(saved, "CompetitorTeam=Team 7");
      CollectionAssert.Contains(saved, "VuforiaServerIP=127.0.0.1:9200");

      // A settings file that cannot be written is reported when the form closes.
      File.Delete(IniPath);
      // A folder at the ini path makes the write fail.
      Directory.CreateDirectory(IniPath);
      StartForm();
      Exception error = null;
      // The IOException is expected through Application.ThreadException, not out of Close, so the
      // handler is attached only around this close.
      ThreadExceptionEventHandler handler = (sender, e) => error = e.Exception;
      Application.ThreadException += handler;
      form.Close();
      Application.ThreadException -= handler;
      Assert.IsInstanceOf<IOException>(error);
    }

    [Test]
    public void IniFileSplitsOnFirstEqualsKeepsFirstPlaceAndDropsLinesWithoutEquals()
    {
      // Expected parsing: a line splits at its first '=', so the app key is "a=b=c"; a repeated
      // key takes its last value but keeps its first place; a line without '=' is dropped on save.
      File.WriteAllLines(IniPath, new[] {
        "CompetitorTeam=Team A", "ThingWorxSAppKey=a=b=c", "a line without equals", "CompetitorTeam=Team B" });
      StartForm();
      Assert.AreEqual("a=b=c", Find<TextBox>("ServerAppKeyTextBox").Text);
      Assert.AreEqual("Team B", Find<TextBox>("TeamNameTextBox").Text);
      form.Close();

      string[] saved = File.ReadAllLines(IniPath);
      Assert.AreEqual("CompetitorTeam=Team B", saved[0]);
      Assert.AreEqual("ThingWorxSAppKey=a=b=c", saved[1]);
      Assert.AreEqual(1, saved.Count(l => l.StartsWith("CompetitorTeam=")));
      Assert.IsFalse(saved.Any(l => !l.Contains("=")));
    }

    [Test]
    public void LoadServerParametersFromFile()
    {
      StartForm();
      Find<TextBox>("ServerIPTextBox").Text = "";
      Find<TextBox>("ServerAppKeyTextBox").Text = "";
      Click("LoadTeam1ServerButton");
      Assert.AreEqual("127.0.0.1:8080", Find<TextBox>("ServerIPTextBox").Text);
      Assert.AreEqual("YOUR_APP_KEY", Find<TextBox>("ServerAppKeyTextBox").Text);

      // With the file gone, the button is expected to log an error rather than throw.
      File.Delete("_ServerIPs.txt");
      Click("LoadTeam1ServerButton");
      CollectionAssert.Contains(LogItems("ReportLogListBox"), "Error of reading IP of Servers");
    }

    [Test]
    public void LoadEquipmentParametersThenCheckAndSet()
    {
      StartForm();
      TextBox raw = Find<TextBox>("RawEquipmentParametersTextBox");
      raw.Text = "";
      Click("LoadTeam1DataButton");
      // Blank lines in the box are ignored, so only the file's lines are compared, in order.
      CollectionAssert.AreEqual(File.ReadAllLines("_Team1.txt"), raw.Lines.Where(l => l != "").ToArray());

      Click("button4");
      ListBox tune = Find<ListBox>("TuneListBox");
      // Five lines give five Things, Palletizer1 first and SmartCamera last.
      Assert.AreEqual(5, tune.Items.Count);
      StringAssert.Contains("Palletizer1", tune.Items[0].ToString());
      StringAssert.Contains("SmartCamera", tune.Items[4].ToString());
      CollectionAssert.Contains(LogItems("ReportLogListBox"), "Setup parameters complete");

      // Fewer than five lines change nothing.
      raw.Lines = new[] { "6;127.0.0.1;1;A;S", "7;127.0.0.1;1;B;S", "8;127.0.0.1;1;C;S", "9;127.0.0.1;1;D;S" };
      // An unchanged log count shows that the short input produced nothing, not even a message.
      int logCount = LogItems("ReportLogListBox").Length;
      Click("button4");
      StringAssert.Contains("Palletizer1", tune.Items[0].ToString());
      Assert.AreEqual(logCount, LogItems("ReportLogListBox").Length);
    }

    [Test]
    public void SetupForSelectedThenLoadFromSelected()
    {
      StartForm();
      // The six boxes hold N and five more command fields; the viewer check below confirms N and
      // X, from textBox1.
      string[] boxes = { "CurrentDataNTextBox", "textBox1", "textBox2", "textBox3", "textBox4", "textBox5" };
      string[] values = { "7", "11", "22", "3", "1", "9" };
      for (int i = 0; i < boxes.Length; i++)
      {
        Find<TextBox>(boxes[i]).Text = values[i];
      }
      Click("SendCurrentDataButton");
      // The viewer is polled with pumped messages until it shows the sent N and X.
      PumpUntil(() => ViewerValue("TWViewerTextBox", "N") == "7" && ViewerValue("TWViewerTextBox", "X") == "11",
        "the From Thing viewer to show the command");

      foreach (string box in boxes)
      {
        Find<TextBox>(box).Text = "";
      }
      // Loading after clearing must restore every value to its own box.
      Click("LoadCurrentDataButton");
      for (int i = 0; i < boxes.Length; i++)
      {
        Assert.AreEqual(values[i], Find<TextBox>(boxes[i]).Text, boxes[i]);
      }
    }
  }
}
