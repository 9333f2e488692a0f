using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GarreZo.Readers.Tests
{
    public class EVTARA100Tests
    {
        /// <summary>
        /// The two aux input lines start at opposite levels, so a later rewrite can flip both.
        /// </summary>
        const string Board100 = "board0=PCI-DAS08\nain0=2048\nin0=Low\nin1=High\n";
        static readonly char[] Eeprom = "RA-10000172.0600660".ToCharArray();

        [Fact]
        public void ReaderPublishesAbsorbanceAndDrivesItsLines()
        {
            var reader = new EVTARA100Reader(Board.Card(Board100), Eeprom);
            var absorbances = new List<double>();
            // The lock guards the list because WaitFor reads it on the test thread while change
            // notifications may arrive from the reader's worker.
            reader.PropertyChanged += (sender, e) => { lock (absorbances) absorbances.Add(reader.Absorbance); };
            reader.run();
            try
            {
                Board.Write(Board100.Replace("ain0=2048", "ain0=1229"));
                // (2048 - 1229) / 409.5 / Gain 2
                Board.WaitFor(() => { lock (absorbances) return absorbances.Any(a => System.Math.Abs(a - 1.0) < 1e-9); });
                Assert.False(reader.ButtonPushed());
                Assert.False(reader.DosimeterPresent());

                // No wait follows this rewrite, so both answers must come from reading the card at
                // the moment of each call.
                Board.Write("board0=PCI-DAS08\nain0=1229\nin0=High\nin1=Low\n");
                Assert.True(reader.ButtonPushed());
                Assert.True(reader.DosimeterPresent());

                var output = Board.CaptureOutput();
                reader.SetWavelength2();
                reader.Blink();
                // The pause gives Blink time to finish before the output is compared.
                Thread.Sleep(500);
                Assert.Equal(new[] { "aux bit 2 High", "aux bit 3 High", "aux bit 2 Low", "aux bit 0 High", "aux bit 0 Low" },
                    output.ToString().Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries));
            }
            finally
            {
                reader.stop();
            }
        }

        [Fact]
        public void FormShowsTheEepromAndStopsTheReaderWhenClosed()
        {
            var reader = new EVTARA100Reader(Board.Card(Board100), Eeprom);
            int updates = 0;
            reader.PropertyChanged += (sender, e) => Interlocked.Increment(ref updates);
            reader.run();
            var form = new EVTARA100Form(reader);
            Board.WaitFor(() => updates > 1);
            // Before the window exists the worker's values must not reach the labels.
            Assert.Equal("+0.000", form.Controls["ADC"].Text);
            form.Show();
            Board.WaitFor(() => form.Controls["ADC"].Text == "0.000");

            Assert.Contains("SN: 0017", form.Controls["ReaderInfo"].Text);
            Assert.Contains("Gain: 2", form.Controls["ReaderInfo"].Text);
            Assert.Equal("600 nm", form.Controls["rbWl1"].Text);
            Assert.Equal("660 nm", form.Controls["rbWl2"].Text);

            // After the form closes, one second of message pumping must bring no further change
            // notifications.
            form.Close();
            int afterClose = updates;
            for (var end = System.DateTime.Now.AddSeconds(1); System.DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
            Assert.Equal(afterClose, updates);
        }
    }
}
