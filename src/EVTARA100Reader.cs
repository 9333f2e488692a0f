/*
 * Presents an ADC card as an EVTARA100 reader. The constructor parses identity and gain from
 * EEPROM characters and takes a zero baseline. run then starts a worker that loops forever: it
 * averages a block of samples, stores vZero minus that value as Absorbance, and raises
 * PropertyChanged from the worker thread. Wavelength changes toggle digital lines, wait, then
 * re-zero on the caller's thread while the worker keeps sampling the same card.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace GarreZo.Readers
{
    public class EVTARA100Reader : INotifyPropertyChanged
    {
        // Bit numbers from app.config file

        int LEDBit = Properties.Settings.Default.Led;
        int BuzzerBit = Properties.Settings.Default.Buzzer;
        int ButtonBit = Properties.Settings.Default.Button;
        int PresentBit = Properties.Settings.Default.Empty;
        int PullBit = Properties.Settings.Default.Pull;
        int HoldBit = Properties.Settings.Default.Hold;

        IAdcCard card;
        public string Model { get; private set; }
        public string SN { get; private set; }
        public string WL1 { get; private set; }
        public string WL2 { get; private set; }
        /// <summary>
        /// Changing Gain rescales later measurements, but vZero keeps its old scale until zero runs
        /// again.
        /// </summary>
        public double Gain { get; set; }
        public double Absorbance { get; private set; }

        double vZero;

        Thread t;

        /// <summary>
        /// eepromData needs at least 19 chars: 0–5 model, 6–9 SN, 10–12 gain parsed as a number (a
        /// non-numeric gain throws), then 13–15 and 16–18 the two wavelengths.
        /// </summary>
        public EVTARA100Reader(IAdcCard ReaderCard, char[] eepromData)
        {
            card = ReaderCard;
            Model = new string(eepromData, 0, 6);
            SN = new string(eepromData, 6, 4);
            Gain = Convert.ToDouble(new string(eepromData, 10, 3));
            WL1 = new string(eepromData, 13, 3);
            WL2 = new string(eepromData, 16, 3);

            // Gain is already set by this point, and getMeasurement divides by it, so the baseline
            // uses the EEPROM gain.
            this.zero();
            t = new Thread(workerThread);
        }

        ~EVTARA100Reader()
        {
            stop();
        }

        public void run()
        {
            // A Thread starts only once, so a second run, or run after stop, throws.
            t.Start();
        }

        public void stop()
        {
            t.Abort();
        }

        void workerThread() // we want to constantly spin updating values for the UI.
        {
            while (true)
            {
                // A linear difference, not a ratio: a baseline of 1.20 and a reading of 1.05 give
                // 0.15. There is no sleep, so each pass is paced only by the sampling.
                Absorbance = vZero - getMeasurement();
                NotifyPropertyChanged("Absorbance");
            }
        }

        public double getMeasurement()
        {
            int SAMPLE_COUNT = 8000;
            long sum = 0;
            for (var i = 0; i < SAMPLE_COUNT; i++)
            {
                sum += card.getAnalog(0);
            }

            // Sums in a long so 8000 int reads cannot overflow, then scales the average: 2048
            // counts gives 2048 / 409.5 ≈ 5.001, and a Gain of 2 makes that ≈ 2.50.
            return Convert.ToDouble(sum) / Convert.ToDouble(SAMPLE_COUNT) / 409.5 / Gain;
        }

        public void zero()
        {
            vZero = getMeasurement();
        }

        public void SetWavelength1()
        {
            card.setBit(HoldBit);

            Thread.Sleep(500);
            zero();
        }

        public void SetWavelength2()
        {
            card.clearBit(PullBit);
            card.clearBit(HoldBit);
            Thread.Sleep(100);
            card.setBit(PullBit);
            Thread.Sleep(400);
            zero();

        }

        public void Blink()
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

        public bool ButtonPushed()
        {
            // signal from readers button is held low when pushed.
            return !(card.getBit(ButtonBit));
        }

        public bool DosimeterPresent()
        {
            return card.getBit(PresentBit);
        }

		public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
