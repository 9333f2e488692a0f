namespace GarreZo.Readers
{
    partial class EVTARA100Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ReaderInfo = new System.Windows.Forms.TextBox();
            this.LEDButton = new System.Windows.Forms.Button();
            this.ButtonStatus = new System.Windows.Forms.Label();
            this.DosimeterStatus = new System.Windows.Forms.Label();
            this.ADC = new System.Windows.Forms.Label();
            this.evtaRa100ReaderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblWl = new System.Windows.Forms.Label();
            this.rbWl1 = new System.Windows.Forms.RadioButton();
            this.rbWl2 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.evtaRa100ReaderBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ReaderInfo
            // 
            this.ReaderInfo.Location = new System.Drawing.Point(17, 137);
            this.ReaderInfo.Multiline = true;
            this.ReaderInfo.Name = "ReaderInfo";
            this.ReaderInfo.Size = new System.Drawing.Size(163, 111);
            this.ReaderInfo.TabIndex = 0;
            this.ReaderInfo.TabStop = false;
            this.ReaderInfo.WordWrap = false;
            // 
            // LEDButton
            // 
            this.LEDButton.Location = new System.Drawing.Point(215, 172);
            this.LEDButton.Name = "LEDButton";
            this.LEDButton.Size = new System.Drawing.Size(75, 23);
            this.LEDButton.TabIndex = 1;
            this.LEDButton.Text = "Flash LED";
            this.LEDButton.UseVisualStyleBackColor = true;
            this.LEDButton.Click += new System.EventHandler(this.LEDButton_Click);
            // 
            // ButtonStatus
            // 
            this.ButtonStatus.AutoSize = true;
            this.ButtonStatus.Location = new System.Drawing.Point(212, 97);
            this.ButtonStatus.Name = "ButtonStatus";
            this.ButtonStatus.Size = new System.Drawing.Size(106, 13);
            this.ButtonStatus.TabIndex = 5;
            this.ButtonStatus.Text = "Button is not pressed";
            // 
            // DosimeterStatus
            // 
            this.DosimeterStatus.AutoSize = true;
            this.DosimeterStatus.Location = new System.Drawing.Point(212, 122);
            this.DosimeterStatus.Name = "DosimeterStatus";
            this.DosimeterStatus.Size = new System.Drawing.Size(120, 13);
            this.DosimeterStatus.TabIndex = 6;
            this.DosimeterStatus.Text = "Dosimeter is not present";
            // 
            // ADC
            // 
            this.ADC.Font = new System.Drawing.Font("Courier", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ADC.Location = new System.Drawing.Point(150, 12);
            this.ADC.Name = "ADC";
            this.ADC.Size = new System.Drawing.Size(157, 37);
            this.ADC.TabIndex = 7;
            this.ADC.Text = "+0.000";
            this.ADC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // evtaRa100ReaderBindingSource
            // 
            this.evtaRa100ReaderBindingSource.DataSource = typeof(GarreZo.Readers.EVTARA100Reader);
            // 
            // lblWl
            // 
            this.lblWl.AutoSize = true;
            this.lblWl.Font = new System.Drawing.Font("Courier", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWl.Location = new System.Drawing.Point(13, 12);
            this.lblWl.Name = "lblWl";
            this.lblWl.Size = new System.Drawing.Size(131, 37);
            this.lblWl.TabIndex = 8;
            this.lblWl.Text = "600 nm";
            // 
            // rbWl1
            // 
            this.rbWl1.AutoSize = true;
            this.rbWl1.Checked = true;
            this.rbWl1.Location = new System.Drawing.Point(12, 74);
            this.rbWl1.Name = "rbWl1";
            this.rbWl1.Size = new System.Drawing.Size(85, 17);
            this.rbWl1.TabIndex = 9;
            this.rbWl1.TabStop = true;
            this.rbWl1.Text = "radioButton1";
            this.rbWl1.UseVisualStyleBackColor = true;
            this.rbWl1.CheckedChanged += new System.EventHandler(this.rbWl1_CheckedChanged);
            // 
            // rbWl2
            // 
            this.rbWl2.AutoSize = true;
            this.rbWl2.Location = new System.Drawing.Point(12, 97);
            this.rbWl2.Name = "rbWl2";
            this.rbWl2.Size = new System.Drawing.Size(85, 17);
            this.rbWl2.TabIndex = 10;
            this.rbWl2.Text = "radioButton2";
            this.rbWl2.UseVisualStyleBackColor = true;
            this.rbWl2.CheckedChanged += new System.EventHandler(this.rbWl2_CheckedChanged);
            // 
            // EVTARA100Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 284);
            this.Controls.Add(this.rbWl2);
            this.Controls.Add(this.rbWl1);
            this.Controls.Add(this.lblWl);
            this.Controls.Add(this.ADC);
            this.Controls.Add(this.DosimeterStatus);
            this.Controls.Add(this.ButtonStatus);
            this.Controls.Add(this.LEDButton);
            this.Controls.Add(this.ReaderInfo);
            this.Name = "EVTARA100Form";
            this.Text = "EVTARA100DiagnosticForm";
            this.Load += new System.EventHandler(this.EVTARA100Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.evtaRa100ReaderBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox ReaderInfo;
        private System.Windows.Forms.Button LEDButton;
        private System.Windows.Forms.Label ButtonStatus;
        private System.Windows.Forms.Label DosimeterStatus;
        private System.Windows.Forms.Label ADC;
        private System.Windows.Forms.BindingSource evtaRa100ReaderBindingSource;
        private System.Windows.Forms.Label lblWl;
        private System.Windows.Forms.RadioButton rbWl1;
        private System.Windows.Forms.RadioButton rbWl2;
    }
}
