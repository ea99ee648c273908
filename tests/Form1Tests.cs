/*
 * Drives the main window end to end. It first tries a failing port name, then makes a real
 * connection and waits while the window's timer reads controller lines. It then checks every
 * reading label, the version label, the status line and the three traces. Readings arrive only
 * through timer ticks, so the form must be shown and its messages pumped.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VetGuard_GUI.Tests
{
    /// <summary>
    /// The main window on the stand-in controller: run under stubs/controller.sh with stubs/example.txt
    /// </summary>
    public class Form1Tests
    {
        [Fact]
        public void Form1_ShowsControllerLines()
        {
            using (Form1 form = new Form1())
            {
                // Showing the form creates the window handles that DrawToBitmap needs further
                // down. The read timer ticks only while messages are pumped.
                form.Show();
                ToolStripItem lblStatus = ((StatusStrip)form.Controls["statusStrip1"]).Items["lblStatus"];
                Button btnConnect = (Button)form.Controls["btnConnect"];

                // an empty name shows its reason and the window goes on
                form.Controls["cmbPort"].Text = "";
                // Opening a port with an empty name fails inside btnConnect_Click, whose catch
                // writes the exception message to the status line instead of letting it escape.
                btnConnect.PerformClick();
                Assert.NotEqual("Not connected", lblStatus.Text);
                Assert.False(lblStatus.Text.StartsWith("Connected"));

                form.Controls["cmbPort"].Text = "/tmp/ttyVetGuard";
                btnConnect.PerformClick();
                Assert.Equal("Connected to /tmp/ttyVetGuard", lblStatus.Text);

                // the bad ECG line comes before the last TEMP line of every round
                DateTime dtEnd = DateTime.Now.AddSeconds(20);
                // With no Interval set, the read timer ticks every 100 ms, so DoEvents plus a 20
                // ms sleep lets several ticks run. The loop ends once the last TEMP reading and
                // the ECG error are both shown, or after 20 seconds.
                while (DateTime.Now < dtEnd && !(form.Controls["lblTemp"].Text.EndsWith("38.5") && lblStatus.Text.StartsWith("Data not a number")))
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                Assert.Equal("ECG   status 0   HR 300   RR 20   ST -5", form.Controls["lblEcg"].Text);
                Assert.Equal("NIPB   status 0   cuff 120   sys 120   mean 90   dia 80", form.Controls["lblNipb"].Text);
                Assert.Equal("SPO2   status 0   sat 97   PR 110", form.Controls["lblSpo2"].Text);
                Assert.Equal("TEMP   status 0   38.5", form.Controls["lblTemp"].Text);
                Assert.Equal("HW HW-1.02   SW SW-2.10", form.Controls["lblVersion"].Text);
                // The ArgumentException message puts the parameter name on its own line, which
                // Form1 turns into a space. The text stays until a later bad line replaces it.
                Assert.Equal("Data not a number Parameter name: ECG parameters", lblStatus.Text);

                foreach (string strTrace in new[] { "picEcg", "picSpo2", "picResp" })
                {
                    Control pic = form.Controls[strTrace];
                    using (Bitmap bmp = new Bitmap(pic.Width, pic.Height))
                    {
                        pic.DrawToBitmap(bmp, new Rectangle(0, 0, pic.Width, pic.Height));
                        // A lime pixel appears only if picWave_Paint drew lines, and that needs at
                        // least two samples in the trace.
                        Assert.True(Enumerable.Range(0, bmp.Width).Any(iX => Enumerable.Range(0, bmp.Height).Any(iY => bmp.GetPixel(iX, iY).ToArgb() == Color.Lime.ToArgb())), strTrace);
                    }
                }
            }
        }
    }
}
