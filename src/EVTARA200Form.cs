using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarreZo.Readers
{
    public partial class EVTARA200Form : Form
    {
        EVTARA200Reader my200;
        public delegate void eventHandler();

        public EVTARA200Form(EVTARA200Reader evtara200)
        {
            InitializeComponent();
            my200 = evtara200;
            // Raised from the reader's worker thread, so UpdateUI has to marshal itself onto the
            // UI thread. Dispose removes the handler, as the reader outlives this form.
            my200.PropertyChanged += my200_PropertyChanged;
        }

        private void my200_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateUI();
        }

        private void EVTARA200Form_Load(object sender, EventArgs e)
        {
            wl1.Text = my200.WL1 + " nm";
            wl2.Text = my200.WL2 + " nm";
            wl3.Text = my200.WL3 + " nm";
            this.Text = "EVTARA200 Reader SN " + my200.SN;
        }

        private delegate void updateFormCallback();
        private void UpdateUI()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the worker until the labels are updated, so readings never outrun
                // the display.
                this.Invoke(new updateFormCallback(UpdateUI));
            }
            else if (this.IsHandleCreated) // before Show, InvokeRequired is false on any thread
            {
                // A3 is computed by the reader but has no label on this form.
                a1.Text = my200.A1.ToString("0.000");
                a2.Text = my200.A2.ToString("0.000");
                lblButton.Text = my200.IsButtonPushed() ? "Pushed" : "Not Pushed";
                lblDosimeter.Text = my200.IsDosimeterPresent() ? "Present" : "Not Present";
                n1.Text = my200.N1.ToString("0.000");
                n2.Text = my200.N2.ToString("0.000");
                n3.Text = my200.N3.ToString("0.000");
            }
        }

        private void zeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the worker zeroes before its next round of readings.
            my200.pleaseZero = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {

        }

        private void btnBlink_Click(object sender, EventArgs e)
        {
            my200.BlinkLight();
        }

        private void btnBeep_Click(object sender, EventArgs e)
        {
            my200.Beep();
        }
    }
}
