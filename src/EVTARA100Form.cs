/*
 * Diagnostic window for one EVTARA100Reader. On load it shows the EEPROM fields and the wavelength
 * labels. After that it redraws the reading, button and dosimeter status each time the reader
 * raises PropertyChanged. The radio buttons switch the reader between its two wavelengths, which
 * re-zeroes it, and the LED button flashes the reader's light. Disposing the form stops the
 * reader's worker thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace GarreZo.Readers
{
    public partial class EVTARA100Form : Form
    {
        EVTARA100Reader my100;
        public delegate void eventHandler();
        
        public EVTARA100Form(EVTARA100Reader evtara100)
        {
            InitializeComponent();
            my100 = evtara100;
            // The handler runs on the reader's worker thread, which starts in the reader's run(),
            // so events may arrive before the window exists; UpdateUI skips those.
            my100.PropertyChanged += (sender, e) => UpdateUI();
        }

        private void EVTARA100Form_Load(object sender, EventArgs e)
        {
            ReaderInfo.Text =
                "Reader Information from EEPROM:"
                + Environment.NewLine
                + "  Model: " + my100.Model
                + Environment.NewLine
                + "  SN: " + my100.SN
                + Environment.NewLine
                + "  WL1: " + my100.WL1
                + Environment.NewLine
                + "  WL2: " + my100.WL2
                + Environment.NewLine
                + "  Gain: " + my100.Gain;
            rbWl1.Text = string.Format("{0} nm", my100.WL1);
            rbWl2.Text = string.Format("{0} nm", my100.WL2);
            // Shown with default number formatting here; later updates from UpdateUI use three
            // decimals.
            ADC.Text = my100.Absorbance.ToString();
        }

        private delegate void updateFormCallback();
        private void UpdateUI()
        {
            // Invoke is synchronous, so the worker thread waits until the UI thread has updated
            // the labels before it starts its next measurement.
            if (this.InvokeRequired)
            {
                this.Invoke(new updateFormCallback(UpdateUI));
            }
            else if (this.IsHandleCreated) // before Show, InvokeRequired is false on any thread
            {
                ADC.Text = my100.Absorbance.ToString("0.000");
                ButtonStatus.Text = my100.ButtonPushed() ? "Button Pushed" : "Button Not pushed";
                DosimeterStatus.Text = my100.DosimeterPresent() ? "Dosimeter present" : "Dosimeter not present";
            }
        }

        private void LEDButton_Click(object sender, EventArgs e)
        {
            my100.Blink();
        }

        private void rbWl1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both radios when the choice moves, so only the newly checked
            // one acts.
            if (rbWl1.Checked)
            {
                // Runs on the UI thread, which stays blocked through the reader's wait and
                // re-zero.
                my100.SetWavelength1();
                lblWl.Text = string.Format("{0} nm", my100.WL1);
            }
        }

        private void rbWl2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWl2.Checked)
            {
                my100.SetWavelength2();
                lblWl.Text = string.Format("{0} nm", my100.WL2);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null))
            {
                components.Dispose();
                // Aborts the reader's worker thread. The reader cannot be run again afterwards,
                // since a Thread can only be started once.
                my100.stop();
                Thread.Sleep(100);
            }

            base.Dispose(disposing);
        }
    }
}
