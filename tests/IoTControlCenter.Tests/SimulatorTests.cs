/*
 * Checks Form2 both through Form1's buttons and directly. It covers a robot that moves while the
 * simulation runs and freezes when it stops, and the close box hiding the viewport. It also covers
 * lamp colours, camera positions and a repeated command number being ignored.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace IoTControlCenter.Tests
{
  [TestFixture]
  public class SimulatorTests : FormTestBase
  {
    [Test]
    public void CommandedRobotMovesToItsPositionAndStopsWithTheSimulation()
    {
      StartForm();
      // The button toggles the simulation and is clicked again below to stop and restart it.
      Click("StartStopSimulationButton");
      Find<TextBox>("CurrentDataNTextBox").Text = "1";
      Find<TextBox>("textBox1").Text = "180";
      Find<TextBox>("textBox2").Text = "200";
      Click("SendCurrentDataButton");
      // Nothing listens there: the exchange fails, and the tick still hands the command on.
      Find<TextBox>("ServerIPTextBox").Text = "127.0.0.1:" + FreePort().ToString();
      Find<CheckBox>("SendSimMonitoringCheckBox").Checked = true;
      Click("StartStopThingWorxConnectionButton");

      // s 1 with n still 0 shows that the move has started but not finished.
      PumpUntil(() => ViewerValue("EquipmentViewerTextBox", "s") == "1", "the From Item viewer to show s 1");
      Assert.AreEqual("0", ViewerValue("EquipmentViewerTextBox", "n"));

      Click("StartStopSimulationButton");
      // 200 ms lets any due tick run before the position is sampled.
      Pump(200);
      EquipmentRecord halted = form.Simulator2DViewport.GetFullRobotData(1);
      Pump(1000);
      Assert.AreEqual(halted.m1, form.Simulator2DViewport.GetFullRobotData(1).m1);
      Assert.AreEqual(halted.m2, form.Simulator2DViewport.GetFullRobotData(1).m2);
      // While stopped, the robot keeps both its place and its busy status.
      Assert.AreEqual("1", form.Simulator2DViewport.GetRobot1Status());

      Click("StartStopSimulationButton");
      // From (0,0) at 5 per 100 ms tick, X reaches 180 after 36 ticks and Y reaches 200 after 40,
      // when s turns 0 and n becomes 1.
      PumpUntil(() => ViewerValue("EquipmentViewerTextBox", "s") == "0" && ViewerValue("EquipmentViewerTextBox", "n") == "1"
        && ViewerValue("EquipmentViewerTextBox", "m1") == "180" && ViewerValue("EquipmentViewerTextBox", "m2") == "200",
        "the robot to reach 180, 200");
      Assert.IsTrue(LogItems("TWLogListBox").Count(l => l.Contains("connection error")) >= 2,
        "each round logs its connection error and the rounds go on");
    }

    [Test]
    public void CloseBoxHidesTheViewportAndShowOpensItAgain()
    {
      StartForm();
      Form2 simulator = form.Simulator2DViewport;
      Click("ShowVisualizerButton");
      Assert.IsTrue(simulator.Visible);

      // Form.Close raises FormClosing with CloseReason.UserClosing, the same case as the close
      // box.
      simulator.Close();
      Pump(100);
      Assert.IsFalse(simulator.IsDisposed);
      Assert.IsFalse(simulator.Visible);

      Click("ShowVisualizerButton");
      Assert.AreSame(simulator, form.Simulator2DViewport);
      Assert.IsTrue(simulator.Visible);
    }

    [Test]
    public void TrafficLightLampsAndSmartCameraPositions()
    {
      StartForm();
      Form2 simulator = form.Simulator2DViewport;
      // Light 2 gets L1 = 1 and L4 = 5, both nonzero, so lamps 1 and 4 light while light 1 stays
      // off.
      simulator.ProcessTrafficLightsCommand(2, 1, 0, 0, 5);
      Func<int, Color> lamp = i => simulator.Controls.Find("Light2Lamp" + i.ToString() + "Panel", false)[0].BackColor;
      Assert.AreNotEqual(Color.DimGray, lamp(1));
      Assert.AreEqual(Color.DimGray, lamp(2));
      Assert.AreEqual(Color.DimGray, lamp(3));
      Assert.AreNotEqual(Color.DimGray, lamp(4));
      Assert.AreEqual(Color.DimGray, simulator.Controls.Find("Light1Lamp1Panel", false)[0].BackColor);

      simulator.StartSimulation();
      simulator.ProcessRobotCommang(1, 1, 30, 40, 0, 0, 0);
      // Robot 1 needs 8 ticks to reach (30, 40), and robot 2 needs 5 to reach (15, 25).
      simulator.ProcessRobotCommang(2, 1, 15, 25, 0, 0, 0);
      PumpUntil(() => simulator.GetRobot1Status() == "0" && simulator.GetRobot2Status() == "0", "both robots to arrive");
      EquipmentRecord cam = simulator.GetSmartCamData();
      // The camera reports each robot's position as l0 to l3.
      Assert.AreEqual(new[] { 30, 40, 15, 25 }, new[] { cam.l0, cam.l1, cam.l2, cam.l3 });

      // The same N again is the command already done: the robot stays.
      simulator.ProcessRobotCommang(1, 1, 90, 90, 0, 0, 0);
      Assert.AreEqual("0", simulator.GetRobot1Status());
    }
  }
}
