using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace VetGuard_GUI
{
    /// <summary> Main window
    /// CTOR: lists the serial ports and prepares the traces
    /// METHODS: connects to the controller, hands its lines to the sensor and shows readings and waves
    /// </summary>
    public partial class Form1 : Form
    {
        #region Class variables

        // connection to the controller
        SerialPort serialPort;

        // parser of the controller's lines
        C_Sensor sensor = new C_Sensor();

        // unfinished last line of the previous read
        string strRest = "";

        // newest versions of the board
        string strHwVersion = "-";
        string strSwVersion = "-";

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            cmbPort.Items.AddRange(SerialPort.GetPortNames());

            // each trace keeps its own samples
            picEcg.Tag = new Queue<int>();
            picSpo2.Tag = new Queue<int>();
            picResp.Tag = new Queue<int>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the chosen serial port; a failure shows its reason in the status line
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort != null) serialPort.Close();
                strRest = "";
                serialPort = new SerialPort(cmbPort.Text, 115200);
                serialPort.Open();
                lblStatus.Text = "Connected to " + serialPort.PortName;
            }
            catch (Exception ex) { lblStatus.Text = ex.Message; }
        }

        /// <summary>
        /// Reads what the port has received, hands every complete line to the sensor and shows the result
        /// </summary>
        private void tmrRead_Tick(object sender, EventArgs e)
        {
            if (serialPort == null || !serialPort.IsOpen || serialPort.BytesToRead == 0) return;

            // the last part has no line end yet and waits for the next read
            string[] strLines = (strRest + serialPort.ReadExisting()).Split('\n');
            strRest = strLines.Last();

            foreach (string strLine in strLines.Take(strLines.Length - 1))
            {
                try { sensor.Add(strLine); }
                catch (ArgumentException ex) { lblStatus.Text = ex.Message.Replace(Environment.NewLine, " "); }
            }

            C_ECG_Param ecg = Latest(sensor.q_ecg_param);
            if (ecg != null)
                lblEcg.Text = string.Format("ECG   status {0}   HR {1}   RR {2}   ST {3}", ecg.Status, ecg.HeartRate, ecg.RespRate, ecg.ST_Level);

            C_NIPB_Param nipb = Latest(sensor.q_nipb_param);
            if (nipb != null)
                lblNipb.Text = string.Format("NIPB   status {0}   cuff {1}   sys {2}   mean {3}   dia {4}", nipb.Status, nipb.CuffPressure, nipb.SySPressure, nipb.MeanPressure, nipb.DiaPressure);

            C_SPO2_Param spo2 = Latest(sensor.q_spo2_param);
            if (spo2 != null)
                lblSpo2.Text = string.Format("SPO2   status {0}   sat {1}   PR {2}", spo2.Status, spo2.Sat, spo2.PulseRate);

            C_Temp_Param temp = Latest(sensor.q_temp_param);
            if (temp != null)
                lblTemp.Text = string.Format("TEMP   status {0}   {1:0.0}", temp.Status, temp.Temperature);

            strHwVersion = Latest(sensor.q_hw_version) ?? strHwVersion;
            strSwVersion = Latest(sensor.q_sw_version) ?? strSwVersion;
            lblVersion.Text = string.Format("HW {0}   SW {1}", strHwVersion, strSwVersion);

            AddSamples(sensor.q_ecg_wave, picEcg);
            AddSamples(sensor.q_spo2_wave, picSpo2);
            AddSamples(sensor.q_resp_wave, picResp);
        }

        /// <summary>
        /// Empties the queue and returns its newest item, or null when it was empty
        /// </summary>
        private static T Latest<T>(Queue<T> q_items) where T : class
        {
            T item = null;
            while (q_items.Count > 0) item = q_items.Dequeue();
            return item;
        }

        /// <summary>
        /// Moves new samples to the trace, keeps the newest that fit its width and redraws it
        /// </summary>
        private static void AddSamples(Queue<int> q_new, PictureBox pic)
        {
            Queue<int> q_trace = (Queue<int>)pic.Tag;
            while (q_new.Count > 0) q_trace.Enqueue(q_new.Dequeue());
            while (q_trace.Count > pic.Width) q_trace.Dequeue();
            pic.Invalidate();
        }

        /// <summary>
        /// Draws a trace's samples one pixel apart, scaled to its height
        /// </summary>
        private void picWave_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            int[] i = ((Queue<int>)pic.Tag).ToArray();
            if (i.Length < 2) return;

            int iMin = i.Min();
            int iRange = Math.Max(1, i.Max() - iMin);
            Point[] points = i.Select((iValue, iX) => new Point(iX, pic.Height - 1 - (iValue - iMin) * (pic.Height - 1) / iRange)).ToArray();
            e.Graphics.DrawLines(Pens.Lime, points);
        }

        #endregion
    }
}
