namespace PowerChuteCS
{
    partial class PerformancePanel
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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.PSBelowNoteLabel = new System.Windows.Forms.Label();
            this.PSUnderVoltageTimeResultlabel1 = new System.Windows.Forms.Label();
            this.PSOverVoltageTimeResultlabel1 = new System.Windows.Forms.Label();
            this.PSElectricalNoiseTimeResultlabel1 = new System.Windows.Forms.Label();
            this.PSBlackoutTimeResultlabel1 = new System.Windows.Forms.Label();
            this.PSUnderVoltageUnitResultlabel1 = new System.Windows.Forms.Label();
            this.PSOverVoltageUnitResultlabel1 = new System.Windows.Forms.Label();
            this.PSElectricalNoiseUnitResultlabel1 = new System.Windows.Forms.Label();
            this.PSBlackoutUnitResultlabel1 = new System.Windows.Forms.Label();
            this.PSElectricalNoiseLabel = new System.Windows.Forms.Label();
            this.PSOverVoltageLabel = new System.Windows.Forms.Label();
            this.PSUnderVoltageLabel = new System.Windows.Forms.Label();
            this.PSBlackoutLabel = new System.Windows.Forms.Label();
            this.PSTimeOnBatteryLabel = new System.Windows.Forms.Label();
            this.PSComboBox = new System.Windows.Forms.ComboBox();
            this.PSPowerProblemHistoryLabel = new System.Windows.Forms.Label();
            this.PSPowerProblemLabel = new System.Windows.Forms.Label();
            this.PSUnitsSwitchedLabel = new System.Windows.Forms.Label();
            this.PSComboBoxLabel = new System.Windows.Forms.Label();
            this.EventsLabel = new System.Windows.Forms.Label();
            this.EventPictureBox = new System.Windows.Forms.PictureBox();
            this.lblManagedShutdownNotice = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTotalOnBattery = new System.Windows.Forms.Label();
            this.lblUnitSwitched = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.EventPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // PSBelowNoteLabel
            // 
            this.PSBelowNoteLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSBelowNoteLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSBelowNoteLabel.Location = new System.Drawing.Point(69, 366);
            this.PSBelowNoteLabel.Name = "PSBelowNoteLabel";
            this.PSBelowNoteLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PSBelowNoteLabel.Size = new System.Drawing.Size(536, 17);
            this.PSBelowNoteLabel.TabIndex = 0;
            this.PSBelowNoteLabel.Text = "Note: Power Problems of a very short duration are not recorded here.";
            this.PSBelowNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PSUnderVoltageTimeResultlabel1
            // 
            this.PSUnderVoltageTimeResultlabel1.AutoSize = true;
            this.PSUnderVoltageTimeResultlabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSUnderVoltageTimeResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSUnderVoltageTimeResultlabel1.Location = new System.Drawing.Point(391, 213);
            this.PSUnderVoltageTimeResultlabel1.Name = "PSUnderVoltageTimeResultlabel1";
            this.PSUnderVoltageTimeResultlabel1.Size = new System.Drawing.Size(14, 15);
            this.PSUnderVoltageTimeResultlabel1.TabIndex = 0;
            this.PSUnderVoltageTimeResultlabel1.Text = "0";
            // 
            // PSOverVoltageTimeResultlabel1
            // 
            this.PSOverVoltageTimeResultlabel1.AutoSize = true;
            this.PSOverVoltageTimeResultlabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSOverVoltageTimeResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSOverVoltageTimeResultlabel1.Location = new System.Drawing.Point(391, 241);
            this.PSOverVoltageTimeResultlabel1.Name = "PSOverVoltageTimeResultlabel1";
            this.PSOverVoltageTimeResultlabel1.Size = new System.Drawing.Size(14, 15);
            this.PSOverVoltageTimeResultlabel1.TabIndex = 0;
            this.PSOverVoltageTimeResultlabel1.Text = "0";
            // 
            // PSElectricalNoiseTimeResultlabel1
            // 
            this.PSElectricalNoiseTimeResultlabel1.AutoSize = true;
            this.PSElectricalNoiseTimeResultlabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSElectricalNoiseTimeResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSElectricalNoiseTimeResultlabel1.Location = new System.Drawing.Point(391, 269);
            this.PSElectricalNoiseTimeResultlabel1.Name = "PSElectricalNoiseTimeResultlabel1";
            this.PSElectricalNoiseTimeResultlabel1.Size = new System.Drawing.Size(14, 15);
            this.PSElectricalNoiseTimeResultlabel1.TabIndex = 0;
            this.PSElectricalNoiseTimeResultlabel1.Text = "0";
            // 
            // PSBlackoutTimeResultlabel1
            // 
            this.PSBlackoutTimeResultlabel1.AutoSize = true;
            this.PSBlackoutTimeResultlabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSBlackoutTimeResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSBlackoutTimeResultlabel1.Location = new System.Drawing.Point(391, 185);
            this.PSBlackoutTimeResultlabel1.Name = "PSBlackoutTimeResultlabel1";
            this.PSBlackoutTimeResultlabel1.Size = new System.Drawing.Size(14, 15);
            this.PSBlackoutTimeResultlabel1.TabIndex = 0;
            this.PSBlackoutTimeResultlabel1.Text = "0";
            // 
            // PSUnderVoltageUnitResultlabel1
            // 
            this.PSUnderVoltageUnitResultlabel1.AutoSize = true;
            this.PSUnderVoltageUnitResultlabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSUnderVoltageUnitResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSUnderVoltageUnitResultlabel1.Location = new System.Drawing.Point(205, 213);
            this.PSUnderVoltageUnitResultlabel1.Name = "PSUnderVoltageUnitResultlabel1";
            this.PSUnderVoltageUnitResultlabel1.Size = new System.Drawing.Size(14, 15);
            this.PSUnderVoltageUnitResultlabel1.TabIndex = 0;
            this.PSUnderVoltageUnitResultlabel1.Text = "0";
            // 
            // PSOverVoltageUnitResultlabel1
            // 
            this.PSOverVoltageUnitResultlabel1.AutoSize = true;
            this.PSOverVoltageUnitResultlabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSOverVoltageUnitResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSOverVoltageUnitResultlabel1.Location = new System.Drawing.Point(205, 241);
            this.PSOverVoltageUnitResultlabel1.Name = "PSOverVoltageUnitResultlabel1";
            this.PSOverVoltageUnitResultlabel1.Size = new System.Drawing.Size(14, 15);
            this.PSOverVoltageUnitResultlabel1.TabIndex = 0;
            this.PSOverVoltageUnitResultlabel1.Text = "0";
            // 
            // PSElectricalNoiseUnitResultlabel1
            // 
            this.PSElectricalNoiseUnitResultlabel1.AutoSize = true;
            this.PSElectricalNoiseUnitResultlabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSElectricalNoiseUnitResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSElectricalNoiseUnitResultlabel1.Location = new System.Drawing.Point(205, 269);
            this.PSElectricalNoiseUnitResultlabel1.Name = "PSElectricalNoiseUnitResultlabel1";
            this.PSElectricalNoiseUnitResultlabel1.Size = new System.Drawing.Size(14, 15);
            this.PSElectricalNoiseUnitResultlabel1.TabIndex = 0;
            this.PSElectricalNoiseUnitResultlabel1.Text = "0";
            // 
            // PSBlackoutUnitResultlabel1
            // 
            this.PSBlackoutUnitResultlabel1.AutoSize = true;
            this.PSBlackoutUnitResultlabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSBlackoutUnitResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSBlackoutUnitResultlabel1.Location = new System.Drawing.Point(205, 185);
            this.PSBlackoutUnitResultlabel1.Name = "PSBlackoutUnitResultlabel1";
            this.PSBlackoutUnitResultlabel1.Size = new System.Drawing.Size(14, 15);
            this.PSBlackoutUnitResultlabel1.TabIndex = 0;
            this.PSBlackoutUnitResultlabel1.Text = "0";
            // 
            // PSElectricalNoiseLabel
            // 
            this.PSElectricalNoiseLabel.AutoSize = true;
            this.PSElectricalNoiseLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSElectricalNoiseLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSElectricalNoiseLabel.Location = new System.Drawing.Point(19, 269);
            this.PSElectricalNoiseLabel.Name = "PSElectricalNoiseLabel";
            this.PSElectricalNoiseLabel.Size = new System.Drawing.Size(91, 15);
            this.PSElectricalNoiseLabel.TabIndex = 0;
            this.PSElectricalNoiseLabel.Text = "Electrical noise";
            // 
            // PSOverVoltageLabel
            // 
            this.PSOverVoltageLabel.AutoSize = true;
            this.PSOverVoltageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSOverVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSOverVoltageLabel.Location = new System.Drawing.Point(19, 241);
            this.PSOverVoltageLabel.Name = "PSOverVoltageLabel";
            this.PSOverVoltageLabel.Size = new System.Drawing.Size(71, 15);
            this.PSOverVoltageLabel.TabIndex = 0;
            this.PSOverVoltageLabel.Text = "Overvoltage";
            // 
            // PSUnderVoltageLabel
            // 
            this.PSUnderVoltageLabel.AutoSize = true;
            this.PSUnderVoltageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSUnderVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSUnderVoltageLabel.Location = new System.Drawing.Point(19, 213);
            this.PSUnderVoltageLabel.Name = "PSUnderVoltageLabel";
            this.PSUnderVoltageLabel.Size = new System.Drawing.Size(80, 15);
            this.PSUnderVoltageLabel.TabIndex = 0;
            this.PSUnderVoltageLabel.Text = "Undervoltage";
            // 
            // PSBlackoutLabel
            // 
            this.PSBlackoutLabel.AutoSize = true;
            this.PSBlackoutLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSBlackoutLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSBlackoutLabel.Location = new System.Drawing.Point(19, 185);
            this.PSBlackoutLabel.Name = "PSBlackoutLabel";
            this.PSBlackoutLabel.Size = new System.Drawing.Size(54, 15);
            this.PSBlackoutLabel.TabIndex = 0;
            this.PSBlackoutLabel.Text = "Blackout";
            // 
            // PSTimeOnBatteryLabel
            // 
            this.PSTimeOnBatteryLabel.AutoSize = true;
            this.PSTimeOnBatteryLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSTimeOnBatteryLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSTimeOnBatteryLabel.Location = new System.Drawing.Point(391, 157);
            this.PSTimeOnBatteryLabel.Name = "PSTimeOnBatteryLabel";
            this.PSTimeOnBatteryLabel.Size = new System.Drawing.Size(98, 15);
            this.PSTimeOnBatteryLabel.TabIndex = 0;
            this.PSTimeOnBatteryLabel.Text = "Time On Battery";
            // 
            // PSComboBox
            // 
            this.PSComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PSComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSComboBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSComboBox.FormattingEnabled = true;
            this.PSComboBox.Location = new System.Drawing.Point(474, 113);
            this.PSComboBox.Name = "PSComboBox";
            this.PSComboBox.Size = new System.Drawing.Size(131, 23);
            this.PSComboBox.TabIndex = 2;
            this.PSComboBox.SelectedIndexChanged += new System.EventHandler(this.PSComboBox_SelectedIndexChanged);
            // 
            // PSPowerProblemHistoryLabel
            // 
            this.PSPowerProblemHistoryLabel.AutoSize = true;
            this.PSPowerProblemHistoryLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSPowerProblemHistoryLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSPowerProblemHistoryLabel.Location = new System.Drawing.Point(20, 88);
            this.PSPowerProblemHistoryLabel.Name = "PSPowerProblemHistoryLabel";
            this.PSPowerProblemHistoryLabel.Size = new System.Drawing.Size(138, 15);
            this.PSPowerProblemHistoryLabel.TabIndex = 0;
            this.PSPowerProblemHistoryLabel.Text = "Power Problem History";
            // 
            // PSPowerProblemLabel
            // 
            this.PSPowerProblemLabel.AutoSize = true;
            this.PSPowerProblemLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSPowerProblemLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSPowerProblemLabel.Location = new System.Drawing.Point(20, 157);
            this.PSPowerProblemLabel.Name = "PSPowerProblemLabel";
            this.PSPowerProblemLabel.Size = new System.Drawing.Size(95, 15);
            this.PSPowerProblemLabel.TabIndex = 0;
            this.PSPowerProblemLabel.Text = "Power Problem";
            // 
            // PSUnitsSwitchedLabel
            // 
            this.PSUnitsSwitchedLabel.AutoSize = true;
            this.PSUnitsSwitchedLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSUnitsSwitchedLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSUnitsSwitchedLabel.Location = new System.Drawing.Point(205, 157);
            this.PSUnitsSwitchedLabel.Name = "PSUnitsSwitchedLabel";
            this.PSUnitsSwitchedLabel.Size = new System.Drawing.Size(85, 15);
            this.PSUnitsSwitchedLabel.TabIndex = 0;
            this.PSUnitsSwitchedLabel.Text = "Unit Switched";
            // 
            // PSComboBoxLabel
            // 
            this.PSComboBoxLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSComboBoxLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSComboBoxLabel.Location = new System.Drawing.Point(23, 113);
            this.PSComboBoxLabel.Name = "PSComboBoxLabel";
            this.PSComboBoxLabel.Size = new System.Drawing.Size(445, 19);
            this.PSComboBoxLabel.TabIndex = 0;
            this.PSComboBoxLabel.Text = "View performance information for the last";
            this.PSComboBoxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EventsLabel
            // 
            this.EventsLabel.AutoSize = true;
            this.EventsLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventsLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.EventsLabel.Location = new System.Drawing.Point(47, 20);
            this.EventsLabel.Name = "EventsLabel";
            this.EventsLabel.Size = new System.Drawing.Size(0, 15);
            this.EventsLabel.TabIndex = 0;
            // 
            // EventPictureBox
            // 
            this.EventPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.EventPictureBox.Image = global::PowerChuteCS.Properties.Resources.background_left;
            this.EventPictureBox.Location = new System.Drawing.Point(20, 20);
            this.EventPictureBox.Name = "EventPictureBox";
            this.EventPictureBox.Size = new System.Drawing.Size(20, 20);
            this.EventPictureBox.TabIndex = 0;
            this.EventPictureBox.TabStop = false;
            // 
            // lblManagedShutdownNotice
            // 
            this.lblManagedShutdownNotice.AutoSize = true;
            this.lblManagedShutdownNotice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManagedShutdownNotice.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.lblManagedShutdownNotice.Location = new System.Drawing.Point(47, 49);
            this.lblManagedShutdownNotice.Name = "lblManagedShutdownNotice";
            this.lblManagedShutdownNotice.Size = new System.Drawing.Size(0, 15);
            this.lblManagedShutdownNotice.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PowerChuteCS.Properties.Resources.background_left;
            this.pictureBox1.Location = new System.Drawing.Point(20, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // lblTotalOnBattery
            // 
            this.lblTotalOnBattery.AutoSize = true;
            this.lblTotalOnBattery.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalOnBattery.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.lblTotalOnBattery.Location = new System.Drawing.Point(391, 297);
            this.lblTotalOnBattery.Name = "lblTotalOnBattery";
            this.lblTotalOnBattery.Size = new System.Drawing.Size(36, 15);
            this.lblTotalOnBattery.TabIndex = 5;
            this.lblTotalOnBattery.Text = "None";
            // 
            // lblUnitSwitched
            // 
            this.lblUnitSwitched.AutoSize = true;
            this.lblUnitSwitched.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitSwitched.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.lblUnitSwitched.Location = new System.Drawing.Point(205, 297);
            this.lblUnitSwitched.Name = "lblUnitSwitched";
            this.lblUnitSwitched.Size = new System.Drawing.Size(36, 15);
            this.lblUnitSwitched.TabIndex = 6;
            this.lblUnitSwitched.Text = "None";
            // 
            // PerformancePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblUnitSwitched);
            this.Controls.Add(this.lblTotalOnBattery);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblManagedShutdownNotice);
            this.Controls.Add(this.EventPictureBox);
            this.Controls.Add(this.PSBelowNoteLabel);
            this.Controls.Add(this.PSUnderVoltageTimeResultlabel1);
            this.Controls.Add(this.PSOverVoltageTimeResultlabel1);
            this.Controls.Add(this.PSElectricalNoiseTimeResultlabel1);
            this.Controls.Add(this.PSBlackoutTimeResultlabel1);
            this.Controls.Add(this.PSUnderVoltageUnitResultlabel1);
            this.Controls.Add(this.PSOverVoltageUnitResultlabel1);
            this.Controls.Add(this.PSElectricalNoiseUnitResultlabel1);
            this.Controls.Add(this.PSBlackoutUnitResultlabel1);
            this.Controls.Add(this.PSElectricalNoiseLabel);
            this.Controls.Add(this.PSOverVoltageLabel);
            this.Controls.Add(this.PSUnderVoltageLabel);
            this.Controls.Add(this.PSBlackoutLabel);
            this.Controls.Add(this.PSTimeOnBatteryLabel);
            this.Controls.Add(this.PSComboBox);
            this.Controls.Add(this.PSPowerProblemHistoryLabel);
            this.Controls.Add(this.PSPowerProblemLabel);
            this.Controls.Add(this.PSUnitsSwitchedLabel);
            this.Controls.Add(this.PSComboBoxLabel);
            this.Controls.Add(this.EventsLabel);
            this.Name = "PerformancePanel";
            this.Size = new System.Drawing.Size(625, 403);
            ((System.ComponentModel.ISupportInitialize)(this.EventPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label PSBelowNoteLabel;
        private System.Windows.Forms.Label PSUnderVoltageTimeResultlabel1;
        private System.Windows.Forms.Label PSOverVoltageTimeResultlabel1;
        private System.Windows.Forms.Label PSElectricalNoiseTimeResultlabel1;
        private System.Windows.Forms.Label PSBlackoutTimeResultlabel1;
        private System.Windows.Forms.Label PSUnderVoltageUnitResultlabel1;
        private System.Windows.Forms.Label PSOverVoltageUnitResultlabel1;
        private System.Windows.Forms.Label PSElectricalNoiseUnitResultlabel1;
        private System.Windows.Forms.Label PSBlackoutUnitResultlabel1;
        private System.Windows.Forms.Label PSElectricalNoiseLabel;
        private System.Windows.Forms.Label PSOverVoltageLabel;
        private System.Windows.Forms.Label PSUnderVoltageLabel;
        private System.Windows.Forms.Label PSBlackoutLabel;
        private System.Windows.Forms.Label PSTimeOnBatteryLabel;
        private System.Windows.Forms.ComboBox PSComboBox;
        private System.Windows.Forms.Label PSPowerProblemHistoryLabel;
        private System.Windows.Forms.Label PSPowerProblemLabel;
        private System.Windows.Forms.Label PSUnitsSwitchedLabel;
        private System.Windows.Forms.Label PSComboBoxLabel;
        private System.Windows.Forms.Label EventsLabel;
        private System.Windows.Forms.PictureBox EventPictureBox;
        private System.Windows.Forms.Label lblManagedShutdownNotice;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblTotalOnBattery;
        private System.Windows.Forms.Label lblUnitSwitched;
    }
}
