/*
 * Relays data for five equipment lines, indexed 0 to 4, between a ThingWorx server, a simulator
 * window and UDP equipment. Settings come from an ini file named after the executable, and each
 * team's equipment parameters (ID, IP, port, thing, service) come from text files or an editable
 * text box. A 200 ms timer polls one line per tick in turn: it POSTs that line's EquipmentBuffer
 * values as JSON, parses the reply into TWBufferBuffer, copies the reply's N back into
 * EquipmentBuffer, and forwards the commands to the simulator. On the UDP side a background thread
 * passes received text to the UI thread through Invoke, a 500 ms timer splits it into lines and
 * stores values by equipment ID, and a send timer turns TWBufferBuffer values into colon-separated
 * frames. The per-line arrays share one index, so every request and frame uses whatever team
 * parameters were last applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.IO;
using TTIniFilesModule;

namespace IoTControlCenter
{
    /// <summary>
    /// Holds all state and handlers in one class, with the designer layout in InitializeComponent
    /// at the end. The event wiring there links several controls to handlers whose names do not
    /// match the control, such as LoadTeam1DataButton to button3_Click.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Created once in the constructor and never replaced, and every use checks it for null
        /// first. The ThingWorx timer forwards commands to it, and CreateRequestToThingWorx and
        /// ShowTransmissionData read snapshots from it.
        /// </summary>
        public Form2 Simulator2DViewport  = null;  // Визуализатор с симуляцией

        /// <summary>
        /// Sizes every per-line array and bounds both round-robin counters. Team files and the
        /// parameter text box must supply at least this many lines, or the parsers change nothing.
        /// </summary>
        private const int EquipmentCount = 5; // Количество оборудований для симуляции

        /// <summary>
        /// Upper bound for the line index that LoadServersData reads from the two server files; the
        /// team buttons pass indexes 0 to 20, one below the team number.
        /// </summary>
        private const int MaxUserCount = 21;  // Число команд

        /// <summary>
        /// Per-line connection settings, filled from a team file or from the raw text box.
        /// ThingName and ServiceName build the ThingWorx URL, IP and port address the UDP sends,
        /// and GetNumberByID matches ID to route an incoming UDP frame to its line.
        /// </summary>
        private TWConnectorParameters[] EquipmentParameters = new TWConnectorParameters[EquipmentCount];

    // Команда от ThingWorx второй буфер
        private TWBufferRecord[] TWBufferBuffer = new TWBufferRecord[EquipmentCount];

    // Старый буфер,для проверки изменения запроса
        private TWBufferRecord[] TWOldBufferBuffer = new TWBufferRecord[EquipmentCount];

    // Принятые данные от оборудования
        private EquipmentRecord[] EquipmentBuffer = new EquipmentRecord[EquipmentCount];

        /// <summary>
        /// Last parsed UDP frame per line: type, ID and up to ten integer values. The constructor
        /// gives each datas array ten entries, and ProcessUDPBuffer and ShowTransmissionData index
        /// it without checking the length.
        /// </summary>
        private UDPDataRecord[] UDPDataBuffer = new UDPDataRecord[EquipmentCount];

        /// <summary>
        /// Last text handed to SendUDPMessage for each line. The next message is compared against
        /// it to skip repeats while DropResendingCheckBox is checked.
        /// </summary>
        private string[] UDPSendingBuffer = new string[EquipmentCount];

    //Файл данных
        private TTIniFile  myIniFile;

//-----------------------------------------------------------------------------
// Параметры для лога
        private const int CMaxVisibleLogLines = 20;

//-------------------------------------------------------
// Параметры подключения
//-------------------------------------------------------
      //IP сервера
        private string remoteAddress;
        private int remotePort;

        /// <summary>
        /// Set from LocalUDPPort each time StartUDPClient runs, then used to bind the receiving
        /// UdpClient.
        /// </summary>
        private int localPort;

        private const int RemoteUDPPort = 8888;

        /// <summary>
        /// Port the receiving socket binds. SendUDPMessage sends through the same client, so
        /// outgoing datagrams also leave from this port.
        /// </summary>
        private const int LocalUDPPort = 8888;



        /// <summary>
        /// Signature used to hand received text from the receive thread to ShowUDPMessageMethod on
        /// the UI thread through Invoke.
        /// </summary>
        public delegate void ShowUDPMessage(string message);
        /// <summary>
        /// Created in Form1_Load through CreateNetworkObjects. It must exist before the receive
        /// thread starts, because ReceiveUDPMessage passes it to Invoke.
        /// </summary>
        public ShowUDPMessage myDelegate;
        //Объект для работы с udp.
        private UdpClient udpClient;
        /// <summary>
        /// Runs ReceiveUDPMessage. It is marked as a background thread, so a Receive call that is
        /// still blocked does not keep the process alive after the window closes.
        /// </summary>
        private Thread thread;

//-------------------------------------------------------
//Инвариантная культура
        private System.Globalization.CultureInfo invC = System.Globalization.CultureInfo.InvariantCulture;

        //------------------------------------------------------------
        //Параметры ThingWorx по умолчанию 
        //------------------------------------------------------------
      // только имя IP-адрес
        private string HostPrefix = "http://";
        /// <summary>
        /// Scheme used in place of HostPrefix whenever the http radio button is not checked. The
        /// Vuforia request always uses HostPrefix.
        /// </summary>
        private string HostPrefix2 = "https://";
        private string HostTextBox = "192.168.0.107";


        /// <summary>
        /// Request URLs join their parts in this order: scheme, host text, ThingsPrefix, thing
        /// name, ServicesPrefix, service name, AppKeyPrefix, key, DataPrefix. With thing Th and
        /// service Sv the path reads /Thingworx/Things/Th/Services/Sv, followed by the query part.
        /// </summary>
        private string ThingsPrefix = "/Thingworx/Things/";
        private string ThingNameTextBox = "RemoteTerminal_Demo";

        private string ServicesPrefix = "/Services/";
        private string ServiceNameTextBox = "IOService";

        private string AppKeyPrefix = "?appKey=";
        private string AppKeyTextBox = "YOUR_APP_KEY";

        private string DataPrefix = "&x-thingworx-session=true<";
     //------------------------------------------------------
      // List of user addresses and keys
        private string ThingWorxUser = "User4";
        private string ThingWorxPswd = "YOUR_PASSWORD";


        //------------------------------------------------------
        // Параметры оборудований
        //------------------------------------------------------

        private int ThingWorxConnectionActiveLine = 0; // Активная линия 
        /// <summary>
        /// Line the UDP send timer handles next. It counts from 0 to 5 before wrapping, so the
        /// value 5 fails the range check in SendUDPDataTimer_Tick and that tick sends nothing.
        /// </summary>
        private int UDPConnectionActiveLine = 0; // Активная линия

        /// <summary>
        /// Text received over UDP that has not yet been split into lines. ShowUDPMessageMethod
        /// appends to it through Invoke and ProcessUDPBuffer consumes it from a Forms timer. Both
        /// run on the UI thread, so they never overlap and no lock is needed.
        /// </summary>
        string UDPReceiveBuffer = ""; // Буфер получаемых данных
        public string UdpMessageBuffer  = ""; // Буфер принитимаемых данных

        /// <summary>
        /// Shared generator for the random test values that ProcessUDPBuffer writes while
        /// GenerateRandomDataCheckBox is checked.
        /// </summary>
        public System.Random rand = new Random();

        /// <summary>
        /// Owns the four Forms timers created in InitializeComponent and is disposed along with the
        /// form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button LoadTeam1DataButton;
        private System.Windows.Forms.ListBox TuneListBox;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Its selected index picks the line shown in the three viewer text boxes and the line that
        /// the manual data buttons and the selective command buttons use. The designer gives it two
        /// items, so the index is 0, 1 or -1.
        /// </summary>
        private System.Windows.Forms.ComboBox EquipmentComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox EquipmentViewerTextBox;
        private System.Windows.Forms.TextBox TWViewerTextBox;
        private System.Windows.Forms.TextBox UDPDataViewTextBox;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Enabled in the designer with a 1000 ms interval; each tick refreshes the viewers for the
        /// selected line.
        /// </summary>
        private System.Windows.Forms.Timer ShowTransmissionTimer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ServerIPTextBox;
        private System.Windows.Forms.CheckBox SendDataToEquipmentCheckBox;
        private System.Windows.Forms.TextBox ServerAppKeyTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox ReportLogListBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button StartStopThingWorxConnectionButton;
        private System.Windows.Forms.Button StartStopUDPButton;
        private System.Windows.Forms.ListBox TWLogListBox;
        private System.Windows.Forms.ListBox UDPLogListBox;
        /// <summary>
        /// Runs every 200 ms. The ThingWorx button starts and stops it together with
        /// SendingToVuforiaTimer.
        /// </summary>
        internal System.Windows.Forms.Timer SendingToThingWorxTimer;
        /// <summary>
        /// The designer sets no interval, so it uses the Forms default of 100 ms. It is started and
        /// stopped together with the UDP client.
        /// </summary>
        private System.Windows.Forms.Timer SendUDPDataTimer;
        /// <summary>
        /// Enabled in the designer at 500 ms. It runs ProcessUDPBuffer whether or not a UDP client
        /// exists, so random data generation works without any network.
        /// </summary>
        private System.Windows.Forms.Timer ReadReadMessageTimer;
        private System.Windows.Forms.ListBox UDPRecieveLogListBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button SendCurrentDataButton;
        private System.Windows.Forms.Button LoadCurrentDataButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox CurrentDataNTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox ParseEquipmentDataCheckBox;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox GenerateRandomDataCheckBox;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox TeamNameTextBox;
        private System.Windows.Forms.TextBox TWViewerLastDataTextBox;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Checked in the designer. While checked, SendUDPMessage skips a message that is identical
        /// to the last one sent on the same line.
        /// </summary>
        private System.Windows.Forms.CheckBox DropResendingCheckBox;
        private System.Windows.Forms.CheckBox SendDataToControlsEquipmentCheckBox;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox VuforiaAppKeyTextBox;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox VuforiaIPTextBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox SendDataToVuforiaCheckBox;
        private System.Windows.Forms.ListBox VuforiaLogListBox;
        /// <summary>
        /// Checked in the designer. While checked, the command buttons send only to the line picked
        /// in EquipmentComboBox, and only when that line is 0, 1 or 2.
        /// </summary>
        private System.Windows.Forms.CheckBox SelectiveTransmissionСheckBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        internal System.Windows.Forms.Timer SendingToVuforiaTimer;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button ShowVisualizerButton;
        private System.Windows.Forms.Button StartStopSimulationButton;
        private System.Windows.Forms.CheckBox SendSimMonitoringCheckBox;
        private System.Windows.Forms.RadioButton ServerIPHttpProtocolRadioButton;
        private System.Windows.Forms.RadioButton ServerIPHttpsProtocolRadioButton;
        private System.Windows.Forms.TextBox RawEquipmentParametersTextBox;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button LoadTeam1ServerButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label32;


    public Form1()
    {
      // Must run first, because LoadIniData and the rest of the constructor write to controls that
      // it creates.
      InitializeComponent();
      Simulator2DViewport = new Form2();

      // Path.GetFileNameWithoutExtension drops both the directory and the extension, so the ini
      // name is a bare relative name: an executable App.exe gives App.ini.
      string executableFileName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
      myIniFile = new TTIniFile(executableFileName+".ini");
      // Reads checkbox, text box and radio button states. The matching writes happen in
      // Form1_FormClosed.
      LoadIniData();

      EquipmentComboBox.SelectedIndex = 0;


      // Each line starts with empty type and ID strings, ten zero values and an empty last-sent
      // text. The viewers can then print every line, and the first non-empty message on a line
      // never equals the stored text.
      for (int i = 0; i < EquipmentCount; i++)
      {
         UDPDataBuffer[i].EquipmentType = "";
         UDPDataBuffer[i].EquipmentID = "";
         UDPDataBuffer[i].datas = new int [10];
         for (int j = 0; j < 10; j++)
         {
            UDPDataBuffer[i].datas[j] = 0;
         }

         UDPSendingBuffer[i] = "";
      }
      // Places the window at the top-left corner of the screen.
      this.Left = 0;
      this.Top  = 0;



      // With these controls hidden, nothing on the form can start the UDP client or the UDP send
      // timer. The hidden checkboxes keep their designer states: parsing and drop-resend are
      // checked, the two send boxes are unchecked.
      SendDataToEquipmentCheckBox.Visible = false;
      SendDataToControlsEquipmentCheckBox.Visible = false;
      DropResendingCheckBox.Visible = false;
      ParseEquipmentDataCheckBox.Visible = false;
      StartStopUDPButton.Visible = false;
      UDPLogListBox.Visible = false;
      UDPRecieveLogListBox.Visible = false;
      // Stretches the ThingWorx log over the space the hidden UDP logs used to take.
      TWLogListBox.Height = 679;

// Вуфория
      label27.Visible = false;
      label28.Visible = false;
      label29.Visible = false;
      label30.Visible = false;
      label24.Visible = false;
      label25.Visible = false;
      label26.Visible = false;
      // The Vuforia controls are hidden, but this checkbox keeps the state loaded from the ini
      // file. SendingToVuforiaTimer therefore still sends whenever SendDataToVuforia was saved as
      // On.
      SendDataToVuforiaCheckBox.Visible = false;
      VuforiaIPTextBox.Visible = false;
      VuforiaAppKeyTextBox.Visible = false;
      VuforiaLogListBox.Visible = false;
    }

    /// <summary>
    /// Hides the simulator window, writes the current settings back under the same keys LoadIniData
    /// reads, saves the file, then stops UDP. StopUDPClient logs and updates the button text even
    /// when the client was never started.
    /// </summary>
    private void Form1_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (Simulator2DViewport != null)
      {
         Simulator2DViewport.Visible = false;
      }

      if (myIniFile != null )
      {

        myIniFile.WriteString("VuforiaServerIP", VuforiaIPTextBox.Text);
        myIniFile.WriteString("VuforiaAppKey", VuforiaAppKeyTextBox.Text);
        string txt = SendDataToVuforiaCheckBox.Checked? "On" : "Off";
        myIniFile.WriteString("SendDataToVuforia", txt);


        myIniFile.WriteString("ThingWorxServerIP", ServerIPTextBox.Text);
        myIniFile.WriteString("ThingWorxSAppKey",  ServerAppKeyTextBox.Text);
        myIniFile.WriteString("CompetitorTeam",  TeamNameTextBox.Text);
        // The flag is stored inverted: http checked writes Off and https writes On. LoadIniData
        // maps these back, and any other stored value leaves both radio buttons unchecked.
        // SendRobotDataToThingWorx then uses https, because it tests only the http button.
        txt = ServerIPHttpProtocolRadioButton.Checked? "Off" : "On"; 
        myIniFile.WriteString("ThingWorxConnectionSecure",  txt);

        myIniFile.SaveToFile();
      }
      StopUDPClient();
    }

    private void LoadIniData()
    {
      string txt = myIniFile.ReadString("SendDataToVuforia", "Off");
      // Only the exact text On, after trimming, checks the box; on, ON or 1 leave it unchecked.
      SendDataToVuforiaCheckBox.Checked =  txt.Trim()=="On";

      VuforiaAppKeyTextBox.Text = myIniFile.ReadString("VuforiaAppKey", "AppKey");
      VuforiaIPTextBox.Text =   myIniFile.ReadString("VuforiaServerIP", "192.168.1.130");

      ServerIPTextBox.Text =   myIniFile.ReadString("ThingWorxServerIP", "127.0.0.1:8080");
      ServerAppKeyTextBox.Text =  myIniFile.ReadString("ThingWorxSAppKey", "AppKey");

      TeamNameTextBox.Text =  myIniFile.ReadString("CompetitorTeam", "Team 1");

      txt = myIniFile.ReadString("ThingWorxConnectionSecure",  "Off");
      // This value is compared without trimming, unlike the Vuforia flag, so On followed by a
      // space checks neither radio button.
      ServerIPHttpProtocolRadioButton.Checked  = (txt=="Off");
      ServerIPHttpsProtocolRadioButton.Checked = (txt=="On");

    }

    /// <summary>
    /// Removes items from the top while more than 50 remain, and only then adds, so the list peaks
    /// at 51 items. A list of 50 grows to 51; the next call trims it to 50 before adding. Selecting
    /// the last index scrolls it into view, and resetting to -1 clears the highlight.
    /// </summary>
    private void PrintLog(string msg)
    {
      string msgFinal = msg;

      while (ReportLogListBox.Items.Count >  50)
      {
        ReportLogListBox.Items.RemoveAt(0);
      }

      ReportLogListBox.Items.Add(msgFinal);
      ReportLogListBox.SelectedIndex = ReportLogListBox.Items.Count-1;
      ReportLogListBox.SelectedIndex = -1;
    }


    /// <summary>
    /// Adds first, then trims to CMaxVisibleLogLines, so the list never holds more than 20 items.
    /// The receive, ThingWorx and Vuforia logs below use the same pattern.
    /// </summary>
    private void EquipmentsPrintLog(string s)
    {
      UDPLogListBox.Items.Add(s);
      while (UDPLogListBox.Items.Count > CMaxVisibleLogLines)
      {
        UDPLogListBox.Items.RemoveAt(0);
      }
      UDPLogListBox.SelectedIndex = UDPLogListBox.Items.Count - 1;
      UDPLogListBox.SelectedIndex = -1;
    }

    /// <summary>
    /// Receive-side counterpart of EquipmentsPrintLog, also capped at 20 lines.
    /// </summary>
    private void EquipmentsRecievePrintLog(string s)
    {
      UDPRecieveLogListBox.Items.Add(s);
      while (UDPRecieveLogListBox.Items.Count > CMaxVisibleLogLines)
      {
        UDPRecieveLogListBox.Items.RemoveAt(0);
      }
      UDPRecieveLogListBox.SelectedIndex = UDPRecieveLogListBox.Items.Count - 1;
      UDPRecieveLogListBox.SelectedIndex = -1;
    }
    
     /// <summary>
     /// ThingWorx log, capped at 20 lines. Each 256-character chunk of a reply lands here as its
     /// own entry, so a long reply quickly pushes older entries out.
     /// </summary>
     private void ThingWorxPrintLog(string s)
    {
      TWLogListBox.Items.Add(s);
      while (TWLogListBox.Items.Count > CMaxVisibleLogLines)
      {
        TWLogListBox.Items.RemoveAt(0);
      }
      TWLogListBox.SelectedIndex = TWLogListBox.Items.Count - 1;
      TWLogListBox.SelectedIndex = -1;
    }

    /// <summary>
    /// Vuforia log, capped at 20 lines like the others.
    /// </summary>
    private void VuforiaProntLog(string s)
    {
      VuforiaLogListBox.Items.Add(s);
      while (VuforiaLogListBox.Items.Count > CMaxVisibleLogLines)
      {
        VuforiaLogListBox.Items.RemoveAt(0);
      }
      VuforiaLogListBox.SelectedIndex = VuforiaLogListBox.Items.Count - 1;
      VuforiaLogListBox.SelectedIndex = -1;

    }

    /// <summary>
    /// Cuts the text at the first dot without rounding: 12.7 gives 12, -3.9 gives -3, and .5 gives
    /// an empty string. The argument must not be null, since IndexOf is called on it.
    /// </summary>
    private string TruncateStringByDot(string s)
    {
      int p = s.IndexOf('.');
      if(p >= 0)
      {  
        s = s.Substring(0,p);
      }
      return s;
    }


    /// <summary>
    /// Any text that Int32.TryParse rejects after the cut becomes 0: an empty string, letters, a
    /// quoted number or a value past the Int32 range. Callers therefore cannot tell a real 0 from
    /// bad input. Surrounding spaces and a leading sign are accepted.
    /// </summary>
    private int ConvertStrToIntOrZero(string s)
    {
     s = TruncateStringByDot(s);
     int N;
     if(!Int32.TryParse(s, out N))
      {
        N = 0;
      } 
      return N;
    }


     // reading and verification of passed IP address
    // in format xx.xx.xx.xx
    // if format or value is wrong, default IP 127.0.0.1 returns
    private string GetCorrectIPFromString(string s)
    {
      // Loopback is the fallback at every step. An exception from a null input is caught and also
      // ends at loopback.
      string IP = "127.0.0.1";

      string[] separator = {"."};   
      string[] separator1 = {":"};


      string ss = s;
      string sIP = "";
      string sPort = "";


      // Reading IP and port and trancate if needed

      try
      { 
        // Colons split the text and empty parts are dropped. No parts gives loopback, one part is
        // the host, two parts add a port, three or more give loopback. A port is kept only when it
        // is positive, with no upper limit, so 8080 is kept while 0, -1 or letters drop it.
        string[] mas1 = ss.Split(separator1, StringSplitOptions.RemoveEmptyEntries);
        if(mas1.Length == 0)
        {
          sIP = "127.0.0.1"; 
        }
        else
        if(mas1.Length == 1)
        { 
           sIP = mas1[0]; 
        }
        else
        if(mas1.Length == 2)
        {
          sIP = mas1[0];
          int portV = ConvertStrToIntOrZero(mas1[1]);
          if(portV > 0)
          {
            sPort = portV.ToString();
          }
          else
          {
            sPort = "";
          }
        }
        else
        {
          sIP = "127.0.0.1";
        }
      }
      catch
      {
       sIP = "127.0.0.1";
      }

      // Convert information from string IP to 4 parts
      // And verification for all parts and full sum
      try
      {
        // Empty parts vanish, so a doubled dot counts as one separator. Exactly four parts are
        // needed: the first must be 1 to 255, the rest 0 to 255. Each part goes through
        // ConvertStrToIntOrZero, so letters in a later part become 0 and pass, and a part 010
        // comes back as 10.
        string[] mas = sIP.Split(separator, StringSplitOptions.RemoveEmptyEntries);
     
        if(mas.Length  == 4)
        {
          int d1 = ConvertStrToIntOrZero(mas[0]);
          int d2 = ConvertStrToIntOrZero(mas[1]);
          int d3 = ConvertStrToIntOrZero(mas[2]);
          int d4 = ConvertStrToIntOrZero(mas[3]);
          if(d1 > 0 && d1 <= 255 && d2 >= 0 && d2 <= 255 && d3 >= 0 && d3 <=255 && d4 >= 0 && d4 <= 255)
          { 
            IP = d1.ToString()+"."+d2.ToString()+"."+d3.ToString()+"."+d4.ToString();
          }
          else
          { 
            IP = "127.0.0.1"; 
          }
        }
        else
        {
          IP = "127.0.0.1";
        }
      }
      catch
      {
       IP = "127.0.0.1";
      }
      // The port is appended after the host has passed its checks or fallen back, so a bad host
      // with a good port still yields loopback with that port.
      if (sPort != "")
      {
       IP =  IP+":"+sPort;
      }
      return IP;
    }

    /// <summary>
    /// Linear search that returns the first line whose ID equals the given text exactly, case
    /// included, or -1 when none matches. IDs are trimmed when loaded, and duplicate IDs resolve to
    /// the lowest line.
    /// </summary>
    private int GetNumberByID(string ID)
    {
      int v = -1; 

      for (int i = 0; i < EquipmentCount; i++)
      {
        if(EquipmentParameters[i].ID == ID)
        {
          v = i; break;
        }
      }

      return v;
    }

    /// <summary>
    /// Sets the server address and app key from line i of two text files, resolved against the
    /// current directory and read whole on every call. A file with too few lines leaves that box as
    /// it was. An index outside 0 to MaxUserCount-1 changes nothing and logs nothing.
    /// </summary>
    private void LoadServersData(int i)
    {
      // ip
      string file = "_ServerIPs.txt";
      if (i >= 0 && i < MaxUserCount)
      {
        try
        {
          string[] lines = System.IO.File.ReadAllLines(file);
          if( i < lines.Length)
          {
            ServerIPTextBox.Text = lines[i].Trim();
          }
        }
        catch
        {
          PrintLog("Error of reading IP of Servers");
        }
      }

      // key
      file = "_ServerAppKeys.txt";
      if (i >= 0 && i < MaxUserCount)
      {
        try
        {
          string[] lines = System.IO.File.ReadAllLines(file);
          if( i < lines.Length)
          {
            ServerAppKeyTextBox.Text = lines[i].Trim();
          }
        }
        catch
        {
          PrintLog("Error of reading AppKeys of Servers");
        }
      }
    }

    /// <summary>
    /// Only copies the file into the editable text box; EquipmentParameters stays unchanged until
    /// button4_Click_2 parses the box. A read failure clears the box and logs the error.
    /// </summary>
    private void LoadRawEquipmentParametersFromFile(string sfilename)
    {
      string filename = sfilename;

      string[] separator = {";"};
   
      try
      {
      //  Reading from the file to show in the form
        string[] lines = System.IO.File.ReadAllLines(filename);
        RawEquipmentParametersTextBox.Lines = lines;
      }
      catch
      {
        RawEquipmentParametersTextBox.Text = "";
        PrintLog("Error of reading Team Info");
      }
    }

    /// <summary>
    /// Parses the first five lines of the file straight into EquipmentParameters. A file with fewer
    /// than five lines changes nothing and logs nothing; a read error is logged.
    /// </summary>
    private void LoadEquipmentParameters(string sfilename)
    {
      string filename = sfilename;

      string[] separator = {";"};
   
      try
      {
      //  Reading from the file to show in the form
        string[] lines = System.IO.File.ReadAllLines(filename);
        if( lines.Length >= EquipmentCount)
        {
          for (int jj = 0; jj < EquipmentCount; jj++ )
          {
            // Empty fields are removed, which shifts later fields left: ID;;8888;Th;Sv has only
            // four fields and leaves that line unchanged. A line with six or more fields uses only
            // the first five. For example, 7;host;8888;Th;Sv sets ID 7, IP host, port text 8888,
            // thing Th and service Sv.
            string[] mas = lines[jj].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            if (mas.Length >= 5)
            {
              EquipmentParameters[jj].ID = mas[0].Trim();
              EquipmentParameters[jj].IP = mas[1].Trim();
              EquipmentParameters[jj].port =  mas[2].Trim();
              EquipmentParameters[jj].ThingName = mas[3].Trim();
              EquipmentParameters[jj].ServiceName = mas[4].Trim();
            }
          }
        }
      }
      catch
      {
        PrintLog("Error of reading Team Info");
      }

    }

    /// <summary>
    /// Rebuilds the list with one row per line, fields in file order separated by three spaces. A
    /// field that was never set adds nothing to its row.
    /// </summary>
    private void ShowEquipmentParameters()
    {
      string s;
      TuneListBox.Items.Clear();
      for (int jj = 0; jj < EquipmentCount; jj++ )
      {
        s = EquipmentParameters[jj].ID +"   "; 
        s += EquipmentParameters[jj].IP+"   ";
        s += EquipmentParameters[jj].port+"   ";
        s += EquipmentParameters[jj].ThingName+"   ";
        s += EquipmentParameters[jj].ServiceName;
        TuneListBox.Items.Add(s);
      }
    }

    private void ShowTransmissionData()
    {
      if(SendSimMonitoringCheckBox.Checked)
      {
        if (Simulator2DViewport != null )
        {
          EquipmentBuffer[0] = Simulator2DViewport.GetFullRobotData(1);
          EquipmentBuffer[1] = Simulator2DViewport.GetFullRobotData(2);
        }
      }

      int  a = EquipmentComboBox.SelectedIndex;
      if (a >= 0 )
      {
        string s="";
        //----------------------------
        // Данные от Тинг Ворекс
        s = "N : "+TWBufferBuffer[a].N.ToString()+"\r\n";
        s = s+"X : "+TWBufferBuffer[a].X.ToString()+"\r\n";
        s = s+"Y : "+TWBufferBuffer[a].Y.ToString()+"\r\n";
        s = s+"T : "+TWBufferBuffer[a].T.ToString()+"\r\n";
        s = s+"G : "+TWBufferBuffer[a].G.ToString()+"\r\n";
        s = s+"V : "+TWBufferBuffer[a].V.ToString()+"\r\n";
        s = s+"D1 : "+TWBufferBuffer[a].D1.ToString()+"\r\n";
        s = s+"L0 : "+TWBufferBuffer[a].L0.ToString()+"\r\n";
        s = s+"L1 : "+TWBufferBuffer[a].L1.ToString()+"\r\n";
        s = s+"L2 : "+TWBufferBuffer[a].L2.ToString()+"\r\n";
        s = s+"L3 : "+TWBufferBuffer[a].L3.ToString()+"\r\n";
        s = s+"L4 : "+TWBufferBuffer[a].L4.ToString()+"\r\n";
        s = s+"P : "+TWBufferBuffer[a].P.ToString()+"\r\n";
        s += "TEXT : ";
        TWViewerTextBox.Text = s;

        //----------------------------
        // Данные от оборудования

        s = "n : "+EquipmentBuffer[a].n.ToString()+"\r\n";
        s = s+"s : "+EquipmentBuffer[a].s.ToString()+"\r\n";
        s = s+"c : "+EquipmentBuffer[a].c.ToString()+"\r\n";
        s = s+"p : "+EquipmentBuffer[a].p.ToString()+"\r\n";

        s = s+"m1 : "+EquipmentBuffer[a].m1.ToString()+"\r\n";
        s = s+"m2 : "+EquipmentBuffer[a].m2.ToString()+"\r\n";
        s = s+"m3 : "+EquipmentBuffer[a].m3.ToString()+"\r\n";
        s = s+"m4 : "+EquipmentBuffer[a].m4.ToString()+"\r\n";
        s = s+"m5 : "+EquipmentBuffer[a].m5.ToString()+"\r\n";
        s = s+"m6 : "+EquipmentBuffer[a].m6.ToString()+"\r\n";

        s = s+"l1 : "+EquipmentBuffer[a].l1.ToString()+"\r\n";
        s = s+"l2 : "+EquipmentBuffer[a].l2.ToString()+"\r\n";
        s = s+"l3 : "+EquipmentBuffer[a].l3.ToString()+"\r\n";
        s = s+"l4 : "+EquipmentBuffer[a].l4.ToString()+"\r\n";
        s = s+"l5 : "+EquipmentBuffer[a].l5.ToString()+"\r\n";
        s = s+"l6 : "+EquipmentBuffer[a].l6.ToString()+"\r\n";

        s = s+"t1 : "+EquipmentBuffer[a].t1.ToString()+"\r\n";
        s = s+"t2 : "+EquipmentBuffer[a].t2.ToString()+"\r\n";
        s = s+"t3 : "+EquipmentBuffer[a].t3.ToString()+"\r\n";
        s = s+"t4 : "+EquipmentBuffer[a].t4.ToString()+"\r\n";
        s = s+"t5 : "+EquipmentBuffer[a].t5.ToString()+"\r\n";
        s = s+"t6 : "+EquipmentBuffer[a].t6.ToString()+"\r\n";

        s = s+"b1 : "+EquipmentBuffer[a].b1.ToString()+"\r\n";
        s = s+"b2 : "+EquipmentBuffer[a].b2.ToString()+"\r\n";
        s = s+"b3 : "+EquipmentBuffer[a].b3.ToString()+"\r\n";

        s = s+"t : "+EquipmentBuffer[a].t.ToString()+"\r\n";
        s = s+"l : "+EquipmentBuffer[a].l.ToString();

        EquipmentViewerTextBox.Text = s;

        //----------------------------
        // Данные по UDP
        s = "Type :";if(UDPDataBuffer[a].EquipmentType != null) { s += UDPDataBuffer[a].EquipmentType;} s += "\r\n";
        s += "ID :"; if(UDPDataBuffer[a].EquipmentID != null) { s += UDPDataBuffer[a].EquipmentID;} s += "\r\n";
        for (int jjj =0; jjj < 10; jjj++)
        {
          s = s+jjj.ToString()+" : "+UDPDataBuffer[a].datas[jjj].ToString()+"\r\n";
        }
        UDPDataViewTextBox.Text = s;

      }
    }

    private void ShowTransmissionTimer_Tick(object sender, EventArgs e)
    {
       ShowTransmissionData();
    }


    private void button3_Click(object sender, EventArgs e)
    {
      LoadRawEquipmentParametersFromFile("_Team1.txt");
      LoadServersData(0);
    }

    private void LoadTeam1ServerButton_Click(object sender, EventArgs e)
    {
      LoadServersData(0);
    }

    private void button4_Click(object sender, EventArgs e)
    {
      LoadServersData(1);
      LoadEquipmentParameters("_Team2.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 2";
    }

    private void button5_Click(object sender, EventArgs e)
    {
      LoadServersData(2);
      LoadEquipmentParameters("_Team3.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 3";
    }

    private void button6_Click(object sender, EventArgs e)
    {
      LoadServersData(3);
      LoadEquipmentParameters("_Team4.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 4";
    }

    private void LoadTeam5DataButton_Click(object sender, EventArgs e)
    {
      LoadServersData(4);
      LoadEquipmentParameters("_Team5.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 5";
    }

    /// <summary>
    /// Toggles both 200 ms timers together, using the ThingWorx timer's state as the switch. While
    /// it runs, the Vuforia timer still sends only when its checkbox is checked.
    /// </summary>
    private void StartStopThingWorxConnectionButton_Click(object sender, EventArgs e)
    {
      if(SendingToThingWorxTimer.Enabled == true)
      {
        SendingToThingWorxTimer.Enabled = false;
        SendingToVuforiaTimer.Enabled = false;

        StartStopThingWorxConnectionButton.Text = "Start ThingWorx connection";  
        ThingWorxPrintLog( "ThingWorx connection stoped");      
      }
      else
      {
        SendingToThingWorxTimer.Enabled = true;
        SendingToVuforiaTimer.Enabled = true;

        StartStopThingWorxConnectionButton.Text = "Stop ThingWorx connection";  
        ThingWorxPrintLog( "ThingWorx connection started");      
      }
    }

    /// <summary>
    /// Builds the request body for line n as a flat JSON object whose values are all quoted
    /// strings. The keys come in this order: n, s, c, p, m1 to m6, l0 to l6, t1 to t6, b1 to b3, t,
    /// l. n must be 0 to 4, because it indexes EquipmentBuffer directly.
    /// </summary>
    private string CreateRequestToThingWorx(int n)
    {
      string res = ""; 

      string S = "0";
      string N = "0";

      if(Simulator2DViewport != null)
      {
        if (n == 0)
        {
          S = Simulator2DViewport.GetRobot1Status();
          N = Simulator2DViewport.GetRobot1LastCommandNumber();

          // Lines 0 and 1 take the simulator snapshot only when monitoring is on, but line 4
          // always takes it.
          if(SendSimMonitoringCheckBox.Checked)
          {
            EquipmentBuffer[n] = Simulator2DViewport.GetFullRobotData(1);
          }
        }
        else
        if (n == 1)
        {
          S = Simulator2DViewport.GetRobot2Status();
          N =  Simulator2DViewport.GetRobot2LastCommandNumber();

          if(SendSimMonitoringCheckBox.Checked)
          {
            EquipmentBuffer[n] = Simulator2DViewport.GetFullRobotData(2);
          }
        }
        else
        if (n == 4)
        {
          S = "0";
          N = "0"; 

          EquipmentBuffer[n] = Simulator2DViewport.GetSmartCamData();
        }
        else
        {
          S = EquipmentBuffer[n].s.ToString();
          N = EquipmentBuffer[n].n.ToString();
 
       }
       
      }


      // The result starts like { "n":"12","s":"0","c":"0", and ends with "l":"0" }, each value
      // wrapped in quotes as text.
      res += "{ ";
      res = res + "\"n\":\"" + N  + "\",";
      res = res + "\"s\":\"" + S + "\",";
      res = res + "\"c\":\"" + EquipmentBuffer[n].c.ToString() + "\",";
      res = res + "\"p\":\"" +EquipmentBuffer[n].p.ToString() + "\",";

      res = res + "\"m1\":\"" + EquipmentBuffer[n].m1.ToString() + "\",";
      res = res + "\"m2\":\"" + EquipmentBuffer[n].m2.ToString() + "\",";
      res = res + "\"m3\":\"" + EquipmentBuffer[n].m3.ToString() + "\",";
      res = res + "\"m4\":\"" +EquipmentBuffer[n].m4.ToString() + "\",";
      res = res + "\"m5\":\"" +EquipmentBuffer[n].m5.ToString() + "\",";
      res = res + "\"m6\":\"" +EquipmentBuffer[n].m6.ToString() + "\",";

      res = res + "\"l0\":\"" + EquipmentBuffer[n].l0.ToString() + "\",";
      res = res + "\"l1\":\"" + EquipmentBuffer[n].l1.ToString() + "\",";
      res = res + "\"l2\":\"" + EquipmentBuffer[n].l2.ToString() + "\",";
      res = res + "\"l3\":\"" +EquipmentBuffer[n].l3.ToString() + "\",";
      res = res + "\"l4\":\"" +EquipmentBuffer[n].l4.ToString() + "\",";
      res = res + "\"l5\":\"" +EquipmentBuffer[n].l5.ToString() + "\",";
      res = res + "\"l6\":\"" +EquipmentBuffer[n].l6.ToString() + "\",";

      res = res + "\"t1\":\"" + EquipmentBuffer[n].t1.ToString() + "\",";
      res = res + "\"t2\":\"" + EquipmentBuffer[n].t2.ToString() + "\",";
      res = res + "\"t3\":\"" + EquipmentBuffer[n].t3.ToString() + "\",";
      res = res + "\"t4\":\"" +EquipmentBuffer[n].t4.ToString() + "\",";
      res = res + "\"t5\":\"" +EquipmentBuffer[n].t5.ToString() + "\",";
      res = res + "\"t6\":\"" +EquipmentBuffer[n].t6.ToString() + "\",";

      res = res + "\"b1\":\"" + EquipmentBuffer[n].b1.ToString() + "\",";
      res = res + "\"b2\":\"" + EquipmentBuffer[n].b2.ToString() + "\",";
      res = res + "\"b3\":\"" +EquipmentBuffer[n].b3.ToString() + "\",";

      res = res + "\"t\":\"" +EquipmentBuffer[n].t.ToString() + "\",";
      res = res + "\"l\":\"" +EquipmentBuffer[n].l.ToString() + "\"";
      res += " }";



      return res;
    }

    /// <summary>
    /// Polls ThingWorx for the active line: it POSTs the CreateRequestToThingWorx body, logs the
    /// reply in chunks, parses a flat JSON reply into TWBufferBuffer, then copies N into
    /// EquipmentBuffer.n. It runs on the UI thread from the timer tick, so the window waits while a
    /// server that does not answer runs out the 5000 ms timeout.
    /// </summary>
    private void SendRobotDataToThingWorx()
    {
      string User = ""; 
      string Pswd = ""; 
      string Host = "";
      string Thing = "";
      string Service = "";
      string Key = "";


// Host info
      Host = ServerIPTextBox.Text; 

      // The host box text is used as typed, port included. The thing and service names come from
      // the active line's parameters.
      Thing = EquipmentParameters[ThingWorxConnectionActiveLine].ThingName; 
      Service = EquipmentParameters[ThingWorxConnectionActiveLine].ServiceName; 


// AppKey and 
      Key = ServerAppKeyTextBox.Text;
      string req = "";
      HttpWebResponse httpWebResponse = null;
      // Any state other than the http button being checked selects https, including both radio
      // buttons unchecked.
      if(ServerIPHttpProtocolRadioButton.Checked )
      {
        req += HostPrefix;
      }
      else
      {
        req += HostPrefix2;
      }
      req = req+Host + ThingsPrefix + Thing+ ServicesPrefix + Service + AppKeyPrefix + Key + DataPrefix;

      try
      {
// Make request 
      HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(req);
      string reqstr = User + ":" + Pswd;
        reqstr = Convert.ToBase64String(Encoding.Default.GetBytes(reqstr));
        // The app key is sent twice: in the query string and in an appKey header.
        httpWebRequest.Headers["appKey"] = Key;
        httpWebRequest.Method = "POST";
        httpWebRequest.ContentType = "application/json";
        httpWebRequest.Accept = "application/json";
        string requestData = CreateRequestToThingWorx(ThingWorxConnectionActiveLine);
        // ContentLength counts the UTF-8 bytes, so the declared length stays right for non-ASCII
        // text too.
        byte[] dataBytes = System.Text.Encoding.UTF8.GetBytes(requestData);

// request and get response
        httpWebRequest.ContentLength = dataBytes.Length;
        // The timeout is set before the body is written, so it bounds the connection in
        // GetRequestStream as well as GetResponse.
        httpWebRequest.Timeout = 5000;
        Stream requestStream = httpWebRequest.GetRequestStream();
        requestStream.Write(dataBytes, 0, dataBytes.Length);
        requestStream.Close();

          string responseString = "";
          httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
          if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.Forbidden)
            { ThingWorxPrintLog( "(404) ThingWorx request processing error");}
          else if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            { ThingWorxPrintLog("(401) ThingWorx request processing error");}
          else if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.OK)
            {ThingWorxPrintLog("(200) Successful submission of request to ThingWorx"); }

          Stream responseStream = httpWebResponse.GetResponseStream();
          Encoding encoding = Encoding.GetEncoding("utf-8");
          StreamReader drResponse = new StreamReader(responseStream, encoding);
          ThingWorxPrintLog("\r\nResponse stream received.");
          // The reply is read 256 characters at a time. Each chunk is logged as its own entry and
          // also added to responseString for parsing.
          char[] buffer = new char[256];
          int readBytes = drResponse.Read(buffer, 0, 256);
          while (readBytes > 0)
          {
            string str = new String(buffer, 0, readBytes);
            ThingWorxPrintLog(str);
            responseString  += str;
            readBytes = drResponse.Read(buffer, 0, 256);
          }
          ThingWorxPrintLog("");
          httpWebResponse.Close();
          drResponse.Close();
          httpWebResponse.Close();

//----------------------------
// Job with the ready data
          string data = responseString.Trim();
          if(data != "")
          {
            int l = data.Length; 
          
            if(data.Substring(0,1)=="{")
            {
              // Drops the first and last characters, taking the last one to be the closing brace,
              // then splits on commas and each pair on colons. Nested objects or commas inside
              // values split pairs apart, and a pair with no colon is skipped.
              data = data.Substring(1,l-2);
              string[] s1 = data.Split(new char[] { ',' });
              int ll = s1.Length;
              string s2;

              for (int i = 0; i < ll; i++)
              {
                 s2 = s1[i].Trim();
                 string[] s3 = s2.Split(new char[] { ':' });
                 if(s3.Length >=2)
                 {
                   s2 = s3[0].Trim();
                   // Keys are matched with their quotes and case, so N matches but n does not.
                   // Values must be bare numbers: {"N":5,"X":150.7} stores N 5 and X 150, while a
                   // quoted value such as "N":"5" fails to parse and stores 0. Keys missing from
                   // the reply keep their previous values.
                   if( s2 == "\"N\"")
                   {
                      string S = TruncateStringByDot(s3[1].Trim());
                      TWBufferBuffer[ThingWorxConnectionActiveLine].N  = ConvertStrToIntOrZero(S);
                   }
                   else
                   if( s2 == "\"X\"")
                   {
                     TWBufferBuffer[ThingWorxConnectionActiveLine].X  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                   else
                   if( s2 == "\"Y\"")
                   {
                     TWBufferBuffer[ThingWorxConnectionActiveLine].Y  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));

                   }
                   else
                   if( s2 == "\"T\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].T  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                   else
                   if( s2 == "\"G\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].G  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                   else
                   if( s2 == "\"V\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].V  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                   else
                   if( s2 == "\"D1\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].D1  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                   else
                   if( s2 == "\"L0\"")
                   {
                     TWBufferBuffer[ThingWorxConnectionActiveLine].L0  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                   else
                   if( s2 == "\"L1\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].L1  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                    else
                   if( s2 == "\"L2\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].L2  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                    else
                   if( s2 == "\"L3\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].L3  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                   else
                   if( s2 == "\"L4\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].L4  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                    else
                   if( s2 == "\"P\"")
                   {
                      TWBufferBuffer[ThingWorxConnectionActiveLine].P  = ConvertStrToIntOrZero(TruncateStringByDot(s3[1].Trim()));
                   }
                }
              }
            }
          }
          if(ThingWorxConnectionActiveLine < EquipmentCount)
          {
            // Copies the command number back so the next request for this line reports it. This
            // runs even when the reply was empty or not parsed, using the N already stored.
            EquipmentBuffer[ThingWorxConnectionActiveLine].n =  TWBufferBuffer[ThingWorxConnectionActiveLine].N;
          }
       }
       catch (System.Net.HttpListenerException exp)
       { 
         int errCode = exp.HResult;
         ThingWorxPrintLog("Host "+Host+" transfer error> "+errCode);
       }
       catch(Exception exp)
       {
         ThingWorxPrintLog("Host "+Host+" connection error> "+exp.Message);
         // An error status comes with its response in the WebException. That response, or one
         // whose body failed to read, is closed so that its connection is freed.
         if (exp is WebException && ((WebException)exp).Response != null)
         {
           httpWebResponse = (HttpWebResponse)((WebException)exp).Response;
         }
         if (httpWebResponse != null)
         {
           httpWebResponse.Close();
         }
       }
 
    }

    private void SendRobotDataToVuforia()
    {
      string User = ""; 
      string Pswd = ""; 
      string Host = "";
      string Thing = "";
      string Service = "";
      string Key = "";


// Host info
      Host = VuforiaIPTextBox.Text; 

      Thing = "Monitor";
      // Reads ThingWorxConnectionActiveLine without advancing it. The ThingWorx tick advances the
      // counter after each poll, so this sends whichever line ThingWorx will poll next at the
      // moment it fires.
      Service = "Channel"+ ThingWorxConnectionActiveLine.ToString();


// AppKey and 
      Key = VuforiaAppKeyTextBox.Text;
      string req = HostPrefix+Host + ThingsPrefix + Thing+ ServicesPrefix + Service + AppKeyPrefix + Key + DataPrefix;
      HttpWebResponse httpWebResponse = null;

      try
      {
// Make request 
      HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(req);
      string reqstr = User + ":" + Pswd;
        reqstr = Convert.ToBase64String(Encoding.Default.GetBytes(reqstr));
        httpWebRequest.Headers["appKey"] = Key;
        httpWebRequest.Method = "POST";
        httpWebRequest.ContentType = "application/json";
        httpWebRequest.Accept = "application/json";
        string requestData = CreateRequestToThingWorx(ThingWorxConnectionActiveLine);
        byte[] dataBytes = System.Text.Encoding.UTF8.GetBytes(requestData);

// request and get response
        httpWebRequest.ContentLength = dataBytes.Length;
        httpWebRequest.Timeout = 5000;
        Stream requestStream = httpWebRequest.GetRequestStream();
        requestStream.Write(dataBytes, 0, dataBytes.Length);
        requestStream.Close();

          string responseString = "";
          httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
          if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.Forbidden)
            {  VuforiaProntLog( "(404) ThingWorx request processing error");}
          else if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            { VuforiaProntLog("(401) ThingWorx request processing error");}
          else if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.OK)
            {VuforiaProntLog("(200) Successful submission of request to ThingWorx"); }

          Stream responseStream = httpWebResponse.GetResponseStream();
          Encoding encoding = Encoding.GetEncoding("utf-8");
          StreamReader drResponse = new StreamReader(responseStream, encoding);
          VuforiaProntLog("Response stream received.");
          char[] buffer = new char[256];
          int readBytes = drResponse.Read(buffer, 0, 256);
          while (readBytes > 0)
          {
            string str = new String(buffer, 0, readBytes);
            VuforiaProntLog(str);
            responseString  += str;
            readBytes = drResponse.Read(buffer, 0, 256);
          }
          VuforiaProntLog("");
          httpWebResponse.Close();
          drResponse.Close();
          httpWebResponse.Close();
        }
       catch (System.Net.HttpListenerException exp)
       { 
         int errCode = exp.HResult;
         VuforiaProntLog("Host "+Host+" transfer error> "+errCode);
       }
       catch(Exception exp)
       {
         VuforiaProntLog("Host "+Host+" connection error> "+exp.Message);
         // An error status comes with its response in the WebException. That response, or one
         // whose body failed to read, is closed so that its connection is freed.
         if (exp is WebException && ((WebException)exp).Response != null)
         {
           httpWebResponse = (HttpWebResponse)((WebException)exp).Response;
         }
         if (httpWebResponse != null)
         {
           httpWebResponse.Close();
         }
       }
 
    }


    /// <summary>
    /// Each tick polls one line and then advances, so with five lines and 200 ms ticks each line is
    /// polled about once a second, and less often when requests are slow.
    /// </summary>
    private void SendingToThingWorxTimer_Tick(object sender, EventArgs e)
    {

      if(ThingWorxConnectionActiveLine >= 0 && ThingWorxConnectionActiveLine < EquipmentCount)
      {
        {
   
          SendRobotDataToThingWorx();
        
          if (ThingWorxConnectionActiveLine == 0 || ThingWorxConnectionActiveLine == 1)
          {
            if (Simulator2DViewport != null )
            {
              Simulator2DViewport.ProcessRobotCommang(
                ThingWorxConnectionActiveLine+1,
                TWBufferBuffer[ThingWorxConnectionActiveLine].N,
                TWBufferBuffer[ThingWorxConnectionActiveLine].X,
                TWBufferBuffer[ThingWorxConnectionActiveLine].Y,
                TWBufferBuffer[ThingWorxConnectionActiveLine].G,
                TWBufferBuffer[ThingWorxConnectionActiveLine].T,
                TWBufferBuffer[ThingWorxConnectionActiveLine].V
                );
            }
          }

          if (ThingWorxConnectionActiveLine == 2 || ThingWorxConnectionActiveLine == 3)
          {
            if (Simulator2DViewport != null )
            {
              Simulator2DViewport.ProcessTrafficLightsCommand(ThingWorxConnectionActiveLine-1,
                TWBufferBuffer[ThingWorxConnectionActiveLine].L1,
                TWBufferBuffer[ThingWorxConnectionActiveLine].L2,
                TWBufferBuffer[ThingWorxConnectionActiveLine].L3,
                TWBufferBuffer[ThingWorxConnectionActiveLine].L4);
            }
          }
        }
      }

      // Advances after the work, wrapping from 4 back to 0.
      ThingWorxConnectionActiveLine += 1;
      if(ThingWorxConnectionActiveLine >= EquipmentCount) {ThingWorxConnectionActiveLine = 0;}
    }

    /// <summary>
    /// Does not advance the line counter, and does nothing unless the Vuforia checkbox is checked.
    /// </summary>
    private void SendingToVuforiaTimer_Tick(object sender, EventArgs e)
    {
      if(SendDataToVuforiaCheckBox.Checked)
      {
        if(ThingWorxConnectionActiveLine >= 0 && ThingWorxConnectionActiveLine < EquipmentCount)
        {
          SendRobotDataToVuforia();
        }
      }
    }


#region ОБМЕН С подключенным оборудованием
    /// <summary>
    /// Called from Form1_Load. It binds myDelegate to ShowUDPMessageMethod before any receive
    /// thread can pass it to Invoke.
    /// </summary>
    private void CreateNetworkObjects()
    {
      myDelegate = new ShowUDPMessage(ShowUDPMessageMethod);
    }

    /// <summary>
    /// The button text follows whether a UdpClient reference is held, not whether the receive
    /// thread is alive.
    /// </summary>
    private void CheckStartStopUDPClient()
    {
      if(udpClient != null)
      {
          StartStopUDPButton.Text = "Stop equipment connection";  
      }
      else
      {
          StartStopUDPButton.Text = "Start equipment connection";  
      }
    }

    /// <summary>
    /// Tears down only when both the thread and the client exist. Thread.Abort raises
    /// ThreadAbortException in the receive loop, and closing the client releases port 8888 for a
    /// later start. Both references are set to null so the start and stop button sees the stopped
    /// state.
    /// </summary>
    private void StopUDPClient()
    {
      if(thread != null && udpClient != null)
      {
        thread.Abort();
        udpClient.Close();

        thread = null;
        udpClient = null;
      }
      EquipmentsPrintLog("UDPClient stopped");
      CheckStartStopUDPClient();
    }

    /// <summary>
    /// Stops any earlier thread and closes any earlier socket before binding again. A bind failure,
    /// for example when port 8888 is already taken, is logged and no thread starts.
    /// </summary>
    private void StartUDPClient()
    {
      if(thread != null)
      {
        thread.Abort();
      }

      if(udpClient != null)
      {
        udpClient.Close();
      }
        
      localPort = LocalUDPPort;


     //Создаем поток, который ожидает входящие сообщения. 
      try
      {
        udpClient = new UdpClient(localPort);
        thread = new Thread(new ThreadStart(ReceiveUDPMessage));
        thread.IsBackground = true;
        thread.Start();
        EquipmentsPrintLog("UDPClient started");
      }
      catch
      {
        EquipmentsPrintLog("UDPClient's start failed");
      }

      CheckStartStopUDPClient();
    }

    /// <summary>
    /// Loops for the life of the thread, with Receive blocking until a datagram arrives. The
    /// sender's address is not used, so frames reach a line only through the ID inside them. Bytes
    /// are decoded as ASCII, so values above 127 become question marks. Invoke waits until the UI
    /// thread has appended the text.
    /// </summary>
    private void ReceiveUDPMessage()
    {
      while (true)
      {
        try
        {
        //Если в очереди есть пакет, то udpClient.Receive() возвращает его. Иначе поток блокируется. 
          IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, 0); 
          Byte[] data = udpClient.Receive(ref ipEndPoint);
          if (data.Length > 0)
          {
            string stringData = Encoding.ASCII.GetString(data);
            this.Invoke(this.myDelegate, stringData);
          }
        }
        catch
        {
          //Если возникла ошибка, значит у нас проблема с сетью: отключен шнур, настройками IP и т.п. 
          string strOutMsg = "RemoteHost lost\n"; 
          // Any receive failure, including the socket being closed, is reported as a line of its
          // own, so it does not merge with the next frame, and the loop carries on.
          this.Invoke(this.myDelegate, strOutMsg);
        }
      }
    }

    /// <summary>
    /// Sends s to line n over the shared client. With dedupe on, text equal to the last one sent to
    /// that line is skipped: g:180:200:0:0:0#\n sent twice goes out once, until the values change.
    /// The text is recorded before the address is checked, and an empty text is recorded but never
    /// sent.
    /// </summary>
    private void SendUDPMessage(string s, int n)
    {

      if(udpClient != null && n >= 0 && n < EquipmentCount)
      {
        // Drop is true when the message should go out. It turns false only for a repeat while
        // dedupe is on.
        bool Drop = true;
        if(DropResendingCheckBox.Checked)
        {
          if( UDPSendingBuffer[n] == s )
          {
            Drop = false;
          }
        }

        if (Drop)
        {
          UDPSendingBuffer[n] = s;

          // The port comes from the team file. Zero, unparsable, missing or above 65535 falls back
          // to 8888.
          int port = ConvertStrToIntOrZero(EquipmentParameters[n].port ?? "");
          if(port <= 0 || port > 65535)
          {
            port = RemoteUDPPort;
          }

          IPAddress address;
          // An empty IP, or none before a team file is applied, sends to loopback. An IP that does
          // not parse is reported and nothing is sent.
          if(!String.IsNullOrEmpty(EquipmentParameters[n].IP))
          {
            if(!IPAddress.TryParse(EquipmentParameters[n].IP.Trim(), out address))
            {
              EquipmentsPrintLog("Error occurs for "+n.ToString());
              return;
            }
          }
          else
          {
            address = IPAddress.Parse("127.0.0.1");
          }
          IPEndPoint ipEP = new IPEndPoint(address, port);

        if (s != "")
        {
          Byte[] datagram = Encoding.ASCII.GetBytes(s);
          try
          {
            // A send is logged as successful only when some bytes went out. A socket error is
            // logged for the line and not retried.
            int b = udpClient.Send(datagram, datagram.Length, ipEP);
            if( b > 0 )
            {
              EquipmentsPrintLog("Message has been sent to "+n.ToString());
            }
          }
          catch
          {
            EquipmentsPrintLog("Error occurs for "+n.ToString());
          }
         }
        }
      }
    }

    /// <summary>
    /// Takes every complete line out of UDPReceiveBuffer, logs it and, with parsing on, stores its
    /// values for the line whose ID it carries. Text after the last line break stays for the next
    /// tick, so a frame split across datagrams joins up. A buffer of a single character waits, even
    /// when that character is a line break.
    /// </summary>
    private void ProcessUDPBuffer()
    {
      string s;
      string EquipmentType = "-";
      string EquipmentID = "0";

      string[] separator = {":"};   
      string[] separator1 = {"\n"};   
      string[] separator2 = {"#"};   

      if (UDPReceiveBuffer.Length > 1)
      {
        try
        {
          int ii = UDPReceiveBuffer.IndexOf("\n");
          while(ii >= 0)
          {
            // An empty line is removed and logged as an empty entry.
            if(ii == 0)
            {
              s = "";
              UDPReceiveBuffer = UDPReceiveBuffer.Substring(1,UDPReceiveBuffer.Length-1);
              EquipmentsRecievePrintLog(s);
            }
            else
            if (ii > 0)
            {
              // Takes the trimmed text before the line break and removes it, with the break, from
              // the buffer.
              s = UDPReceiveBuffer.Substring(0,ii).Trim();
              UDPReceiveBuffer = UDPReceiveBuffer.Substring(ii+1,UDPReceiveBuffer.Length-ii-1);
              EquipmentsRecievePrintLog(s);

              if(ParseEquipmentDataCheckBox.Checked)
              {
                // Everything from the first # on is ignored; the rest splits on colons, keeping
                // empty fields. M:7:1:100:200:300:400:500:600# gives type M, ID 7 and the values
                // 1, 100, 200, 300, 400, 500, 600. An empty field, as in M:7::5, parses to 0.
                int iii = s.IndexOf("#");
                if(iii >= 0)
                {
                  s = s.Substring(0,iii); 
                }
                string[] mas = s.Split(separator, StringSplitOptions.None);
                if(mas.Length >= 2)
                {
                  // At most ten values are stored, and the rest of datas is reset to 0, so a short
                  // frame clears older values.
                  int n = mas.Length-2;
                  if(n > 10) n = 10; 
                  EquipmentType = mas[0].Trim();
                  EquipmentID = mas[1].Trim();
                  // A frame whose ID matches no loaded line has been logged but is not stored.
                  int k = GetNumberByID(EquipmentID);
                  if (k >= 0 && k < EquipmentCount)
                  {
                    UDPDataBuffer[k].EquipmentType = EquipmentType;
                    UDPDataBuffer[k].EquipmentID = EquipmentID;
                    for (int j = 0; j < n; j++)
                    {
                      UDPDataBuffer[k].datas[j] = ConvertStrToIntOrZero(mas[j+2]);
                    }
                    for (int j = n; j < 10; j++)
                    {
                      UDPDataBuffer[k].datas[j] = 0;
                    }

                    if(k == 0 || k == 1 || k == 2)
                    {
                      if(UDPDataBuffer[k].EquipmentType == "M")
                      {
                        EquipmentBuffer[k].s = UDPDataBuffer[k].datas[0];
                        EquipmentBuffer[k].m1 = UDPDataBuffer[k].datas[1];
                        EquipmentBuffer[k].m2 = UDPDataBuffer[k].datas[2];
                        EquipmentBuffer[k].m3 = UDPDataBuffer[k].datas[3];
                        EquipmentBuffer[k].m4 = UDPDataBuffer[k].datas[4];
                        EquipmentBuffer[k].m5 = UDPDataBuffer[k].datas[5];
                        EquipmentBuffer[k].m6 = UDPDataBuffer[k].datas[6];
                      }
                      else
                      if(UDPDataBuffer[k].EquipmentType == "T")
                      {
                        EquipmentBuffer[k].s = UDPDataBuffer[k].datas[0];
                        EquipmentBuffer[k].t1 = UDPDataBuffer[k].datas[1];
                        EquipmentBuffer[k].t2 = UDPDataBuffer[k].datas[2];
                        EquipmentBuffer[k].t3 = UDPDataBuffer[k].datas[3];
                        EquipmentBuffer[k].t4 = UDPDataBuffer[k].datas[4];
                        EquipmentBuffer[k].t5 = UDPDataBuffer[k].datas[5];
                        EquipmentBuffer[k].t6 = UDPDataBuffer[k].datas[6];
                      }
                      else
                      if(UDPDataBuffer[k].EquipmentType == "L")
                      {
                        EquipmentBuffer[k].s = UDPDataBuffer[k].datas[0];
                        EquipmentBuffer[k].l1 = UDPDataBuffer[k].datas[1];
                        EquipmentBuffer[k].l2 = UDPDataBuffer[k].datas[2];
                        EquipmentBuffer[k].l3 = UDPDataBuffer[k].datas[3];
                        EquipmentBuffer[k].l4 = UDPDataBuffer[k].datas[4];
                        EquipmentBuffer[k].l5 = UDPDataBuffer[k].datas[5];
                        EquipmentBuffer[k].l6 = UDPDataBuffer[k].datas[6];
                      }
                    }
                    else
                    if (k == 3)
                    {
                      if(UDPDataBuffer[k].EquipmentType == "R")
                      {
                        EquipmentBuffer[k].s = UDPDataBuffer[k].datas[0];

                        EquipmentBuffer[k].p = UDPDataBuffer[k].datas[1];

                        EquipmentBuffer[k].b1 = UDPDataBuffer[k].datas[2];
                        EquipmentBuffer[k].b2 = UDPDataBuffer[k].datas[3];
                        EquipmentBuffer[k].b3 = UDPDataBuffer[k].datas[4];
                      }
                    }
                    else
                    if (k == 4 || k == 5 || k == 6 || k == 7)
                    {
                      if(UDPDataBuffer[k].EquipmentType == "L")
                      {
                        EquipmentBuffer[k].l0 = UDPDataBuffer[k].datas[0];
                        EquipmentBuffer[k].l1 = UDPDataBuffer[k].datas[1];
                        EquipmentBuffer[k].l2 = UDPDataBuffer[k].datas[2];
                        EquipmentBuffer[k].l3 = UDPDataBuffer[k].datas[3];
                      }
                    }
                  }
                }
              }
            }
            ii = UDPReceiveBuffer.IndexOf("\n");
          }
        }
        catch
        {
          // A parse exception ends this tick's loop. Lines already taken out of the buffer are not
          // processed again.
          EquipmentsRecievePrintLog("Read UDPReceive error");
        }
      }


// Генерация случайных данных

      if(GenerateRandomDataCheckBox.Checked)
      {
        // Runs after parsing on the same tick, so while checked it overwrites parsed and simulator
        // values for all five lines every 500 ms. n is left alone, so the command number sent back
        // to ThingWorx is kept.
        for(int i = 0; i < EquipmentCount; i++)
        {
          // Random.Next excludes its upper bound, so Next(0,2) gives 0 or 1. For example,
          // Next(0,4096) spans 0 to 4095 and Next(20,70) spans 20 to 69.
          EquipmentBuffer[i].s = rand.Next(0,2);
          EquipmentBuffer[i].p = rand.Next(0,2);
          EquipmentBuffer[i].c = rand.Next(0,500);
          EquipmentBuffer[i].m1 = rand.Next(0,4096);
          EquipmentBuffer[i].m2 = rand.Next(0,4096);
          EquipmentBuffer[i].m3 = rand.Next(0,4096);
          EquipmentBuffer[i].m4 = rand.Next(0,4096);
          EquipmentBuffer[i].m5 = rand.Next(0,1023);
          EquipmentBuffer[i].m6 = rand.Next(0,1023);
          EquipmentBuffer[i].l0 = rand.Next(0,2);
          EquipmentBuffer[i].l1 = rand.Next(0,2047);
          EquipmentBuffer[i].l2 = rand.Next(0,2047);
          EquipmentBuffer[i].l3 = rand.Next(0,2047);
          EquipmentBuffer[i].l4 = rand.Next(0,2047);
          EquipmentBuffer[i].l5 = rand.Next(0,2047);
          EquipmentBuffer[i].l6 = rand.Next(0,2047);
          EquipmentBuffer[i].t1 = rand.Next(20,70);
          EquipmentBuffer[i].t2 = rand.Next(20,70);
          EquipmentBuffer[i].t3 = rand.Next(20,70);
          EquipmentBuffer[i].t4 = rand.Next(20,70);
          EquipmentBuffer[i].t5 = rand.Next(20,70);
          EquipmentBuffer[i].t6 = rand.Next(20,70);
          EquipmentBuffer[i].b1 = rand.Next(0,63);
          EquipmentBuffer[i].b2 = rand.Next(0,63);
          EquipmentBuffer[i].b3 = rand.Next(0,63);
          EquipmentBuffer[i].t = rand.Next(0,2);
          EquipmentBuffer[i].l = rand.Next(0,2);

        }
      }

     }

    /// <summary>
    /// Runs on the UI thread through Invoke from ReceiveUDPMessage. Empty messages are ignored.
    /// </summary>
    private void ShowUDPMessageMethod(string message)
    {
      if(message.Length > 0)
      {
        UDPReceiveBuffer = UDPReceiveBuffer + message;
      }
    }

    /// <summary>
    /// Starts or stops the client and the send timer together. The constructor hides this button.
    /// </summary>
    private void StartStopUDPButton_Click(object sender, EventArgs e)
    {
      if (udpClient == null)
      {
        StartUDPClient();
        SendUDPDataTimer.Enabled = true;
      }
      else
      {
        StopUDPClient();
        SendUDPDataTimer.Enabled = false;
      }
    }



    /// <summary>
    /// Each tick builds one frame for the current line from TWBufferBuffer, sends it if that line's
    /// checkbox allows, then advances. Nothing happens, not even advancing, unless a client exists
    /// and at least one send checkbox is checked.
    /// </summary>
    private void SendUDPDataTimer_Tick(object sender, EventArgs e)
    {
      if(udpClient != null )
      {
       if(SendDataToEquipmentCheckBox.Checked || SendDataToControlsEquipmentCheckBox.Checked )
       {
          string s ="";

          if(UDPConnectionActiveLine >= 0 && UDPConnectionActiveLine < EquipmentCount)
          {

            if(UDPConnectionActiveLine == 0)
            {
              s = "g:";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].X.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].Y.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].T.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].G.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].V.ToString()+"#\n";
            }
            else
            if(UDPConnectionActiveLine == 1 || UDPConnectionActiveLine == 2)
            {
              s = "p:";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].X.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].Y.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].G.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].V.ToString()+"#\n";
            }
            else
            if(UDPConnectionActiveLine == 3)
            {
              s = "r:";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].L1.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].L2.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].L3.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].L4.ToString()+":0:#\n";
            }
            else
            if(UDPConnectionActiveLine == 4 || UDPConnectionActiveLine == 5 || UDPConnectionActiveLine == 6 || UDPConnectionActiveLine == 7 )
            {
              s = "l:";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].L0.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].L1.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].L2.ToString()+":";
              s = s+TWBufferBuffer[UDPConnectionActiveLine].L3.ToString()+"#\n";
            }

            if(UDPConnectionActiveLine >= 0 && UDPConnectionActiveLine <= 2)
            {
              if(SendDataToEquipmentCheckBox.Checked)
              {
                SendUDPMessage(s, UDPConnectionActiveLine);
                EquipmentsPrintLog("USP ["+UDPConnectionActiveLine.ToString()+"] <- "+s);
              }
            }
            if (UDPConnectionActiveLine >= 3)
            {
              if(SendDataToControlsEquipmentCheckBox.Checked)
              {

                SendUDPMessage(s, UDPConnectionActiveLine); 
                EquipmentsPrintLog("USP ["+UDPConnectionActiveLine.ToString()+"] <- "+s);
              }

            }
          }

          // Counts from 0 to 5 before wrapping, so a full cycle is six ticks and the last tick
          // sends nothing.
          UDPConnectionActiveLine +=1;
          if(UDPConnectionActiveLine > 5)
          {
            UDPConnectionActiveLine = 0;
          }

        }
      }
    }
#endregion


    /// <summary>
    /// Sets up the UDP delegate once the form has loaded.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
      CreateNetworkObjects();
    }

    private void ReadReadMessageTimer_Tick(object sender, EventArgs e)
    {
      ProcessUDPBuffer(); 
    }

    private void button8_Click(object sender, EventArgs e)
    {
      string s = "r";
      if(SelectiveTransmissionСheckBox.Checked)
      { 
        int a  = EquipmentComboBox.SelectedIndex;
        if(a>=0 && a <= 2 )
        {
          SendUDPMessage(s, a);
        }
      }
      else
      {
        SendUDPMessage(s, 0);
        SendUDPMessage(s, 1);
        SendUDPMessage(s, 2);
      }
    }

    /// <summary>
    /// Same as button8_Click, sending s.
    /// </summary>
    private void button7_Click(object sender, EventArgs e)
    {
      string s = "s";
      if(SelectiveTransmissionСheckBox.Checked)
      { 
        int a  = EquipmentComboBox.SelectedIndex;
        if(a>=0 && a <= 2 )
        {
          SendUDPMessage(s, a);
        }
      }
      else
      {
        SendUDPMessage(s, 0);
        SendUDPMessage(s, 1);
        SendUDPMessage(s, 2);
      }
    }

    private void button1_Click(object sender, EventArgs e)
    {

    }

    private void button2_Click(object sender, EventArgs e)
    {

    }

    private void CurrentDataNTextBox_TextChanged(object sender, EventArgs e)
    {

    }

    private void SendCurrentDataButton_Click(object sender, EventArgs e)
    {
      if(EquipmentComboBox.SelectedIndex == 0)
      {
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].N = ConvertStrToIntOrZero(CurrentDataNTextBox.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].X = ConvertStrToIntOrZero(textBox1.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].Y = ConvertStrToIntOrZero(textBox2.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].T = ConvertStrToIntOrZero(textBox3.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].G = ConvertStrToIntOrZero(textBox4.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].V = ConvertStrToIntOrZero(textBox5.Text);
      }
      else
      if(EquipmentComboBox.SelectedIndex == 1 || EquipmentComboBox.SelectedIndex == 2)
      {
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].N = ConvertStrToIntOrZero(CurrentDataNTextBox.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].X = ConvertStrToIntOrZero(textBox1.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].Y = ConvertStrToIntOrZero(textBox2.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].T = ConvertStrToIntOrZero(textBox3.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].G = ConvertStrToIntOrZero(textBox4.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].V = ConvertStrToIntOrZero(textBox5.Text);
      }
      else
      if(EquipmentComboBox.SelectedIndex == 3)
      {
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].N = ConvertStrToIntOrZero(CurrentDataNTextBox.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].L0 = ConvertStrToIntOrZero(textBox10.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].L1 = ConvertStrToIntOrZero(textBox6.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].L2 = ConvertStrToIntOrZero(textBox7.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].L3 = ConvertStrToIntOrZero(textBox8.Text);
      }
      else
      if(EquipmentComboBox.SelectedIndex == 4 || EquipmentComboBox.SelectedIndex == 5 || EquipmentComboBox.SelectedIndex == 6 || EquipmentComboBox.SelectedIndex == 7 )
      {
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].N = ConvertStrToIntOrZero(CurrentDataNTextBox.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].L1 = ConvertStrToIntOrZero(textBox6.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].L2 = ConvertStrToIntOrZero(textBox7.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].L3 = ConvertStrToIntOrZero(textBox8.Text);
        TWBufferBuffer[EquipmentComboBox.SelectedIndex].L4 = ConvertStrToIntOrZero(textBox9.Text);
      }

    }

    private void LoadCurrentDataButton_Click(object sender, EventArgs e)
    {
      if(EquipmentComboBox.SelectedIndex == 0)
      {
        CurrentDataNTextBox.Text = TWBufferBuffer[0].N.ToString();
        textBox1.Text = TWBufferBuffer[0].X.ToString();
        textBox2.Text = TWBufferBuffer[0].Y.ToString();
        textBox3.Text = TWBufferBuffer[0].T.ToString();
        textBox4.Text = TWBufferBuffer[0].G.ToString();
        textBox5.Text = TWBufferBuffer[0].V.ToString();
      }
      else
      if(EquipmentComboBox.SelectedIndex == 1 || EquipmentComboBox.SelectedIndex == 2)
      {
        CurrentDataNTextBox.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].N.ToString();
        textBox1.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].X.ToString();
        textBox2.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].Y.ToString();
        textBox3.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].T.ToString();
        textBox4.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].G.ToString();
        textBox5.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].V.ToString();
      }
      else
      if(EquipmentComboBox.SelectedIndex == 3)
      {
        CurrentDataNTextBox.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].N.ToString();
        textBox6.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].L1.ToString();
        textBox7.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].L2.ToString();
        textBox8.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].L3.ToString();
        textBox9.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].L4.ToString();
      }
      else
      if(EquipmentComboBox.SelectedIndex == 4 || EquipmentComboBox.SelectedIndex == 5 || EquipmentComboBox.SelectedIndex == 6 || EquipmentComboBox.SelectedIndex == 7 )
      {
        CurrentDataNTextBox.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].N.ToString();
        textBox10.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].L0.ToString();
        textBox6.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].L1.ToString();
        textBox7.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].L2.ToString();
        textBox8.Text = TWBufferBuffer[EquipmentComboBox.SelectedIndex].L3.ToString();
      }

    }

    private void button1_Click_1(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Handler of button1; sends 1 in the same way as button8_Click.
    /// </summary>
    private void button1_Click_2(object sender, EventArgs e)
    {
      string s = "1";
      if(SelectiveTransmissionСheckBox.Checked)
      { 
        int a  = EquipmentComboBox.SelectedIndex;
        if(a>=0 && a <= 2 )
        {
          SendUDPMessage(s, a);
        }
      }
      else
      {
        SendUDPMessage(s, 0);
        SendUDPMessage(s, 1);
        SendUDPMessage(s, 2);
      }
    }

    /// <summary>
    /// Handler of button2; sends 3 in the same way.
    /// </summary>
    private void button2_Click_1(object sender, EventArgs e)
    {
      string s = "3";
      if(SelectiveTransmissionСheckBox.Checked)
      { 
        int a  = EquipmentComboBox.SelectedIndex;
        if(a>=0 && a <= 2 )
        {
          SendUDPMessage(s, a);
        }
      }
      else
      {
        SendUDPMessage(s, 0);
        SendUDPMessage(s, 1);
        SendUDPMessage(s, 2);
      }
    }

    /// <summary>
    /// Handler of button3; sends 2 in the same way.
    /// </summary>
    private void button3_Click_1(object sender, EventArgs e)
    {
      string s = "2";
      if(SelectiveTransmissionСheckBox.Checked)
      { 
        int a  = EquipmentComboBox.SelectedIndex;
        if(a>=0 && a <= 2 )
        {
          SendUDPMessage(s, a);
        }
      }
      else
      {
        SendUDPMessage(s, 0);
        SendUDPMessage(s, 1);
        SendUDPMessage(s, 2);
      }
    }

    private void SendDataToEquipmentCheckBox_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Team 6, following the same pattern as button4_Click.
    /// </summary>
    private void LoadTeam6DataButton_Click(object sender, EventArgs e)
    {
      LoadServersData(5);
      LoadEquipmentParameters("_Team6.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 6";
    }

    private void LoadTeam7DataButton_Click(object sender, EventArgs e)
    {
      LoadServersData(6);
      LoadEquipmentParameters("_Team7.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 7";
    }

    private void LoadTeam8DataButton_Click(object sender, EventArgs e)
    {
      LoadServersData(7);
      LoadEquipmentParameters("_Team8.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 8";
    }

    private void LoadTeam9DataButton_Click(object sender, EventArgs e)
    {
      LoadServersData(8);
      LoadEquipmentParameters("_Team9.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 9";
    }

    /// <summary>
    /// Shows the simulator window; Form1_FormClosed hides it again.
    /// </summary>
    private void ShowVisualizerButton_Click(object sender, EventArgs e)
    {
      if(Simulator2DViewport != null )
      {
        Simulator2DViewport.Visible = true;
      }

    }

    /// <summary>
    /// Asks the simulator for its state on every click, so the button text follows the simulator's
    /// actual state.
    /// </summary>
    private void StartStopSimulationButton_Click(object sender, EventArgs e)
    {
      if(Simulator2DViewport != null )
      {
        bool run = Simulator2DViewport.GetSimulationState();
        if(run)
        {
          Simulator2DViewport.StopSimulation();
          StartStopSimulationButton.Text = "Start Simulation";
        }
        else
        {
          Simulator2DViewport.StartSimulation();
          StartStopSimulationButton.Text = "Stop Simulation";
        }
      }
    }

    private void button6_Click_1(object sender, EventArgs e)
    {
      LoadServersData(9);
      LoadEquipmentParameters("_Team10.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 10";
    }

    private void button5_Click_1(object sender, EventArgs e)
    {
      LoadServersData(10);
      LoadEquipmentParameters("_Team11.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 11";
    }

    private void button4_Click_1(object sender, EventArgs e)
    {
      LoadServersData(11);
      LoadEquipmentParameters("_Team12.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 12";
    }

    private void button14_Click(object sender, EventArgs e)
    {
      LoadServersData(12);
      LoadEquipmentParameters("_Team13.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 13";
    }

    private void button13_Click(object sender, EventArgs e)
    {
      LoadServersData(13);
      LoadEquipmentParameters("_Team14.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 14";
    }

    private void button12_Click(object sender, EventArgs e)
    {
      LoadServersData(14);
      LoadEquipmentParameters("_Team15.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 15";
    }

    private void button11_Click(object sender, EventArgs e)
    {
      LoadServersData(15);
      LoadEquipmentParameters("_Team16.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 16";
    }

    private void button10_Click(object sender, EventArgs e)
    {
      LoadServersData(16);
      LoadEquipmentParameters("_Team17.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 17";
    }

    private void button9_Click(object sender, EventArgs e)
    {
      LoadServersData(17);
      LoadEquipmentParameters("_Team18.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 18";
    }

    private void button17_Click(object sender, EventArgs e)
    {
      LoadServersData(18);
      LoadEquipmentParameters("_Team19.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 19";
    }

    private void button16_Click(object sender, EventArgs e)
    {
      LoadServersData(19);
      LoadEquipmentParameters("_Team20.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 20";
    }

    private void button15_Click(object sender, EventArgs e)
    {
      LoadServersData(20);
      LoadEquipmentParameters("_Team21.txt");
      ShowEquipmentParameters();
      TeamNameTextBox.Text = "Team 21";
    }

    /// <summary>
    /// Handler of the Check and set button. It parses the first five lines of the raw text box into
    /// EquipmentParameters, with the same rules as LoadEquipmentParameters, then refreshes the
    /// list. The changes apply to the next ThingWorx poll and UDP send. Fewer than five lines
    /// changes nothing and logs nothing, and the success message is logged even if some lines were
    /// skipped.
    /// </summary>
    private void button4_Click_2(object sender, EventArgs e)
    {
      string[] separator = {";"};
   
      try
      {
        string[] lines = RawEquipmentParametersTextBox.Lines;
        if( lines.Length >= EquipmentCount)
        { 
          for (int jj = 0; jj < EquipmentCount; jj++ )
          {
            string[] mas = lines[jj].Split(separator, StringSplitOptions.RemoveEmptyEntries);
            if (mas.Length >= 5)
            {
              EquipmentParameters[jj].ID = mas[0].Trim();
              EquipmentParameters[jj].IP = mas[1].Trim();
              EquipmentParameters[jj].port =  mas[2].Trim();
              EquipmentParameters[jj].ThingName = mas[3].Trim();
              EquipmentParameters[jj].ServiceName = mas[4].Trim();
            }
          }
          ShowEquipmentParameters();
          PrintLog("Setup parameters complete");
        }
      }
      catch
      {
        PrintLog("Error of reading Team Info");
      }
    }

        /// <summary>
        /// Disposes the components container, which holds the timers, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout that also sets behaviour: the timer intervals and which timers
        /// start enabled, the checked defaults of several checkboxes, the two combo box items, and
        /// the wiring of Click and Tick events to handlers whose names often differ from their
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label2 = new System.Windows.Forms.Label();
            this.LoadTeam1DataButton = new System.Windows.Forms.Button();
            this.TuneListBox = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.EquipmentComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.EquipmentViewerTextBox = new System.Windows.Forms.TextBox();
            this.TWViewerTextBox = new System.Windows.Forms.TextBox();
            this.UDPDataViewTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ShowTransmissionTimer = new System.Windows.Forms.Timer(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.ServerIPTextBox = new System.Windows.Forms.TextBox();
            this.SendDataToEquipmentCheckBox = new System.Windows.Forms.CheckBox();
            this.ServerAppKeyTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ReportLogListBox = new System.Windows.Forms.ListBox();
            this.label9 = new System.Windows.Forms.Label();
            this.StartStopThingWorxConnectionButton = new System.Windows.Forms.Button();
            this.StartStopUDPButton = new System.Windows.Forms.Button();
            this.TWLogListBox = new System.Windows.Forms.ListBox();
            this.UDPLogListBox = new System.Windows.Forms.ListBox();
            this.SendingToThingWorxTimer = new System.Windows.Forms.Timer(this.components);
            this.SendUDPDataTimer = new System.Windows.Forms.Timer(this.components);
            this.ReadReadMessageTimer = new System.Windows.Forms.Timer(this.components);
            this.UDPRecieveLogListBox = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.SendCurrentDataButton = new System.Windows.Forms.Button();
            this.LoadCurrentDataButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.CurrentDataNTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ParseEquipmentDataCheckBox = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.GenerateRandomDataCheckBox = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.TeamNameTextBox = new System.Windows.Forms.TextBox();
            this.TWViewerLastDataTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.DropResendingCheckBox = new System.Windows.Forms.CheckBox();
            this.SendDataToControlsEquipmentCheckBox = new System.Windows.Forms.CheckBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.VuforiaAppKeyTextBox = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.VuforiaIPTextBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.SendDataToVuforiaCheckBox = new System.Windows.Forms.CheckBox();
            this.VuforiaLogListBox = new System.Windows.Forms.ListBox();
            this.SelectiveTransmissionСheckBox = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.SendingToVuforiaTimer = new System.Windows.Forms.Timer(this.components);
            this.label31 = new System.Windows.Forms.Label();
            this.ShowVisualizerButton = new System.Windows.Forms.Button();
            this.StartStopSimulationButton = new System.Windows.Forms.Button();
            this.SendSimMonitoringCheckBox = new System.Windows.Forms.CheckBox();
            this.ServerIPHttpProtocolRadioButton = new System.Windows.Forms.RadioButton();
            this.ServerIPHttpsProtocolRadioButton = new System.Windows.Forms.RadioButton();
            this.RawEquipmentParametersTextBox = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.LoadTeam1ServerButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1043, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Connection and Equipment parameters";
            // 
            // LoadTeam1DataButton
            // 
            this.LoadTeam1DataButton.Location = new System.Drawing.Point(1046, 171);
            this.LoadTeam1DataButton.Name = "LoadTeam1DataButton";
            this.LoadTeam1DataButton.Size = new System.Drawing.Size(345, 27);
            this.LoadTeam1DataButton.TabIndex = 4;
            this.LoadTeam1DataButton.Text = "Load equipment parameters from file  (  vvvv  )";
            this.LoadTeam1DataButton.UseVisualStyleBackColor = true;
            this.LoadTeam1DataButton.Click += new System.EventHandler(this.button3_Click);
            // 
            // TuneListBox
            // 
            this.TuneListBox.FormattingEnabled = true;
            this.TuneListBox.HorizontalScrollbar = true;
            this.TuneListBox.Location = new System.Drawing.Point(1046, 336);
            this.TuneListBox.Name = "TuneListBox";
            this.TuneListBox.ScrollAlwaysVisible = true;
            this.TuneListBox.Size = new System.Drawing.Size(344, 225);
            this.TuneListBox.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(776, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Transmission Viewer";
            // 
            // EquipmentComboBox
            // 
            this.EquipmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EquipmentComboBox.FormattingEnabled = true;
            this.EquipmentComboBox.Items.AddRange(new object[] {
            "0: Palletizer",
            "1: Palletizer"});
            this.EquipmentComboBox.Location = new System.Drawing.Point(749, 66);
            this.EquipmentComboBox.Name = "EquipmentComboBox";
            this.EquipmentComboBox.Size = new System.Drawing.Size(206, 21);
            this.EquipmentComboBox.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(797, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "From Item";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(877, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "From Thing";
            // 
            // EquipmentViewerTextBox
            // 
            this.EquipmentViewerTextBox.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.EquipmentViewerTextBox.Location = new System.Drawing.Point(800, 112);
            this.EquipmentViewerTextBox.Multiline = true;
            this.EquipmentViewerTextBox.Name = "EquipmentViewerTextBox";
            this.EquipmentViewerTextBox.Size = new System.Drawing.Size(74, 641);
            this.EquipmentViewerTextBox.TabIndex = 13;
            // 
            // TWViewerTextBox
            // 
            this.TWViewerTextBox.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.TWViewerTextBox.Location = new System.Drawing.Point(880, 112);
            this.TWViewerTextBox.Multiline = true;
            this.TWViewerTextBox.Name = "TWViewerTextBox";
            this.TWViewerTextBox.Size = new System.Drawing.Size(75, 641);
            this.TWViewerTextBox.TabIndex = 14;
            // 
            // UDPDataViewTextBox
            // 
            this.UDPDataViewTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UDPDataViewTextBox.Location = new System.Drawing.Point(720, 112);
            this.UDPDataViewTextBox.Multiline = true;
            this.UDPDataViewTextBox.Name = "UDPDataViewTextBox";
            this.UDPDataViewTextBox.Size = new System.Drawing.Size(74, 641);
            this.UDPDataViewTextBox.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(717, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "UDP";
            // 
            // ShowTransmissionTimer
            // 
            this.ShowTransmissionTimer.Enabled = true;
            this.ShowTransmissionTimer.Interval = 1000;
            this.ShowTransmissionTimer.Tick += new System.EventHandler(this.ShowTransmissionTimer_Tick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1042, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Server IP";
            // 
            // ServerIPTextBox
            // 
            this.ServerIPTextBox.Location = new System.Drawing.Point(1099, 82);
            this.ServerIPTextBox.Name = "ServerIPTextBox";
            this.ServerIPTextBox.Size = new System.Drawing.Size(215, 20);
            this.ServerIPTextBox.TabIndex = 18;
            // 
            // SendDataToEquipmentCheckBox
            // 
            this.SendDataToEquipmentCheckBox.AutoSize = true;
            this.SendDataToEquipmentCheckBox.Location = new System.Drawing.Point(20, 275);
            this.SendDataToEquipmentCheckBox.Name = "SendDataToEquipmentCheckBox";
            this.SendDataToEquipmentCheckBox.Size = new System.Drawing.Size(130, 17);
            this.SendDataToEquipmentCheckBox.TabIndex = 19;
            this.SendDataToEquipmentCheckBox.Text = "Send Data To Robots";
            this.SendDataToEquipmentCheckBox.UseVisualStyleBackColor = true;
            this.SendDataToEquipmentCheckBox.CheckedChanged += new System.EventHandler(this.SendDataToEquipmentCheckBox_CheckedChanged);
            // 
            // ServerAppKeyTextBox
            // 
            this.ServerAppKeyTextBox.Location = new System.Drawing.Point(1099, 105);
            this.ServerAppKeyTextBox.Name = "ServerAppKeyTextBox";
            this.ServerAppKeyTextBox.Size = new System.Drawing.Size(215, 20);
            this.ServerAppKeyTextBox.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1042, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "AppKey";
            // 
            // ReportLogListBox
            // 
            this.ReportLogListBox.FormattingEnabled = true;
            this.ReportLogListBox.HorizontalScrollbar = true;
            this.ReportLogListBox.Location = new System.Drawing.Point(447, 411);
            this.ReportLogListBox.Name = "ReportLogListBox";
            this.ReportLogListBox.ScrollAlwaysVisible = true;
            this.ReportLogListBox.Size = new System.Drawing.Size(254, 342);
            this.ReportLogListBox.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Connection tools";
            // 
            // StartStopThingWorxConnectionButton
            // 
            this.StartStopThingWorxConnectionButton.Location = new System.Drawing.Point(232, 37);
            this.StartStopThingWorxConnectionButton.Name = "StartStopThingWorxConnectionButton";
            this.StartStopThingWorxConnectionButton.Size = new System.Drawing.Size(199, 40);
            this.StartStopThingWorxConnectionButton.TabIndex = 24;
            this.StartStopThingWorxConnectionButton.Text = "Start ThingWorx connection";
            this.StartStopThingWorxConnectionButton.UseVisualStyleBackColor = true;
            this.StartStopThingWorxConnectionButton.Click += new System.EventHandler(this.StartStopThingWorxConnectionButton_Click);
            // 
            // StartStopUDPButton
            // 
            this.StartStopUDPButton.Location = new System.Drawing.Point(232, 301);
            this.StartStopUDPButton.Name = "StartStopUDPButton";
            this.StartStopUDPButton.Size = new System.Drawing.Size(199, 40);
            this.StartStopUDPButton.TabIndex = 25;
            this.StartStopUDPButton.Text = "Start equipment connection";
            this.StartStopUDPButton.UseVisualStyleBackColor = true;
            this.StartStopUDPButton.Click += new System.EventHandler(this.StartStopUDPButton_Click);
            // 
            // TWLogListBox
            // 
            this.TWLogListBox.FormattingEnabled = true;
            this.TWLogListBox.HorizontalScrollbar = true;
            this.TWLogListBox.Location = new System.Drawing.Point(8, 83);
            this.TWLogListBox.Name = "TWLogListBox";
            this.TWLogListBox.ScrollAlwaysVisible = true;
            this.TWLogListBox.Size = new System.Drawing.Size(423, 186);
            this.TWLogListBox.TabIndex = 26;
            // 
            // UDPLogListBox
            // 
            this.UDPLogListBox.FormattingEnabled = true;
            this.UDPLogListBox.HorizontalScrollbar = true;
            this.UDPLogListBox.Location = new System.Drawing.Point(8, 348);
            this.UDPLogListBox.Name = "UDPLogListBox";
            this.UDPLogListBox.ScrollAlwaysVisible = true;
            this.UDPLogListBox.Size = new System.Drawing.Size(423, 199);
            this.UDPLogListBox.TabIndex = 27;
            // 
            // SendingToThingWorxTimer
            // 
            this.SendingToThingWorxTimer.Interval = 200;
            this.SendingToThingWorxTimer.Tick += new System.EventHandler(this.SendingToThingWorxTimer_Tick);
            // 
            // SendUDPDataTimer
            // 
            this.SendUDPDataTimer.Tick += new System.EventHandler(this.SendUDPDataTimer_Tick);
            // 
            // ReadReadMessageTimer
            // 
            this.ReadReadMessageTimer.Enabled = true;
            this.ReadReadMessageTimer.Interval = 500;
            this.ReadReadMessageTimer.Tick += new System.EventHandler(this.ReadReadMessageTimer_Tick);
            // 
            // UDPRecieveLogListBox
            // 
            this.UDPRecieveLogListBox.FormattingEnabled = true;
            this.UDPRecieveLogListBox.HorizontalScrollbar = true;
            this.UDPRecieveLogListBox.Location = new System.Drawing.Point(8, 557);
            this.UDPRecieveLogListBox.Name = "UDPRecieveLogListBox";
            this.UDPRecieveLogListBox.ScrollAlwaysVisible = true;
            this.UDPRecieveLogListBox.Size = new System.Drawing.Size(423, 199);
            this.UDPRecieveLogListBox.TabIndex = 28;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(437, 138);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 29;
            this.label10.Text = "SpecialActivity";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(447, 272);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(163, 28);
            this.button7.TabIndex = 30;
            this.button7.Text = "Send S(stop response)";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(447, 241);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(163, 28);
            this.button8.TabIndex = 31;
            this.button8.Text = "Send R(response) to robots";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // SendCurrentDataButton
            // 
            this.SendCurrentDataButton.Location = new System.Drawing.Point(538, 20);
            this.SendCurrentDataButton.Name = "SendCurrentDataButton";
            this.SendCurrentDataButton.Size = new System.Drawing.Size(81, 53);
            this.SendCurrentDataButton.TabIndex = 34;
            this.SendCurrentDataButton.Text = "Setup for selected";
            this.SendCurrentDataButton.UseVisualStyleBackColor = true;
            this.SendCurrentDataButton.Click += new System.EventHandler(this.SendCurrentDataButton_Click);
            // 
            // LoadCurrentDataButton
            // 
            this.LoadCurrentDataButton.Location = new System.Drawing.Point(538, 76);
            this.LoadCurrentDataButton.Name = "LoadCurrentDataButton";
            this.LoadCurrentDataButton.Size = new System.Drawing.Size(81, 57);
            this.LoadCurrentDataButton.TabIndex = 35;
            this.LoadCurrentDataButton.Text = "Load from selected";
            this.LoadCurrentDataButton.UseVisualStyleBackColor = true;
            this.LoadCurrentDataButton.Click += new System.EventHandler(this.LoadCurrentDataButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(629, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "N";
            // 
            // CurrentDataNTextBox
            // 
            this.CurrentDataNTextBox.Location = new System.Drawing.Point(652, 41);
            this.CurrentDataNTextBox.Name = "CurrentDataNTextBox";
            this.CurrentDataNTextBox.Size = new System.Drawing.Size(49, 20);
            this.CurrentDataNTextBox.TabIndex = 37;
            this.CurrentDataNTextBox.Text = "0";
            this.CurrentDataNTextBox.TextChanged += new System.EventHandler(this.CurrentDataNTextBox_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label11.Location = new System.Drawing.Point(625, 17);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 13);
            this.label11.TabIndex = 38;
            this.label11.Text = "Current data";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(652, 73);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(49, 20);
            this.textBox1.TabIndex = 40;
            this.textBox1.Text = "180";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(629, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 13);
            this.label12.TabIndex = 39;
            this.label12.Text = "X";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(652, 104);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(49, 20);
            this.textBox2.TabIndex = 42;
            this.textBox2.Text = "200";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(629, 107);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 13);
            this.label13.TabIndex = 41;
            this.label13.Text = "Y";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(652, 135);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(49, 20);
            this.textBox3.TabIndex = 44;
            this.textBox3.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(629, 138);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 13);
            this.label14.TabIndex = 43;
            this.label14.Text = "T";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(652, 168);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(49, 20);
            this.textBox4.TabIndex = 46;
            this.textBox4.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(629, 171);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 13);
            this.label15.TabIndex = 45;
            this.label15.Text = "G";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(652, 199);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(49, 20);
            this.textBox5.TabIndex = 48;
            this.textBox5.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(629, 202);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 13);
            this.label16.TabIndex = 47;
            this.label16.Text = "V";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(652, 260);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(49, 20);
            this.textBox6.TabIndex = 50;
            this.textBox6.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(629, 263);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 13);
            this.label17.TabIndex = 49;
            this.label17.Text = "L1";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(652, 293);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(49, 20);
            this.textBox7.TabIndex = 52;
            this.textBox7.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(629, 296);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(19, 13);
            this.label18.TabIndex = 51;
            this.label18.Text = "L2";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(652, 326);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(49, 20);
            this.textBox8.TabIndex = 54;
            this.textBox8.Text = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(629, 329);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 13);
            this.label19.TabIndex = 53;
            this.label19.Text = "L3";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(652, 359);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(49, 20);
            this.textBox9.TabIndex = 56;
            this.textBox9.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(629, 362);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 13);
            this.label20.TabIndex = 55;
            this.label20.Text = "L4";
            // 
            // ParseEquipmentDataCheckBox
            // 
            this.ParseEquipmentDataCheckBox.AutoSize = true;
            this.ParseEquipmentDataCheckBox.Checked = true;
            this.ParseEquipmentDataCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ParseEquipmentDataCheckBox.Location = new System.Drawing.Point(20, 325);
            this.ParseEquipmentDataCheckBox.Name = "ParseEquipmentDataCheckBox";
            this.ParseEquipmentDataCheckBox.Size = new System.Drawing.Size(158, 17);
            this.ParseEquipmentDataCheckBox.TabIndex = 57;
            this.ParseEquipmentDataCheckBox.Text = "Parse Data From Equipment";
            this.ParseEquipmentDataCheckBox.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(447, 304);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(163, 28);
            this.button1.TabIndex = 58;
            this.button1.Text = "Send 1 (start position)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(447, 370);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(163, 28);
            this.button2.TabIndex = 59;
            this.button2.Text = "Send 3 (relax) to robots";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // GenerateRandomDataCheckBox
            // 
            this.GenerateRandomDataCheckBox.AutoSize = true;
            this.GenerateRandomDataCheckBox.Location = new System.Drawing.Point(461, 157);
            this.GenerateRandomDataCheckBox.Name = "GenerateRandomDataCheckBox";
            this.GenerateRandomDataCheckBox.Size = new System.Drawing.Size(139, 17);
            this.GenerateRandomDataCheckBox.TabIndex = 60;
            this.GenerateRandomDataCheckBox.Text = "Generate Random Data";
            this.GenerateRandomDataCheckBox.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(447, 337);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(163, 28);
            this.button3.TabIndex = 61;
            this.button3.Text = "Send 2 (parking) to robots";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(1042, 61);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(34, 13);
            this.label21.TabIndex = 62;
            this.label21.Text = "Team";
            // 
            // TeamNameTextBox
            // 
            this.TeamNameTextBox.Enabled = false;
            this.TeamNameTextBox.Location = new System.Drawing.Point(1099, 59);
            this.TeamNameTextBox.Name = "TeamNameTextBox";
            this.TeamNameTextBox.Size = new System.Drawing.Size(215, 20);
            this.TeamNameTextBox.TabIndex = 63;
            // 
            // TWViewerLastDataTextBox
            // 
            this.TWViewerLastDataTextBox.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.TWViewerLastDataTextBox.Location = new System.Drawing.Point(961, 112);
            this.TWViewerLastDataTextBox.Multiline = true;
            this.TWViewerLastDataTextBox.Name = "TWViewerLastDataTextBox";
            this.TWViewerLastDataTextBox.Size = new System.Drawing.Size(75, 641);
            this.TWViewerLastDataTextBox.TabIndex = 65;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(958, 96);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(71, 13);
            this.label22.TabIndex = 64;
            this.label22.Text = "Last TWData";
            // 
            // DropResendingCheckBox
            // 
            this.DropResendingCheckBox.AutoSize = true;
            this.DropResendingCheckBox.Checked = true;
            this.DropResendingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DropResendingCheckBox.Location = new System.Drawing.Point(32, 298);
            this.DropResendingCheckBox.Name = "DropResendingCheckBox";
            this.DropResendingCheckBox.Size = new System.Drawing.Size(171, 17);
            this.DropResendingCheckBox.TabIndex = 66;
            this.DropResendingCheckBox.Text = "Block Resending Transmission";
            this.DropResendingCheckBox.UseVisualStyleBackColor = true;
            // 
            // SendDataToControlsEquipmentCheckBox
            // 
            this.SendDataToControlsEquipmentCheckBox.AutoSize = true;
            this.SendDataToControlsEquipmentCheckBox.Location = new System.Drawing.Point(186, 275);
            this.SendDataToControlsEquipmentCheckBox.Name = "SendDataToControlsEquipmentCheckBox";
            this.SendDataToControlsEquipmentCheckBox.Size = new System.Drawing.Size(134, 17);
            this.SendDataToControlsEquipmentCheckBox.TabIndex = 67;
            this.SendDataToControlsEquipmentCheckBox.Text = "Send Data To Controls";
            this.SendDataToControlsEquipmentCheckBox.UseVisualStyleBackColor = true;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(652, 228);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(49, 20);
            this.textBox10.TabIndex = 69;
            this.textBox10.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(629, 231);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(19, 13);
            this.label23.TabIndex = 68;
            this.label23.Text = "L0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(1043, 575);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 13);
            this.label24.TabIndex = 70;
            this.label24.Text = "Vuforia connection";
            // 
            // VuforiaAppKeyTextBox
            // 
            this.VuforiaAppKeyTextBox.Location = new System.Drawing.Point(1099, 627);
            this.VuforiaAppKeyTextBox.Name = "VuforiaAppKeyTextBox";
            this.VuforiaAppKeyTextBox.Size = new System.Drawing.Size(215, 20);
            this.VuforiaAppKeyTextBox.TabIndex = 74;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(1042, 630);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 13);
            this.label25.TabIndex = 73;
            this.label25.Text = "AppKey";
            // 
            // VuforiaIPTextBox
            // 
            this.VuforiaIPTextBox.Location = new System.Drawing.Point(1099, 604);
            this.VuforiaIPTextBox.Name = "VuforiaIPTextBox";
            this.VuforiaIPTextBox.Size = new System.Drawing.Size(215, 20);
            this.VuforiaIPTextBox.TabIndex = 72;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(1042, 607);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(51, 13);
            this.label26.TabIndex = 71;
            this.label26.Text = "Server IP";
            // 
            // SendDataToVuforiaCheckBox
            // 
            this.SendDataToVuforiaCheckBox.AutoSize = true;
            this.SendDataToVuforiaCheckBox.Location = new System.Drawing.Point(1148, 575);
            this.SendDataToVuforiaCheckBox.Name = "SendDataToVuforiaCheckBox";
            this.SendDataToVuforiaCheckBox.Size = new System.Drawing.Size(123, 17);
            this.SendDataToVuforiaCheckBox.TabIndex = 75;
            this.SendDataToVuforiaCheckBox.Text = "Send data to Vuforia";
            this.SendDataToVuforiaCheckBox.UseVisualStyleBackColor = true;
            // 
            // VuforiaLogListBox
            // 
            this.VuforiaLogListBox.FormattingEnabled = true;
            this.VuforiaLogListBox.HorizontalScrollbar = true;
            this.VuforiaLogListBox.Location = new System.Drawing.Point(1045, 653);
            this.VuforiaLogListBox.Name = "VuforiaLogListBox";
            this.VuforiaLogListBox.ScrollAlwaysVisible = true;
            this.VuforiaLogListBox.Size = new System.Drawing.Size(345, 95);
            this.VuforiaLogListBox.TabIndex = 76;
            // 
            // SelectiveTransmissionСheckBox
            // 
            this.SelectiveTransmissionСheckBox.AutoSize = true;
            this.SelectiveTransmissionСheckBox.Checked = true;
            this.SelectiveTransmissionСheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SelectiveTransmissionСheckBox.Location = new System.Drawing.Point(461, 218);
            this.SelectiveTransmissionСheckBox.Name = "SelectiveTransmissionСheckBox";
            this.SelectiveTransmissionСheckBox.Size = new System.Drawing.Size(115, 17);
            this.SelectiveTransmissionСheckBox.TabIndex = 77;
            this.SelectiveTransmissionСheckBox.Text = "Selective Dispatch";
            this.SelectiveTransmissionСheckBox.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(1329, 566);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(37, 13);
            this.label27.TabIndex = 78;
            this.label27.Text = "Thing:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(1330, 588);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(42, 13);
            this.label28.TabIndex = 79;
            this.label28.Text = "Monitor";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(1330, 632);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(54, 13);
            this.label29.TabIndex = 81;
            this.label29.Text = "ChannelN";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(1329, 611);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(51, 13);
            this.label30.TabIndex = 80;
            this.label30.Text = "Services:";
            // 
            // SendingToVuforiaTimer
            // 
            this.SendingToVuforiaTimer.Interval = 200;
            this.SendingToVuforiaTimer.Tick += new System.EventHandler(this.SendingToVuforiaTimer_Tick);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(1417, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(115, 13);
            this.label31.TabIndex = 82;
            this.label31.Text = "SmartFactory Simulator";
            // 
            // ShowVisualizerButton
            // 
            this.ShowVisualizerButton.Location = new System.Drawing.Point(1422, 40);
            this.ShowVisualizerButton.Name = "ShowVisualizerButton";
            this.ShowVisualizerButton.Size = new System.Drawing.Size(143, 33);
            this.ShowVisualizerButton.TabIndex = 87;
            this.ShowVisualizerButton.Text = "Show Simulator Viewport";
            this.ShowVisualizerButton.UseVisualStyleBackColor = true;
            this.ShowVisualizerButton.Click += new System.EventHandler(this.ShowVisualizerButton_Click);
            // 
            // StartStopSimulationButton
            // 
            this.StartStopSimulationButton.Location = new System.Drawing.Point(1422, 104);
            this.StartStopSimulationButton.Name = "StartStopSimulationButton";
            this.StartStopSimulationButton.Size = new System.Drawing.Size(143, 33);
            this.StartStopSimulationButton.TabIndex = 88;
            this.StartStopSimulationButton.Text = "Start Simulation";
            this.StartStopSimulationButton.UseVisualStyleBackColor = true;
            this.StartStopSimulationButton.Click += new System.EventHandler(this.StartStopSimulationButton_Click);
            // 
            // SendSimMonitoringCheckBox
            // 
            this.SendSimMonitoringCheckBox.AutoSize = true;
            this.SendSimMonitoringCheckBox.Location = new System.Drawing.Point(1422, 157);
            this.SendSimMonitoringCheckBox.Name = "SendSimMonitoringCheckBox";
            this.SendSimMonitoringCheckBox.Size = new System.Drawing.Size(146, 17);
            this.SendSimMonitoringCheckBox.TabIndex = 89;
            this.SendSimMonitoringCheckBox.Text = "Send Data from Simulator";
            this.SendSimMonitoringCheckBox.UseVisualStyleBackColor = true;
            // 
            // ServerIPHttpProtocolRadioButton
            // 
            this.ServerIPHttpProtocolRadioButton.AutoSize = true;
            this.ServerIPHttpProtocolRadioButton.Checked = true;
            this.ServerIPHttpProtocolRadioButton.Location = new System.Drawing.Point(1319, 83);
            this.ServerIPHttpProtocolRadioButton.Name = "ServerIPHttpProtocolRadioButton";
            this.ServerIPHttpProtocolRadioButton.Size = new System.Drawing.Size(43, 17);
            this.ServerIPHttpProtocolRadioButton.TabIndex = 102;
            this.ServerIPHttpProtocolRadioButton.TabStop = true;
            this.ServerIPHttpProtocolRadioButton.Text = "http";
            this.ServerIPHttpProtocolRadioButton.UseVisualStyleBackColor = true;
            // 
            // ServerIPHttpsProtocolRadioButton
            // 
            this.ServerIPHttpsProtocolRadioButton.AutoSize = true;
            this.ServerIPHttpsProtocolRadioButton.Location = new System.Drawing.Point(1368, 83);
            this.ServerIPHttpsProtocolRadioButton.Name = "ServerIPHttpsProtocolRadioButton";
            this.ServerIPHttpsProtocolRadioButton.Size = new System.Drawing.Size(48, 17);
            this.ServerIPHttpsProtocolRadioButton.TabIndex = 103;
            this.ServerIPHttpsProtocolRadioButton.Text = "https";
            this.ServerIPHttpsProtocolRadioButton.UseVisualStyleBackColor = true;
            // 
            // RawEquipmentParametersTextBox
            // 
            this.RawEquipmentParametersTextBox.Location = new System.Drawing.Point(1046, 202);
            this.RawEquipmentParametersTextBox.Multiline = true;
            this.RawEquipmentParametersTextBox.Name = "RawEquipmentParametersTextBox";
            this.RawEquipmentParametersTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.RawEquipmentParametersTextBox.Size = new System.Drawing.Size(345, 101);
            this.RawEquipmentParametersTextBox.TabIndex = 104;
            this.RawEquipmentParametersTextBox.Text = resources.GetString("RawEquipmentParametersTextBox.Text");
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(1046, 307);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(345, 23);
            this.button4.TabIndex = 105;
            this.button4.Text = "vvv  Check and set parameters  vvv";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_2);
            // 
            // LoadTeam1ServerButton
            // 
            this.LoadTeam1ServerButton.Location = new System.Drawing.Point(1046, 135);
            this.LoadTeam1ServerButton.Name = "LoadTeam1ServerButton";
            this.LoadTeam1ServerButton.Size = new System.Drawing.Size(345, 27);
            this.LoadTeam1ServerButton.TabIndex = 106;
            this.LoadTeam1ServerButton.Text = "Load server parameters from file  (  ^^^^  )";
            this.LoadTeam1ServerButton.UseVisualStyleBackColor = true;
            this.LoadTeam1ServerButton.Click += new System.EventHandler(this.LoadTeam1ServerButton_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label32);
            this.panel1.Location = new System.Drawing.Point(1410, 192);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(157, 258);
            this.panel1.TabIndex = 107;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(11, 14);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(93, 65);
            this.label32.TabIndex = 0;
            this.label32.Text = "<---------\r\nAlways use 5 lines\r\n\r\nSoftware simulate\r\nfive equipments ";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1584, 761);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.LoadTeam1ServerButton);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.RawEquipmentParametersTextBox);
            this.Controls.Add(this.ServerIPHttpsProtocolRadioButton);
            this.Controls.Add(this.ServerIPHttpProtocolRadioButton);
            this.Controls.Add(this.SendSimMonitoringCheckBox);
            this.Controls.Add(this.StartStopSimulationButton);
            this.Controls.Add(this.ShowVisualizerButton);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.SelectiveTransmissionСheckBox);
            this.Controls.Add(this.VuforiaLogListBox);
            this.Controls.Add(this.SendDataToVuforiaCheckBox);
            this.Controls.Add(this.VuforiaAppKeyTextBox);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.VuforiaIPTextBox);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.SendDataToControlsEquipmentCheckBox);
            this.Controls.Add(this.DropResendingCheckBox);
            this.Controls.Add(this.TWViewerLastDataTextBox);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.TeamNameTextBox);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.GenerateRandomDataCheckBox);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ParseEquipmentDataCheckBox);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.CurrentDataNTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LoadCurrentDataButton);
            this.Controls.Add(this.SendCurrentDataButton);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.UDPRecieveLogListBox);
            this.Controls.Add(this.UDPLogListBox);
            this.Controls.Add(this.TWLogListBox);
            this.Controls.Add(this.StartStopUDPButton);
            this.Controls.Add(this.StartStopThingWorxConnectionButton);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ReportLogListBox);
            this.Controls.Add(this.ServerAppKeyTextBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.SendDataToEquipmentCheckBox);
            this.Controls.Add(this.ServerIPTextBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.UDPDataViewTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TWViewerTextBox);
            this.Controls.Add(this.EquipmentViewerTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.EquipmentComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TuneListBox);
            this.Controls.Add(this.LoadTeam1DataButton);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = " IoT  Control Center";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
  }
}
