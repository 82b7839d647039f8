using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace IoTControlCenter.Tests
{
  [TestFixture]
  public class ThingWorxTests : FormTestBase
  {
    private static readonly string[] Things = { "Palletizer1", "Palletizer2", "TrafficLight1", "TrafficLight2", "SmartCamera" };

    [Test]
    public void EachLineIsPostedAndTheReplyBecomesItsCommand()
    {
      int port = StartStandIn(new Dictionary<string, string> { { "Palletizer1", "{\"N\":3,\"X\":120,\"Y\":80}" } });
      StartForm();
      Find<TextBox>("ServerIPTextBox").Text = "127.0.0.1:" + port.ToString();
      Click("button4");
      Click("StartStopSimulationButton");
      Click("StartStopThingWorxConnectionButton");

      PumpUntil(() => Things.All(t => StandInPosts(t + "/IOService {").Length > 0), "a post for each of the five Things");
      StringAssert.StartsWith("Palletizer1/IOService { \"n\":\"", StandInPosts("Palletizer1/")[0]);
      StringAssert.Contains("\"s\":\"", StandInPosts("Palletizer1/")[0]);
      PumpUntil(() => ViewerValue("TWViewerTextBox", "N") == "3" && ViewerValue("TWViewerTextBox", "X") == "120"
        && ViewerValue("TWViewerTextBox", "Y") == "80", "the From Thing viewer to show the reply");
      PumpUntil(() => form.Simulator2DViewport.GetRobot1LastCommandNumber() == "3"
        && form.Simulator2DViewport.GetFullRobotData(1).m1 == 120 && form.Simulator2DViewport.GetFullRobotData(1).m2 == 80,
        "robot 1 to carry out command 3");
      CollectionAssert.Contains(LogItems("TWLogListBox"), "(200) Successful submission of request to ThingWorx");

      Click("StartStopThingWorxConnectionButton");
      Pump(1000);
      Assert.AreEqual("ThingWorx connection stoped", LogItems("TWLogListBox").Last());
    }

    [Test]
    public void VuforiaPostsGoToMonitorChannels()
    {
      int port = StartStandIn(new Dictionary<string, string>());
      File.WriteAllLines(IniPath, new[] {
        "SendDataToVuforia=On", "VuforiaServerIP=127.0.0.1:" + port.ToString(), "ThingWorxServerIP=127.0.0.1:" + port.ToString() });
      StartForm();
      Click("StartStopThingWorxConnectionButton");
      PumpUntil(() => StandInPosts("Monitor/Channel").Length >= 2, "posts to Monitor/Channel<n>");
      StringAssert.StartsWith("{ \"n\":", StandInPosts("Monitor/Channel")[0].Split(new[] { ' ' }, 2)[1]);
    }
  }
}
