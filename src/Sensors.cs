/*
 * Parses the monitor's text protocol into separate queues, one per kind of measurement.
 * C_Sensor.Add splits a message into lines of the form TYPE:KIND followed by space-separated
 * numbers. It puts WAVE samples straight into integer queues and passes PARAM lines whole to the
 * C_*_Param constructors. Those constructors re-split the line, parse and range-check the values,
 * and throw ArgumentException on any failure. The queues are public fields that Add only appends
 * to, and nothing in this code dequeues. Unrecognized types or kinds are skipped without error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VetGuard_GUI
{
    /// <summary> Sensor class
    /// CTOR: initializes the queues for parameters and waves
    /// METHODS: receives and parses information from ASCII format and saves it to the respective queues
    /// </summary>
    public class C_Sensor
    {
        #region Class variables

        // ECG
        public Queue<int> q_ecg_wave;
        /// <summary>
        /// Validated parameter records, one per accepted ECG:PARAM line, in arrival order.
        /// </summary>
        public Queue<C_ECG_Param> q_ecg_param;

        // NIPB
        public Queue<C_NIPB_Param> q_nipb_param;

        // SPO2
        public Queue<C_SPO2_Param> q_spo2_param;
        /// <summary>
        /// SPO2 wave samples, one integer per token on a SPO2:WAVE line, stored without any range
        /// check.
        /// </summary>
        public Queue<int> q_spo2_wave;

        // TEMP
        public Queue<C_Temp_Param> q_temp_param;

        // RESP
        public Queue<int> q_resp_wave;

        // Version
        public Queue<string> q_hw_version;
        /// <summary>
        /// Receives the first token of VERS:SW lines, while q_hw_version above receives VERS:HW
        /// tokens.
        /// </summary>
        public Queue<string> q_sw_version;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public C_Sensor()
        {

            // All queues start empty here, so Add can enqueue without null checks, and no code in
            // this file reassigns them.
            q_ecg_wave = new Queue<int>();
            q_ecg_param = new Queue<C_ECG_Param>();

            q_nipb_param = new Queue<C_NIPB_Param>();

            q_spo2_param = new Queue<C_SPO2_Param>();

            q_temp_param = new Queue<C_Temp_Param>();

            q_spo2_wave = new Queue<int>();

            q_resp_wave = new Queue<int>();

            q_hw_version = new Queue<string>();
            q_sw_version = new Queue<string>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Parse message from controller and add it the the corresponding queue
        /// </summary>
        /// <param name="s">string message from controller</param>
        public void Add(string s)
        {
            // Splitting on \r and \n as separate characters handles CRLF, lone CR and lone LF
            // alike, and RemoveEmptyEntries drops the blank piece between \r and \n, so an empty
            // message enqueues nothing. Lines are processed in order and an exception ends the
            // loop. Anything already enqueued from earlier lines, or from earlier samples on the
            // same wave line, stays in the queues.
            string[] strLines = s.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            // Read every line
            foreach (string sLine in strLines)
            {
                // check if correct name of type and data are separated and is in correct location
                if (sLine.IndexOf(':') == -1 || sLine.IndexOf(' ') < sLine.IndexOf(':'))
                    throw new ArgumentException("Wrong line format", "General");

                // get name of type and data
                string strType = sLine.Substring(0, sLine.IndexOf(":"));
                // The part between the first colon and the first space is the data kind.
                string strData = sLine.Substring(sLine.IndexOf(":") + 1, sLine.IndexOf(" ") - sLine.IndexOf(":") - 1);

                // load numbers in seperate array
                string[] strValues = sLine.Remove(0, sLine.IndexOf(" ")).Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                // save waves in queue and convert to integers
                switch (strType)
                {
                    // ECG
                    case "ECG":
                        // Kinds other than the listed ones fall through without error, so a line
                        // such as ECG:XYZ 1 2 is ignored.
                        switch (strData)
                        {
                            case "PARAM":
                                // The constructor receives the whole line and re-splits it itself,
                                // and any ArgumentException it raises reaches the caller of Add
                                // unchanged.
                                try { q_ecg_param.Enqueue(new C_ECG_Param(sLine)); }
                                catch { throw; }
                                break;

                            case "WAVE":
                                // Each token becomes one sample, so ECG:WAVE 12 15 18 enqueues 12,
                                // 15 and 18. A non-numeric token throws only after the tokens
                                // before it have been queued.
                                foreach (string strValue in strValues)
                                {
                                    try { q_ecg_wave.Enqueue(int.Parse(strValue)); }
                                    catch { throw new ArgumentException("Data not a number", "ECG wave"); }
                                }
                                break;
                        }
                        break;

                    // NIPB
                    case "NIPB":
                        switch (strData)
                        {
                            case "PARAM":
                                // NIPB accepts only PARAM lines, and no wave queue exists for it.
                                try { q_nipb_param.Enqueue(new C_NIPB_Param(sLine)); }
                                catch { throw; }
                                break;
                        }
                        break;

                    // SPO2
                    case "SPO2":
                        switch (strData)
                        {
                            case "PARAM":
                                try { q_spo2_param.Enqueue(new C_SPO2_Param(sLine)); }
                                catch { throw; }
                                break;

                            case "WAVE":
                                foreach (string strValue in strValues)
                                {
                                    try { q_spo2_wave.Enqueue(int.Parse(strValue)); }
                                    catch { throw new ArgumentException("Data not a number", "SPO2 wave"); }
                                }
                                break;
                        }
                        break;

                    // RESP
                    case "RESP":
                        switch (strData)
                        {
                            // RESP carries only wave samples, and a respiration rate value arrives
                            // instead inside the ECG parameter line.
                            case "WAVE":
                                foreach (string strValue in strValues)
                                {
                                    try { q_resp_wave.Enqueue(int.Parse(strValue)); }
                                    catch { throw new ArgumentException("Data not a number", "RESP wave"); }
                                }
                                break;
                        }
                        break;

                    // TEMP
                    case "TEMP":
                        switch (strData)
                        {
                            case "PARAM":
                                try { q_temp_param.Enqueue(new C_Temp_Param(sLine)); }
                                catch { throw; }
                                break;
                        }
                        break;

                    // Version
                    case "VERS":
                        switch (strData)
                        {
                            case "SW":
                                // Only the first token is checked, and it must be exactly seven
                                // characters.
                                if (strValues.Length > 0 && strValues[0].Count() == 7)
                                    q_sw_version.Enqueue(strValues[0]);
                                else
                                    throw new ArgumentException("Data out of range", "SW version");
                                break;

                            // HW follows the same seven-character rule as SW and fills
                            // q_hw_version.
                            case "HW":
                                if (strValues.Length > 0 && strValues[0].Count() == 7)
                                    q_hw_version.Enqueue(strValues[0]);
                                else
                                    throw new ArgumentException("Data out of range", "HW version");
                                break;
                        }
                        break;
                }
            }

        }
        #endregion
    }

    #region Parameter classes
    /// <summary>
    /// Holds one ECG reading whose values are read-only after construction. The string constructor
    /// enforces ranges and the integer constructor does not.
    /// </summary>
    public class C_ECG_Param
    {
        #region Class variables

        // properties
        int iStatus;
        /// <summary>
        /// Rebuilt from two byte-sized tokens, so it can exceed 255.
        /// </summary>
        int iHeartRate;
        int iRespRate;
        int iST_Level;


        #endregion

        #region Properties


        public int Status
        {
            get { return iStatus; }
        }

        public int HeartRate
        {
            get { return iHeartRate; }
        }

        public int RespRate
        {
            get { return iRespRate; }
        }

        public int ST_Level
        {
            get { return iST_Level; }
        }
        #endregion

        #region Methods
        public C_ECG_Param(string line)
        {
            int[] i = new int[4];
            string[] strValues;

            // Everything after the first space is the value list. With no space, IndexOf returns
            // -1 and Remove throws, which is reported as Wrong line format. Add never passes such
            // a line, but a direct caller can.
            try { strValues = line.Remove(0, line.IndexOf(" ")).Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries); }
            catch { throw new ArgumentException("Wrong line format", "ECG parameters"); }

            // Exactly five tokens are required, and too many tokens gets the same Missing data
            // message as too few.
            if (strValues.Count() < 5 || strValues.Count() > 5) throw new ArgumentException("Missing data", "ECG parameters");

            try
            {
                i[0] = int.Parse(strValues[0]);
                // The second token is the high byte and the fifth the low byte. ECG:PARAM 3 1 20
                // -5 44 gives heart rate 44 + 256*1 = 300, status 3, respiration rate 20 and ST
                // level -5.
                i[1] = int.Parse(strValues[4]) + 256 * int.Parse(strValues[1]);
                i[2] = int.Parse(strValues[2]);
                i[3] = int.Parse(strValues[3]);
            }
            catch { throw new ArgumentException("Data not a number", "ECG parameters"); }

            // Checks run in field order, so the first out-of-range value decides which exception
            // is thrown, and a failed constructor returns no object.
            if (i[0] >= 0 && i[0] < 64) iStatus = i[0];
            else throw new ArgumentException("Data out of range", "ECG status");

            if (i[1] >= 0 && i[1] <= 1000) iHeartRate = i[1];
            else throw new ArgumentException("Data out of range", "ECG heat-rate");

            if (i[2] >= 0 && i[2] <= 250) iRespRate = i[2];
            else throw new ArgumentException("Data out of range", "ECG respiration-rate");

            // ST level is the only value here allowed to be negative, from -100 to 100.
            if (i[3] >= -100 && i[3] <= 100) iST_Level = i[3];
            else throw new ArgumentException("Data out of range", "ST level");
        }

        /// <summary>
        /// Combines the heart rate the same way as the string constructor but skips every range
        /// check, so callers must pass values that are already valid.
        /// </summary>
        public C_ECG_Param(int status, int hr_msb, int hr_lsb, int rr, int stl)
        {
            iStatus = status;
            iHeartRate = hr_lsb + 256*hr_msb;
            iRespRate = rr;
            iST_Level = stl;
        }

        #endregion

    }

    /// <summary>
    /// Holds one NIPB reading, and as in the ECG class only the string constructor checks ranges.
    /// </summary>
    public class C_NIPB_Param
    {
        #region Class variables

        // properties
        int iStatus;
        int iCuffPressure;
        int iSySPressure;
        int iMeanPressure;
        int iDiaPressure;


        #endregion

        #region Properties

        public int Status
        {
            get { return iStatus; }
        }

        public int CuffPressure
        {
            get { return iCuffPressure; }
        }

        public int SySPressure
        {
            get { return iSySPressure; }
        }

        public int MeanPressure
        {
            get { return iMeanPressure; }
        }

        public int DiaPressure
        {
            get { return iDiaPressure; }
        }
        #endregion

        #region Methods
        public C_NIPB_Param(string line)
        {
            int[] i = new int[5];
            string[] strValues;

            try { strValues = line.Remove(0, line.IndexOf(" ")).Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries); }
            catch { throw new ArgumentException("Wrong line format", "NIPB parameters"); }

            // Exactly five tokens are required, in the order status, cuff, systolic, mean and
            // diastolic.
            if (strValues.Count() < 5 || strValues.Count() > 5) throw new ArgumentException("Missing data", "NIPB parameters");

            try
            {
                i[0] = int.Parse(strValues[0]); // status
                // The raw cuff token is doubled before checking, so the 0 to 1000 limit below
                // allows raw values 0 to 500. NIPB:PARAM 0 60 120 90 80 stores cuff pressure 120.
                i[1] = int.Parse(strValues[1]) * 2; // cuff pressure
                i[2] = int.Parse(strValues[2]); // systolic pressure
                i[3] = int.Parse(strValues[3]); // mean pressure
                i[4] = int.Parse(strValues[4]); // diastolic pressure
            }
            catch { throw new ArgumentException("Data not a number", "NIPB parameters"); }

            if (i[0] >= 0 && i[0] < 64) iStatus = i[0];
            else throw new ArgumentException("Data out of range", "NIPB status");

            if (i[1] >= 0 && i[1] <= 1000) iCuffPressure = i[1];
            else throw new ArgumentException("Data out of range", "NIPB cuff pressure");

            if (i[2] >= 0 && i[2] <= 250) iSySPressure = i[2];
            else throw new ArgumentException("Data out of range", "NIPB systolic pressure");

            if (i[3] >= 0 && i[3] <= 250) iMeanPressure = i[3];
            else throw new ArgumentException("Data out of range", "NIPB mean pressure");

            if (i[4] >= 0 && i[4] <= 250) iDiaPressure = i[4];
            else throw new ArgumentException("Data out of range", "NIPB diastolic pressure");
        }

        /// <summary>
        /// Doubles cp just as the parsing constructor does, so pass the raw token value and not the
        /// doubled one. No ranges are checked.
        /// </summary>
        public C_NIPB_Param(int status, int cp, int sp, int mp, int dp)
        {
            iStatus = status;
            iCuffPressure = cp*2;
            iSySPressure = sp;
            iMeanPressure = mp;
            iDiaPressure = dp;
        }

        #endregion
    }

    /// <summary>
    /// Holds one SPO2 reading. A nonzero status replaces saturation and pulse rate with the fixed
    /// values 127 and 255.
    /// </summary>
    public class C_SPO2_Param
    {
        #region Class variables

        // properties
        int iStatus;
        int iSat;
        int iPulseRate;


        #endregion

        #region Properties


        public int Status
        {
            get { return iStatus; }
        }

        public int Sat
        {
            get { return iSat; }
        }

        public int PulseRate
        {
            get { return iPulseRate; }
        }

        #endregion

        #region Methods
        public C_SPO2_Param(string line)
        {
            int[] i = new int[3];
            string[] strValues;

            try { strValues = line.Remove(0, line.IndexOf(" ")).Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries); }
            catch { throw new ArgumentException("Wrong line format", "SPO2 parameters"); }

            // Exactly three tokens are required, in the order status, saturation and pulse rate.
            if (strValues.Count() < 3 || strValues.Count() > 3) throw new ArgumentException("Missing data", "SPO2 parameters");

            try
            {
                i[0] = int.Parse(strValues[0]);
                i[1] = int.Parse(strValues[1]);
                i[2] = int.Parse(strValues[2]);
            }
            catch { throw new ArgumentException("Data not a number", "SPO2 parameters"); }

            if (i[0] >= 0 && i[0] <= 4) iStatus = i[0]; 
            else throw new ArgumentException("Data out of range", "SPO2 status");

            // All three tokens must still parse as integers, but with a nonzero status the
            // saturation and pulse tokens are not range-checked. SPO2:PARAM 2 98 70 yields
            // saturation 127 and pulse rate 255, while SPO2:PARAM 0 98 70 keeps 98 and 70.
            if (i[0] > 0) iSat = 127;
            else if (i[1] >= 0 && i[1] <= 100) iSat = i[1];
            else throw new ArgumentException("Data out of range", "SPO2 saturation");

            if (i[0] > 0) iPulseRate = 255;
            else if (i[2] >= 0 && i[2] <= 255) iPulseRate = i[2];
            else throw new ArgumentException("Data out of range", "SPO2 pulse-rate");


        }

        /// <summary>
        /// Stores the three values as given, without the status-based replacement or the range
        /// checks of the string constructor.
        /// </summary>
        public C_SPO2_Param(int status, int sat, int pr)
        {
            iStatus = status;
            iSat = sat;
            iPulseRate = pr;
        }

        #endregion
    }

    /// <summary>
    /// Holds one temperature reading built from an integer part and a tenths token.
    /// </summary>
    public class C_Temp_Param
    {
        #region Class variables

        // properties
        int iStatus;
        double dTemp;


        #endregion

        #region Properties


        public int Status
        {
            get { return iStatus; }
        }

        public double Temperature
        {
            get { return dTemp; }
        }

        #endregion

        #region Methods
        public C_Temp_Param(string line)
        {
            int i0;
            double d1;
            string[] strValues;

            try { strValues = line.Remove(0, line.IndexOf(" ")).Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries); }
            catch { throw new ArgumentException("Wrong line format", "TEMP parameters"); }
            
            if (strValues.Count() < 3 || strValues.Count() > 3) throw new ArgumentException("Missing data", "TEMP parameters");

            try
            {
                i0 = int.Parse(strValues[0]);
                // The third token counts tenths, so TEMP:PARAM 0 37 5 gives 37 + 5/10 = 37.5.
                // Dividing by 10d forces floating-point division, and integer division would drop
                // the tenths.
                d1 = int.Parse(strValues[1]) + int.Parse(strValues[2])/10d;
            }
            catch { throw new ArgumentException("Data not a number", "TEMP parameters"); }

            // Status may only be 0 or 1.
            if (i0 >= 0 && i0 <= 1) iStatus = i0;
            else throw new ArgumentException("Data out of range", "TEMP status");

            // Accepts 0 to 45.9 inclusive, checked on the combined value rather than on each
            // token.
            if (d1 >= 0 && d1 <= 45.9) dTemp = d1;
            else throw new ArgumentException("Data out of range", "TEMP temperature");

        }

        /// <summary>
        /// Uses the same integer-plus-tenths arithmetic without range checks, so 36 and 8 give
        /// 36.8.
        /// </summary>
        public C_Temp_Param(int status, int integral, int dec)
        {
            iStatus = status;
            dTemp = integral + dec/10d;
        }

        #endregion

    }

    #endregion
}
