/*
 * Feeds C_Sensor.Add raw text and checks what lands in its queues: one set per PARAM line, one
 * string per VERS line and one int per wave value. It also checks the ArgumentException raised for
 * malformed, non-numeric, short or out-of-range lines. Each test builds a fresh sensor, so every
 * queue starts empty.
 */
using System;
using Xunit;

namespace VetGuard_GUI.Tests
{
    /// <summary>
    /// The lines C_Sensor.Add reads, and its error paths
    /// </summary>
    public class SensorTests
    {
        #region Readings

        [Fact]
        public void Add_EcgParam_CombinesHeartRateBytes()
        {
            C_Sensor sensor = new C_Sensor();
            // The fields 1 and 44 are expected to give a heart rate of 300, which equals 1 * 256 +
            // 44.
            sensor.Add("ECG:PARAM 3 1 20 -5 44\r\n");
            C_ECG_Param ecg = sensor.q_ecg_param.Dequeue();
            Assert.Equal(new[] { 3, 300, 20, -5 }, new[] { ecg.Status, ecg.HeartRate, ecg.RespRate, ecg.ST_Level });
        }

        [Fact]
        public void Add_NipbParam_DoublesCuffPressure()
        {
            C_Sensor sensor = new C_Sensor();
            // A cuff field of 250 is expected to read back as 500, twice its value.
            sensor.Add("NIPB:PARAM 1 250 120 90 80\r\n");
            C_NIPB_Param nipb = sensor.q_nipb_param.Dequeue();
            Assert.Equal(new[] { 1, 500, 120, 90, 80 }, new[] { nipb.Status, nipb.CuffPressure, nipb.SySPressure, nipb.MeanPressure, nipb.DiaPressure });
        }

        [Fact]
        public void Add_Spo2Param_NonZeroStatusGivesMarkers()
        {
            C_Sensor sensor = new C_Sensor();
            // Two lines in one call queue two sets in order. With status 2, the fields 150 and 300
            // come back as 127 and 255, while the status-0 set keeps its values.
            sensor.Add("SPO2:PARAM 0 97 110\r\nSPO2:PARAM 2 150 300\r\n");
            C_SPO2_Param spo2 = sensor.q_spo2_param.Dequeue();
            Assert.Equal(new[] { 0, 97, 110 }, new[] { spo2.Status, spo2.Sat, spo2.PulseRate });
            spo2 = sensor.q_spo2_param.Dequeue();
            Assert.Equal(new[] { 2, 127, 255 }, new[] { spo2.Status, spo2.Sat, spo2.PulseRate });
        }

        [Fact]
        public void Add_TempParam_AddsTenths()
        {
            C_Sensor sensor = new C_Sensor();
            // Whole degrees 38 and tenths 5 are expected to give 38.5, compared to six decimal
            // places.
            sensor.Add("TEMP:PARAM 1 38 5\r\n");
            C_Temp_Param temp = sensor.q_temp_param.Dequeue();
            Assert.Equal(1, temp.Status);
            Assert.Equal(38.5, temp.Temperature, 6);
        }

        [Fact]
        public void Add_Versions_QueuesBoth()
        {
            C_Sensor sensor = new C_Sensor();
            sensor.Add("VERS:HW HW-1.02\r\nVERS:SW SW-2.10\r\n");
            Assert.Equal("HW-1.02", sensor.q_hw_version.Dequeue());
            Assert.Equal("SW-2.10", sensor.q_sw_version.Dequeue());
        }

        [Fact]
        public void Add_Waves_QueueSamples()
        {
            C_Sensor sensor = new C_Sensor();
            // The lines here end with \r\n, a bare \n and a lone \r, and each one still queues its
            // wave values in order.
            sensor.Add("ECG:WAVE 1 -2 3\r\nSPO2:WAVE 4 5\nRESP:WAVE 6\r");
            Assert.Equal(new[] { 1, -2, 3 }, sensor.q_ecg_wave.ToArray());
            Assert.Equal(new[] { 4, 5 }, sensor.q_spo2_wave.ToArray());
            Assert.Equal(new[] { 6 }, sensor.q_resp_wave.ToArray());
        }

        [Fact]
        public void UncheckedConstructors_BuildSetsFromRawValues()
        {
            // These constructors take raw fields without Add's checks, yet still combine or scale
            // them. Saturation 150 stays 150 here, where Add returned 127.
            Assert.Equal(300, new C_ECG_Param(70, 1, 44, 0, 0).HeartRate);
            Assert.Equal(500, new C_NIPB_Param(0, 250, 0, 0, 0).CuffPressure);
            Assert.Equal(150, new C_SPO2_Param(2, 150, 300).Sat);
            Assert.Equal(38.5, new C_Temp_Param(0, 38, 5).Temperature, 6);
        }

        #endregion

        #region Bad lines

        /// <summary>
        /// Each case gives the expected start of the message and the ParamName. Lines lacking a
        /// colon before the first space fail as General, while non-numeric or missing fields name
        /// the whole group and out-of-range values name the single field.
        /// </summary>
        [Theory]
        [InlineData("ECG PARAM 1", "Wrong line format", "General")]
        [InlineData("ECG WAVE:1", "Wrong line format", "General")]
        [InlineData("ECG:WAVE 1 x", "Data not a number", "ECG wave")]
        [InlineData("ECG:PARAM 0 1 x 0 0", "Data not a number", "ECG parameters")]
        [InlineData("ECG:PARAM 64 0 0 0 0", "Data out of range", "ECG status")]
        [InlineData("NIPB:PARAM 0 501 0 0 0", "Data out of range", "NIPB cuff pressure")]
        [InlineData("NIPB:PARAM 0 1 2 3", "Missing data", "NIPB parameters")]
        [InlineData("SPO2:PARAM 0 101 60", "Data out of range", "SPO2 saturation")]
        [InlineData("TEMP:PARAM 0 45 10", "Data out of range", "TEMP temperature")]
        [InlineData("VERS:SW 123456", "Data out of range", "SW version")]
        [InlineData("VERS:HW ", "Data out of range", "HW version")]
        public void Add_BadLine_ThrowsReasonAndParameter(string strLine, string strReason, string strParam)
        {
            // The line end is appended so each case is a complete line. Because Message also
            // carries the parameter name, only its start is compared.
            ArgumentException ex = Assert.Throws<ArgumentException>(() => new C_Sensor().Add(strLine + "\r\n"));
            Assert.StartsWith(strReason, ex.Message);
            Assert.Equal(strParam, ex.ParamName);
        }

        #endregion
    }
}
