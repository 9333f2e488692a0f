namespace GarreZo.Readers
{
    partial class EVTARA200Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                my200.PropertyChanged -= my200_PropertyChanged;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.a1 = new System.Windows.Forms.Label();
            this.a2 = new System.Windows.Forms.Label();
            this.n2 = new System.Windows.Forms.Label();
            this.n1 = new System.Windows.Forms.Label();
            this.lblDosimeter = new System.Windows.Forms.Label();
            this.lblButton = new System.Windows.Forms.Label();
            this.wl1 = new System.Windows.Forms.Label();
            this.wl2 = new System.Windows.Forms.Label();
            this.wl3 = new System.Windows.Forms.Label();
            this.n3 = new System.Windows.Forms.Label();
            this.btnBlink = new System.Windows.Forms.Button();
            this.btnBeep = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.zeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // a1
            // 
            this.a1.Font = new System.Drawing.Font("Courier", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.a1.Location = new System.Drawing.Point(84, 22);
            this.a1.Name = "a1";
            this.a1.Size = new System.Drawing.Size(88, 23);
            this.a1.TabIndex = 0;
            this.a1.Text = "-0.001";
            this.a1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // a2
            // 
            this.a2.Font = new System.Drawing.Font("Courier", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.a2.Location = new System.Drawing.Point(84, 54);
            this.a2.Name = "a2";
            this.a2.Size = new System.Drawing.Size(88, 23);
            this.a2.TabIndex = 1;
            this.a2.Text = "-0.002";
            this.a2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // n2
            // 
            this.n2.Font = new System.Drawing.Font("Courier", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n2.Location = new System.Drawing.Point(205, 54);
            this.n2.Name = "n2";
            this.n2.Size = new System.Drawing.Size(65, 13);
            this.n2.TabIndex = 5;
            this.n2.Text = "label1";
            this.n2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // n1
            // 
            this.n1.Font = new System.Drawing.Font("Courier", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n1.Location = new System.Drawing.Point(205, 22);
            this.n1.Name = "n1";
            this.n1.Size = new System.Drawing.Size(65, 13);
            this.n1.TabIndex = 4;
            this.n1.Text = "label1";
            this.n1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDosimeter
            // 
            this.lblDosimeter.AutoSize = true;
            this.lblDosimeter.Location = new System.Drawing.Point(205, 145);
            this.lblDosimeter.Name = "lblDosimeter";
            this.lblDosimeter.Size = new System.Drawing.Size(35, 13);
            this.lblDosimeter.TabIndex = 3;
            this.lblDosimeter.Text = "label1";
            // 
            // lblButton
            // 
            this.lblButton.AutoSize = true;
            this.lblButton.Location = new System.Drawing.Point(205, 127);
            this.lblButton.Name = "lblButton";
            this.lblButton.Size = new System.Drawing.Size(35, 13);
            this.lblButton.TabIndex = 2;
            this.lblButton.Text = "label1";
            // 
            // wl1
            // 
            this.wl1.AutoSize = true;
            this.wl1.Location = new System.Drawing.Point(13, 22);
            this.wl1.Name = "wl1";
            this.wl1.Size = new System.Drawing.Size(21, 13);
            this.wl1.TabIndex = 7;
            this.wl1.Text = "nm";
            // 
            // wl2
            // 
            this.wl2.AutoSize = true;
            this.wl2.Location = new System.Drawing.Point(13, 54);
            this.wl2.Name = "wl2";
            this.wl2.Size = new System.Drawing.Size(21, 13);
            this.wl2.TabIndex = 8;
            this.wl2.Text = "nm";
            // 
            // wl3
            // 
            this.wl3.AutoSize = true;
            this.wl3.Location = new System.Drawing.Point(13, 87);
            this.wl3.Name = "wl3";
            this.wl3.Size = new System.Drawing.Size(21, 13);
            this.wl3.TabIndex = 9;
            this.wl3.Text = "nm";
            // 
            // n3
            // 
            this.n3.Font = new System.Drawing.Font("Courier", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n3.Location = new System.Drawing.Point(205, 87);
            this.n3.Name = "n3";
            this.n3.Size = new System.Drawing.Size(65, 13);
            this.n3.TabIndex = 10;
            this.n3.Text = "label1";
            this.n3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnBlink
            // 
            this.btnBlink.Location = new System.Drawing.Point(88, 116);
            this.btnBlink.Name = "btnBlink";
            this.btnBlink.Size = new System.Drawing.Size(75, 23);
            this.btnBlink.TabIndex = 11;
            this.btnBlink.Text = "Blink LED";
            this.btnBlink.UseVisualStyleBackColor = true;
            this.btnBlink.Click += new System.EventHandler(this.btnBlink_Click);
            // 
            // btnBeep
            // 
            this.btnBeep.Location = new System.Drawing.Point(88, 161);
            this.btnBeep.Name = "btnBeep";
            this.btnBeep.Size = new System.Drawing.Size(75, 23);
            this.btnBeep.TabIndex = 12;
            this.btnBeep.Text = "Beep";
            this.btnBeep.UseVisualStyleBackColor = true;
            this.btnBeep.Click += new System.EventHandler(this.btnBeep_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zeroToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // zeroToolStripMenuItem
            // 
            this.zeroToolStripMenuItem.Name = "zeroToolStripMenuItem";
            this.zeroToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.zeroToolStripMenuItem.Text = "Zero";
            this.zeroToolStripMenuItem.Click += new System.EventHandler(this.zeroToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // EVTARA200Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 196);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.btnBeep);
            this.Controls.Add(this.btnBlink);
            this.Controls.Add(this.n3);
            this.Controls.Add(this.wl3);
            this.Controls.Add(this.wl2);
            this.Controls.Add(this.wl1);
            this.Controls.Add(this.n2);
            this.Controls.Add(this.n1);
            this.Controls.Add(this.lblDosimeter);
            this.Controls.Add(this.lblButton);
            this.Controls.Add(this.a2);
            this.Controls.Add(this.a1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EVTARA200Form";
            this.Text = "EVTARA200";
            this.Load += new System.EventHandler(this.EVTARA200Form_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label a1;
        private System.Windows.Forms.Label a2;
        private System.Windows.Forms.Label n2;
        private System.Windows.Forms.Label n1;
        private System.Windows.Forms.Label lblDosimeter;
        private System.Windows.Forms.Label lblButton;
        private System.Windows.Forms.Label wl1;
        private System.Windows.Forms.Label wl2;
        private System.Windows.Forms.Label wl3;
        private System.Windows.Forms.Label n3;
        private System.Windows.Forms.Button btnBlink;
        private System.Windows.Forms.Button btnBeep;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zeroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    }
}
