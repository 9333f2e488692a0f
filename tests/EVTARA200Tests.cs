using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace GarreZo.Readers.Tests
{
    public class EVTARA200Tests
    {
        /// <summary>
        /// Start zeroes the reader at this ain0 of 2048, so later levels are read as ratios of it.
        /// </summary>
        const string Board200 = "board0=PCI-DAS08\nain0=2048\n";
        static readonly char[] Eeprom = "RA-2000042600660880".ToCharArray();

        /// <summary>
        /// Starts a reader zeroed at ain0 2048, or at the given board's, and collects N1, N2, N3
        /// and A1 of each round.
        /// </summary>
        static EVTARA200Reader Start(List<double[]> rounds, string board = Board200)
        {
            var reader = new EVTARA200Reader(Board.Card(board), Eeprom);
            reader.PropertyChanged += (sender, e) =>
            {
                // Each round is recorded once, at its N3 notification.
                if (e.PropertyName == "N3")
                {
                    lock (rounds) rounds.Add(new[] { reader.N1, reader.N2, reader.N3, reader.A1 });
                }
            };
            reader.run();
            return reader;
        }

        static double[] Round(List<double[]> rounds, int index)
        {
            // WaitFor pumps messages and fails the test after ten seconds if the round never
            // arrives.
            Board.WaitFor(() => { lock (rounds) return rounds.Count > index; });
            lock (rounds) return rounds[index];
        }

        [Fact]
        public void EachRoundReadsTheCardAfresh()
        {
            var rounds = new List<double[]>();
            var reader = Start(rounds);
            try
            {
                Board.Write(Board200.Replace("2048", "1024"));
                double[] first = Round(rounds, 0);
                // 1024 against the zero level of 2048 gives N = ln(0.5), about -0.693, and A1 =
                // 0.693 / 2.303, about 0.301.
                Assert.Equal(Math.Log(0.5), first[0], 9);
                Assert.Equal(Math.Log(0.5), first[1], 9);
                Assert.Equal(Math.Log(0.5), first[2], 9);
                Assert.Equal(0.301, first[3], 3);

                Board.Write(Board200.Replace("2048", "512"));
                int changedDuring;
                lock (rounds) changedDuring = rounds.Count;
                // Rounds already counted read 1024, and the round at index changedDuring may have
                // started before the rewrite, so the one after it is the first that surely reads
                // 512.
                double[] next = Round(rounds, changedDuring + 1);
                Assert.Equal(Math.Log(0.25), next[0], 9);
                Assert.Equal(Math.Log(0.25), next[2], 9);
            }
            finally
            {
                reader.stop();
            }
        }

        [Fact]
        public void AbsorbanceBeyondTheTableIsExtrapolated()
        {
            var rounds = new List<double[]>();
            var reader = Start(rounds, Board200.Replace("2048", "100"));
            try
            {
                Board.Write(Board200);
                // N = ln(20.48) lies above the last N, 2.303, where A is -1.
                Assert.Equal(-Math.Log(20.48) / 2.303, Round(rounds, 0)[3], 9);

                // Zero counts give ln(0/100), which is negative infinity, and the extrapolation
                // carries A1 to positive infinity.
                Board.Write(Board200.Replace("2048", "0"));
                int changedDuring;
                lock (rounds) changedDuring = rounds.Count;
                double[] dark = Round(rounds, changedDuring + 1);
                Assert.Equal(double.NegativeInfinity, dark[0]);
                Assert.Equal(double.PositiveInfinity, dark[3]);
            }
            finally
            {
                reader.stop();
            }
        }

        [Fact]
        public void PleaseZeroZeroesBeforeTheNextRound()
        {
            var rounds = new List<double[]>();
            var reader = Start(rounds);
            try
            {
                Board.Write(Board200.Replace("2048", "1024"));
                Assert.Equal(Math.Log(0.5), Round(rounds, 0)[0], 9);

                // The test expects this flag to be cleared once the zero has been taken.
                reader.pleaseZero = true;
                int flaggedDuring;
                lock (rounds) flaggedDuring = rounds.Count;
                // Once the reader is zeroed at 1024 while ain0 stays at 1024, N1 of the following
                // round is ln(1) = 0.
                Assert.Equal(0.0, Round(rounds, flaggedDuring + 1)[0], 9);
                Assert.False(reader.pleaseZero);
            }
            finally
            {
                reader.stop();
            }
        }

        [Fact]
        public void FormShowsReadingsZeroesAndExits()
        {
            var rounds = new List<double[]>();
            var reader = Start(rounds);
            try
            {
                Board.Write(Board200.Replace("2048", "1024"));
                var form = new EVTARA200Form(reader);
                form.Show();
                Assert.Equal("EVTARA200 Reader SN 0042", form.Text);
                Board.WaitFor(() => form.Controls["n1"].Text == "-0.693");
                Assert.Equal("-0.693", form.Controls["n3"].Text);
                Assert.Equal("0.301", form.Controls["a1"].Text);

                form.MainMenuStrip.Items["zeroToolStripMenuItem"].PerformClick();
                Board.WaitFor(() => form.Controls["n1"].Text == "0.000" && form.Controls["a1"].Text == "0.000");

                // Exit must end Application.Run; the timer only ends a run that Exit left going.
                bool exitFailed = false;
                var timer = new Timer { Interval = 5000 };
                timer.Tick += (sender, e) => { exitFailed = true; timer.Stop(); form.Close(); };
                timer.Start();
                // BeginInvoke queues the click, so it runs only once Application.Run is pumping
                // this form's messages.
                form.BeginInvoke(new Action(() => form.MainMenuStrip.Items["exitToolStripMenuItem"].PerformClick()));
                Application.Run(form);
                timer.Stop();
                Assert.False(exitFailed);

                // The reader outlives its form and goes on with its rounds.
                int exitedDuring;
                lock (rounds) exitedDuring = rounds.Count;
                // Waiting past the round under way shows that a round began after the form closed.
                Round(rounds, exitedDuring + 1);
            }
            finally
            {
                reader.stop();
            }
        }
    }
}
