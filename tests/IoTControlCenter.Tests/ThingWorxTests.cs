/*
 * Runs Form1 against the ThingWorxServer process from StartStandIn and checks what it posts and
 * how it uses the replies. It covers one IOService post per Thing and the reply becoming the robot
 * command. It also covers start, stop and timeout logging, Vuforia posts to Monitor channels,
 * random data ranges, and the switch to simulator data for robot 2.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NUnit.Framework;

namespace IoTControlCenter.Tests
{
  [TestFixture]
  public class ThingWorxTests : FormTestBase
  {
    /// <summary>
    /// The five Things expected after button4, each expected to post to &lt;Thing&gt;/IOService.
    /// </summary>
    private static readonly string[] Things = { "Palletizer1", "Palletizer2", "TrafficLight1", "TrafficLight2", "SmartCamera" };

    [Test]
    public void EachLineIsPostedAndTheReplyBecomesItsCommand()
    {
      // Only Palletizer1 gets a command; the server answers the other Things with {}.
      int port = StartStandIn(new Dictionary<string, string> { { "Palletizer1", "{\"N\":3,\"X\":120,\"Y\":80}" } });
      StartForm();
      Find<TextBox>("ServerIPTextBox").Text = "127.0.0.1:" + port.ToString();
      Click("button4");
      Click("StartStopSimulationButton");
      Click("StartStopThingWorxConnectionButton");

      PumpUntil(() => Things.All(t => StandInPosts(t + "/IOService {").Length > 0), "a post for each of the five Things");
      // Values are posted as quoted strings, which PostedValues relies on.
      StringAssert.StartsWith("Palletizer1/IOService { \"n\":\"", StandInPosts("Palletizer1/")[0]);
      StringAssert.Contains("\"s\":\"", StandInPosts("Palletizer1/")[0]);
      PumpUntil(() => ViewerValue("TWViewerTextBox", "N") == "3" && ViewerValue("TWViewerTextBox", "X") == "120"
        && ViewerValue("TWViewerTextBox", "Y") == "80", "the From Thing viewer to show the reply");
      // The reply's N, X and Y drive robot 1: from (0,0), reaching (120,80) takes 24 ticks.
      PumpUntil(() => form.Simulator2DViewport.GetRobot1LastCommandNumber() == "3"
        && form.Simulator2DViewport.GetFullRobotData(1).m1 == 120 && form.Simulator2DViewport.GetFullRobotData(1).m2 == 80,
        "robot 1 to carry out command 3");
      CollectionAssert.Contains(LogItems("TWLogListBox"), "(200) Successful submission of request to ThingWorx");

      Click("StartStopThingWorxConnectionButton");
      Pump(1000);
      // One second after stopping, the stop message must still be the last log line, so no later
      // round has logged.
      Assert.AreEqual("ThingWorx connection stoped", LogItems("TWLogListBox").Last());

      // A server whose accept queue is full never takes the connection: the 5 s timeout ends it.
      using (Socket full = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
      using (Socket queued = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
      {
        full.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        full.Listen(0);
        // queued takes the queue's place before the form connects.
        queued.Connect(full.LocalEndPoint);
        Find<TextBox>("ServerIPTextBox").Text = "127.0.0.1:" + ((IPEndPoint)full.LocalEndPoint).Port.ToString();
        DateTime start = DateTime.Now;
        Click("StartStopThingWorxConnectionButton");
        PumpUntil(() => LogItems("TWLogListBox").Any(l => l.Contains("connection error")), "the connection error");
        // 20 s leaves room above the 5 s timeout for logging and pumping.
        Assert.Less((DateTime.Now - start).TotalSeconds, 20);
      }
    }

    [Test]
    public void VuforiaPostsGoToMonitorChannels()
    {
      int port = StartStandIn(new Dictionary<string, string>());
      // Vuforia and ThingWorx share the one local server, whose replies are all {}.
      File.WriteAllLines(IniPath, new[] {
        "SendDataToVuforia=On", "VuforiaServerIP=127.0.0.1:" + port.ToString(), "ThingWorxServerIP=127.0.0.1:" + port.ToString() });
      StartForm();
      Click("StartStopThingWorxConnectionButton");
      PumpUntil(() => StandInPosts("Monitor/Channel").Length >= 2, "posts to Monitor/Channel<n>");
      // Splitting once at the first space drops the "Monitor/Channel<n>" prefix and leaves the
      // posted body.
      StringAssert.StartsWith("{ \"n\":", StandInPosts("Monitor/Channel")[0].Split(new[] { ' ' }, 2)[1]);
    }

    [Test]
    public void RandomDataChangesWithinItsRangesAndTwoStateFieldsTakeBothValues()
    {
      StartForm();
      Find<CheckBox>("GenerateRandomDataCheckBox").Checked = true;
      PumpUntil(() => ViewerValue("EquipmentViewerTextBox", "t1") != null, "the From Item viewer");
      HashSet<string> seen = new HashSet<string>();
      // Each poll reads the viewer; the wait ends once s and p have each shown 0 and 1 and m1 has
      // shown two values.
      PumpUntil(() =>
      {
        int c = int.Parse(ViewerValue("EquipmentViewerTextBox", "c"));
        int m1 = int.Parse(ViewerValue("EquipmentViewerTextBox", "m1"));
        int t1 = int.Parse(ViewerValue("EquipmentViewerTextBox", "t1"));
        // t1 is 0 only until the first random round reaches the viewer.
        if (t1 != 0)
        {
          // Expected ranges: c in [0, 500), m1 in [0, 4096), t1 in [20, 70).
          Assert.IsTrue(c >= 0 && c < 500 && m1 >= 0 && m1 < 4096 && t1 >= 20 && t1 < 70, "c, m1, t1: " + c + ", " + m1 + ", " + t1);
          seen.Add("m1 " + m1.ToString());
          seen.Add("s " + ViewerValue("EquipmentViewerTextBox", "s"));
          seen.Add("p " + ViewerValue("EquipmentViewerTextBox", "p"));
        }
        return seen.IsSupersetOf(new[] { "s 0", "s 1", "p 0", "p 1" }) && seen.Count(v => v.StartsWith("m1 ")) >= 2;
      }, "s and p to take both 0 and 1 and m1 to change");
    }

    private static int[] PostedValues(string post, params string[] keys)
    {
      // Reads "key":"value" pairs such as "t1":"35"; a missing key leaves an empty group, and
      // int.Parse then throws FormatException inside the wait.
      return keys.Select(k => int.Parse(Regex.Match(post, "\"" + k + "\":\"(-?\\d+)\"").Groups[1].Value)).ToArray();
    }

    [Test]
    public void Robot2PostCarriesSimulatorDataOnlyWhenSendDataFromSimulatorIsChecked()
    {
      int port = StartStandIn(new Dictionary<string, string>());
      StartForm();
      Find<TextBox>("ServerIPTextBox").Text = "127.0.0.1:" + port.ToString();
      Find<CheckBox>("GenerateRandomDataCheckBox").Checked = true;
      Click("button4");
      Click("StartStopThingWorxConnectionButton");
      string[] t = { "t1", "t2", "t3", "t4", "t5", "t6" };
      // t1 to t6 all in [20, 70) show that the post carries generated data.
      PumpUntil(() => StandInPosts("Palletizer2/").Any(p => PostedValues(p, t).All(v => v >= 20 && v < 70)),
        "a robot 2 post with random t1 to t6");

      Find<CheckBox>("SendSimMonitoringCheckBox").Checked = true;
      // Posts made before the switch are skipped, so only later ones are checked.
      int before = StandInPosts("Palletizer2/").Length;
      // With simulator data, t1 to t6 are 0 and m1, m2 match robot 2's current position in Form2.
      PumpUntil(() => StandInPosts("Palletizer2/").Skip(before).Any(p => PostedValues(p, t).All(v => v == 0)
        && PostedValues(p, "m1", "m2").SequenceEqual(new[] { form.Simulator2DViewport.GetFullRobotData(2).m1,
        form.Simulator2DViewport.GetFullRobotData(2).m2 })), "a robot 2 post with the simulator's data");
    }
  }
}
