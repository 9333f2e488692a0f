/*
 * Drives an EVTARA200 reader through an ADC card, measuring three sources in turn. run takes zero
 * baselines and then starts a worker that loops forever. Each pass first honours the zero request
 * flag. For each source it then takes NumberOfSamples readings of the natural log of the averaged
 * signal over its baseline, maps each through a piecewise-linear table, and averages the results.
 * It then raises PropertyChanged six times from the worker thread. Line numbers, tables and timing
 * come from application settings.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

namespace GarreZo.Readers
{
    public partial class EVTARA200Reader : INotifyPropertyChanged
    {
        #region Private Properties

        // Bit numbers from app.config file
        static int LEDBit = Properties.Settings.Default.Led;
        static int BuzzerBit = Properties.Settings.Default.Buzzer;
        static int ButtonBit = Properties.Settings.Default.Button;
        static int PresentBit = Properties.Settings.Default.Empty;
        static int WL1Bit = Properties.Settings.Default.WL1;
        static int WL2Bit = Properties.Settings.Default.WL2;
        static int WL3Bit = Properties.Settings.Default.WL3;

        /// <summary>
        /// Paired tables for getAFromN: nLookup must ascend and have at least two entries, and
        /// aLookup needs at least as many.
        /// </summary>
        readonly double[] aLookup = Properties.Settings.Default.ARange;
        readonly double[] nLookup = Properties.Settings.Default.NRange;

        readonly int measurementUpdateFrequency = Properties.Settings.Default.MilisecondsBetweenMeasurements;

        IAdcCard card;
        Thread t;

        // Signal levels taken by zero for each of the three sources.
        double vZero1;
        double vZero2;
        double vZero3;

        #endregion

        #region Private Methods

        void updateAllReadings()
        {
            double[] n = { 0.0, 0.0, 0.0 };
            double[] a = { 0.0, 0.0, 0.0 };
            // A value of zero leaves the sums at 0.0, and the averages below then come out NaN.
            int numSamples = Properties.Settings.Default.NumberOfSamples;

                for (var i = 0; i < numSamples; i++)
                {
                    // Each source gets its own line levels before sampling: WL1 line low for the
                    // first, high for the second, and the WL3 line low for the third, in the same
                    // order zero uses.
                    setWL1Bit(false);
                    Thread.Sleep(measurementUpdateFrequency);
                    // N1 and A1 hold single samples during the loop and become averages only at
                    // the end. Anything reading them mid-cycle sees the latest sample, but the
                    // event fires only after all three averages are in.
                    N1 = getAbsorbance(WL1Bit, vZero1);
                    A1 = getAFromN(N1);
                    n[0] = n[0] + N1;
                    a[0] = a[0] + A1;
                }

                for (var i = 0; i < numSamples; i++)
                {
                    setWL1Bit(true);
                    Thread.Sleep(measurementUpdateFrequency);
                    N2 = getAbsorbance(WL2Bit, vZero2);
                    A2 = getAFromN(N2);
                    n[1] = n[1] + N2;
                    a[1] = a[1] + A2;
                }

                for (var i = 0; i < numSamples; i++)
                {
                    setWL3Bit(false);
                    Thread.Sleep(measurementUpdateFrequency);
                    N3 = getAbsorbance(WL3Bit, vZero3);
                    A3 = getAFromN(N3);
                    n[2] = n[2] + N3;
                    a[2] = a[2] + A3;
                }

                // A double sum divided by the count gives a true average: samples of 0.10, 0.20
                // and 0.30 give 0.20.
                N1 = n[0] / numSamples;
                N2 = n[1] / numSamples;
                N3 = n[2] / numSamples;

                A1 = a[0] / numSamples;
                A2 = a[1] / numSamples;
                A3 = a[2] / numSamples;

                NotifyPropertyChanged("A1");
                NotifyPropertyChanged("A2");
                NotifyPropertyChanged("A3");
                NotifyPropertyChanged("N1");
                NotifyPropertyChanged("N2");
                NotifyPropertyChanged("N3");
        }

        double getAbsorbance(int bit, double vZero)
        {
            int SAMPLE_COUNT = 1000;
            long sum = 0;

            // Sets the source's line and waits 100 ms before sampling, on top of the caller's own
            // wait.
            card.setBit(bit);
            Thread.Sleep(100);

            for (var i = 0; i < SAMPLE_COUNT; i++)
            {
                sum += card.getAnalog(0);
            }
            double vSignal = (double)sum / SAMPLE_COUNT;
            // Natural log of signal over baseline, both in averaged raw counts: 1000 against 2000
            // gives ln 0.5 ≈ -0.693. A signal equal to the baseline gives 0. A zero baseline or a
            // negative ratio yields an infinite or NaN result, not an exception.
            return Math.Log(vSignal / vZero);
        }

        double getAFromN(double N)
        {
            // Finds the first segment whose upper end is not below N. With nLookup {0,1,2},
            // aLookup {0,10,30} and N = 1.5, i moves to 2 and the result is (0.5 × 20) / 1 + 10 =
            // 20.
            int i = 1;
            // N outside the table is extrapolated from its first or last segment.
            while (i < nLookup.Length - 1 && N > nLookup[i])
            {
                i++;
            }

            // point slope formula
            return ((N - nLookup[i - 1]) * (aLookup[i] - aLookup[i - 1])) / (nLookup[i] - nLookup[i - 1]) + aLookup[i - 1];
        }

        /// <summary>
        /// Drives the WL1 line to the given level: true is high, false is low.
        /// </summary>
        void setWL1Bit(bool state)
        {
            if (state)
            {
                card.clearBit(WL1Bit);
            }
            else
            {
                card.setBit(WL1Bit);
            }
        }

        /// <summary>
        /// Drives the WL3 line to the given level: true is high, false is low.
        /// </summary>
        void setWL3Bit(bool state)
        {
            if (state)
            {
                card.clearBit(WL3Bit);
            }
            else
            {
                card.setBit(WL3Bit);
            }
        }

        /// <summary>
        /// Averages 1000 raw reads with no line change or wait; zero uses it for the baselines.
        /// </summary>
        double getVSignal()
        {
            int SAMPLE_COUNT = 1000;
            long sum = 0;

            for (var i = 0; i < SAMPLE_COUNT; i++)
            {
                sum += card.getAnalog(0);
            }
            return (double)sum / SAMPLE_COUNT;
        }

        void workerThread()
        {
            while (true)
            {
                // The flag is cleared after zero, so a request made while zero is running is
                // absorbed by this reset.
                if (pleaseZero)
                {
                    zero();
                    pleaseZero = false;
                }
                updateAllReadings();
                Thread.Yield();
            }
        }

        #endregion

        #region Public Properties

        public string Model { get; private set; }
        public string SN { get; private set; }

        public double N1 { get; private set; }
        public double N2 { get; private set; }
        public double N3 { get; private set; }

        public double A1 { get; private set; }
        public double A2 { get; private set; }
        public double A3 { get; private set; }

        public string WL1 { get; private set; }
        public string WL2 { get; private set; }
        public string WL3 { get; private set; }

        /// <summary>
        /// Set from other threads to ask for a re-zero; workerThread acts on it before its next
        /// cycle.
        /// </summary>
        public bool pleaseZero = false;

        public bool JustRan;

        #endregion



        #region Public Methods

        /// <summary>
        /// Constructor for EVTARA200Reader class
        /// </summary>
        public EVTARA200Reader(IAdcCard ReaderCard, char[] eepromData)
        {
            // eepromData needs at least 19 chars: 0–5 model, 6–9 SN, then three 3-char wavelengths
            // at 10, 13 and 16. There is no gain field here.
            card = ReaderCard;
            Model = new string(eepromData, 0, 6);
            SN = new string(eepromData, 6, 4);
            WL1 = new string(eepromData, 10, 3);
            WL2 = new string(eepromData, 13, 3);
            WL3 = new string(eepromData, 16, 3);
        }

        ~EVTARA200Reader()
        {
            // t is null until run is called.
            if (t != null)
            {
                t.Abort();
            }
        }

        public void run()
        {
            // Baselines are taken on the caller's thread before the worker exists. Each call
            // starts another worker, and t keeps only the newest.
            this.zero();
            t = new Thread(workerThread);
            t.Start();
        }

        public void stop()
        {
            // t is null until run, so calling stop first throws.
            t.Abort();
        }

        public void zero()
        {
            // Same line levels and order as the three loops in updateAllReadings, storing raw
            // averaged counts that getAbsorbance divides by.
            setWL1Bit(false);
            vZero1 = getVSignal();
            setWL1Bit(true);
            vZero2 = getVSignal();
            setWL3Bit(false);
            vZero3 = getVSignal();
        }

		public void zeroAll()
		{
			// Performs exactly the same steps as zero.
			setWL1Bit(false);
			vZero1 = getVSignal();
			setWL1Bit(true);
			vZero2 = getVSignal();
			setWL3Bit(false);
			vZero3 = getVSignal();
		}

        /// <summary>
        /// Blinks the readers LED.
        /// </summary>
        public void BlinkLight()
        {
            Thread blink = new Thread(BlinkThread);
            blink.Start();
        }

        void BlinkThread()
        { // blocking function
            card.clearBit(LEDBit);
            Thread.Sleep(300);
            card.setBit(LEDBit);
        }
        
        /// <summary>
        /// Plays the readers beep.
        /// The beep will be stopped eventually.
        /// </summary>
        public void Beep()
        {
            Thread beep = new Thread(BeepThread);
            beep.Start();

        }
        void BeepThread()
        {
            card.clearBit(BuzzerBit);
            Thread.Sleep(50);
            card.setBit(BuzzerBit);
        }
        
        /// <summary>
        /// Returns true if the reader is being pushed against a dosimeter.
        /// </summary>
        public bool IsButtonPushed()
        {
            // signal from readers button is held low when pushed.
            return !(card.getBit(ButtonBit));
        }

        /// <summary>
        /// Returns true if a dosimeter is present in the reader.
        /// </summary>
        public bool IsDosimeterPresent()
        {
            return card.getBit(PresentBit);
        }

        #endregion


		#region Interface to Event Handling Functions


		public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
