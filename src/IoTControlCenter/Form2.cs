/*
 * Simulates two robots and two four-lamp traffic lights in a window. ProcessRobotCommang stores a
 * target and marks the robot busy. A 100 ms timer then moves each busy robot toward its target
 * and, on arrival, clears the status and records the command number as done. The timer must run
 * (StartSimulation) for any robot to move, while lamp commands set panel colours at once. Status,
 * positions and the camera view are read back through the getters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IoTControlCenter
{
    public class Form2 : Form
    {
        private const int RobotCount = 2; // Роботы 1 и 2 (линии 0 и 1)

        private const int LightCount = 2; // Светофоры 1 и 2 (линии 2 и 3)

        private const int LampCount = 4; // Лампы L1..L4 светофора

        /// <summary>
        /// With the 100 ms timer interval, a robot covers at most 5 units per axis per tick, or 50
        /// units a second.
        /// </summary>
        private const int RobotStep = 5; // Шаг робота за такт симуляции

        private const int FieldSize = 300; // Размер поля робота

    // Состояние роботов: n - последняя выполненная команда, s - статус, m1,m2 - X,Y, m3 - T, m4 - G, m5 - V
        private EquipmentRecord[] Robots = new EquipmentRecord[RobotCount];

    // Цель и номер текущей команды
        private int[] RobotTargetX = new int[RobotCount];
        private int[] RobotTargetY = new int[RobotCount];
        /// <summary>
        /// These start at 0, so a command numbered 0 never starts a move.
        /// </summary>
        private int[] RobotCommandNumber = new int[RobotCount];

        /// <summary>
        /// Index i colours lamp i+1 when lit: L1 red, L2 yellow, L3 lime, L4 blue.
        /// </summary>
        private Color[] LampColors = { Color.Red, Color.Yellow, Color.Lime, Color.DodgerBlue };

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer SimulationTimer;
        private System.Windows.Forms.Panel[,] LampPanels = new System.Windows.Forms.Panel[LightCount, LampCount];


    public Form2()
    {
      InitializeComponent();
    }

    private void Form2_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The close box only hides the viewport, so "Show Simulator Viewport" can open it again.
      if (e.CloseReason == CloseReason.UserClosing)
      {
        e.Cancel = true;
        // Hiding keeps the robot state and the running timer; any other close reason lets the form
        // close normally.
        Visible = false;
      }
    }

    public bool GetSimulationState()
    {
      // The enabled timer is the whole simulation state, so stopping it freezes positions and
      // statuses.
      return SimulationTimer.Enabled;
    }

    public void StartSimulation()
    {
      SimulationTimer.Enabled = true;
    }

    public void StopSimulation()
    {
      SimulationTimer.Enabled = false;
    }

    /// <summary>
    /// Called every round with the line's last command, so only a new N starts a move.
    /// </summary>
    public void ProcessRobotCommang(int robot, int N, int X, int Y, int G, int T, int V)
    {
      // robot is 1-based, and any value other than 1 or 2 throws IndexOutOfRangeException.
      int r = robot - 1;
      // A command is taken only once: repeating N leaves the robot where it is, even with a new X
      // and Y.
      if (N != RobotCommandNumber[r])
      {
        RobotCommandNumber[r] = N;
        RobotTargetX[r] = X;
        RobotTargetY[r] = Y;
        Robots[r].m3 = T;
        Robots[r].m4 = G;
        Robots[r].m5 = V;
        // s = 1 marks the move as pending; only the tick sets it back to 0 and copies the number
        // into n, so n lags until arrival.
        Robots[r].s = 1;
        Invalidate();
      }
    }

    private int StepToward(int value, int target)
    {
      // Clamps each move to ±RobotStep: going from 0 toward 12 gives 5, 10, then 12, never
      // overshooting.
      return value + Math.Max(-RobotStep, Math.Min(RobotStep, target - value));
    }

    private void SimulationTimer_Tick(object sender, EventArgs e)
    {
      for (int r = 0; r < RobotCount; r++)
      {
        if (Robots[r].s == 1)
        {
          // Each axis steps on its own, so from (0,0) to (30,40) the robot moves diagonally for 6
          // ticks, then straight in Y for 2 more.
          Robots[r].m1 = StepToward(Robots[r].m1, RobotTargetX[r]);
          Robots[r].m2 = StepToward(Robots[r].m2, RobotTargetY[r]);
          if (Robots[r].m1 == RobotTargetX[r] && Robots[r].m2 == RobotTargetY[r])
          {
            Robots[r].s = 0;
            Robots[r].n = RobotCommandNumber[r];
          }
        }
      }
      Invalidate();
    }

    public string GetRobot1Status()
    {
      return Robots[0].s.ToString();
    }

    public string GetRobot2Status()
    {
      return Robots[1].s.ToString();
    }

    public string GetRobot1LastCommandNumber()
    {
      return Robots[0].n.ToString();
    }

    public string GetRobot2LastCommandNumber()
    {
      return Robots[1].n.ToString();
    }

    public EquipmentRecord GetFullRobotData(int robot)
    {
      // EquipmentRecord is a struct, so the caller gets a copy that later ticks do not change.
      return Robots[robot - 1];
    }

    public void ProcessTrafficLightsCommand(int light, int L1, int L2, int L3, int L4)
    {
      int[] L = { L1, L2, L3, L4 };
      for (int i = 0; i < LampCount; i++)
      {
        // Any nonzero value lights the lamp, so 5 counts as on; zero turns it DimGray.
        LampPanels[light - 1, i].BackColor = (L[i] != 0) ? LampColors[i] : Color.DimGray;
      }
    }

    /// <summary>
    /// The camera sees both robots: l0, l1 are robot 1's X, Y and l2, l3 are robot 2's.
    /// </summary>
    public EquipmentRecord GetSmartCamData()
    {
      EquipmentRecord cam = new EquipmentRecord();
      cam.l0 = Robots[0].m1;
      cam.l1 = Robots[0].m2;
      cam.l2 = Robots[1].m1;
      cam.l3 = Robots[1].m2;
      return cam;
    }

    private void Form2_Paint(object sender, PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      for (int r = 0; r < RobotCount; r++)
      {
        // Each robot has its own field with the origin in its top left corner.
        int left = 10 + r * (FieldSize + 10);
        int top = 30;
        g.DrawRectangle(Pens.Black, left, top, FieldSize, FieldSize);
        g.DrawString("Robot " + (r + 1).ToString() + "   N : " + Robots[r].n.ToString() + "   s : " + Robots[r].s.ToString(),
          Font, Brushes.Black, left, 8);
        // The red cross marks the target; the robot disc, 20 px across, is centred on m1, m2 and
        // is orange while moving.
        int tx = left + RobotTargetX[r];
        int ty = top + RobotTargetY[r];
        g.DrawLine(Pens.Red, tx - 6, ty - 6, tx + 6, ty + 6);
        g.DrawLine(Pens.Red, tx - 6, ty + 6, tx + 6, ty - 6);
        g.FillEllipse(Robots[r].s == 1 ? Brushes.Orange : Brushes.SteelBlue,
          left + Robots[r].m1 - 10, top + Robots[r].m2 - 10, 20, 20);
      }
      for (int i = 0; i < LightCount; i++)
      {
        // Each label sits at the X of its lamp column from InitializeComponent.
        g.DrawString("Light " + (i + 1).ToString(), Font, Brushes.Black, 640 + i * 60, 8);
      }
    }

        protected override void Dispose(bool disposing)
        {
            // components holds SimulationTimer, so disposing it frees the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lamp panels are named Light&lt;i&gt;Lamp&lt;j&gt;Panel, which the tests look up;
        /// DoubleBuffered keeps the repaint on every tick from flickering.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SimulationTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // SimulationTimer
            // 
            this.SimulationTimer.Interval = 100;
            this.SimulationTimer.Tick += new System.EventHandler(this.SimulationTimer_Tick);
            // 
            // LampPanels: traffic light 1 and 2, lamps L1 to L4 from top to bottom
            // 
            for (int i = 0; i < LightCount; i++)
            {
                for (int j = 0; j < LampCount; j++)
                {
                    this.LampPanels[i, j] = new System.Windows.Forms.Panel();
                    this.LampPanels[i, j].BackColor = System.Drawing.Color.DimGray;
                    this.LampPanels[i, j].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.LampPanels[i, j].Location = new System.Drawing.Point(640 + i * 60, 30 + j * 50);
                    this.LampPanels[i, j].Name = "Light" + (i + 1).ToString() + "Lamp" + (j + 1).ToString() + "Panel";
                    this.LampPanels[i, j].Size = new System.Drawing.Size(40, 40);
                    this.Controls.Add(this.LampPanels[i, j]);
                }
            }
            // 
            // Form2
            // 
            this.ClientSize = new System.Drawing.Size(760, 340);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form2";
            this.Text = "SmartFactory Simulator Viewport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form2_Paint);
            this.ResumeLayout(false);

        }
  }
}
