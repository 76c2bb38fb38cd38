namespace PowerChuteCS
{
    partial class EnergyUsagePanel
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblManagedShutdownNotice = new System.Windows.Forms.Label();
            this.PSBelowNoteLabel = new System.Windows.Forms.Label();
            this.PSUnderVoltageUnitResultlabel1 = new System.Windows.Forms.Label();
            this.PSOverVoltageUnitResultlabel1 = new System.Windows.Forms.Label();
            this.PSElectricalNoiseUnitResultlabel1 = new System.Windows.Forms.Label();
            this.PSBlackoutUnitResultlabel1 = new System.Windows.Forms.Label();
            this.PSElectricalNoiseLabel = new System.Windows.Forms.Label();
            this.PSOverVoltageLabel = new System.Windows.Forms.Label();
            this.PSUnderVoltageLabel = new System.Windows.Forms.Label();
            this.PSBlackoutLabel = new System.Windows.Forms.Label();
            this.PSPowerProblemHistoryLabel = new System.Windows.Forms.Label();
            this.PSPowerProblemLabel = new System.Windows.Forms.Label();
            this.PSUnitsSwitchedLabel = new System.Windows.Forms.Label();
            this.PSComboBoxLabel = new System.Windows.Forms.Label();
            this.EventsLabel = new System.Windows.Forms.Label();
            this.MSEUComboBox = new System.Windows.Forms.ComboBox();
            this.MSEUViewEnergyUsageLabel = new System.Windows.Forms.Label();
            this.MSEUTopGroupBox = new System.Windows.Forms.GroupBox();
            this.CFGHelpTextBox = new System.Windows.Forms.TextBox();
            this.CFGEUHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.MSEUBulbsAndCarLabel = new System.Windows.Forms.Label();
            this.MSEUBulbsLabel = new System.Windows.Forms.Label();
            this.MSEUCO2Label = new System.Windows.Forms.Label();
            this.MSEUEnergyConsumedPictureBox = new System.Windows.Forms.PictureBox();
            this.MSEUCO2PictureBox = new System.Windows.Forms.PictureBox();
            this.MSEUBulbsPictureBox = new System.Windows.Forms.PictureBox();
            this.MSEUMoneyPictureBox = new System.Windows.Forms.PictureBox();
            this.MSEUTreesPictureBox = new System.Windows.Forms.PictureBox();
            this.MSEUTreesLabel = new System.Windows.Forms.Label();
            this.MSEUCarPictureBox = new System.Windows.Forms.PictureBox();
            this.MSEUMoneyLabel = new System.Windows.Forms.Label();
            this.MSEUEnergyConsumedLabel = new System.Windows.Forms.Label();
            this.MSEUCarLabel = new System.Windows.Forms.Label();
            this.MSEUConfigureButton = new System.Windows.Forms.Button();
            this.MSEUMsgLabel = new System.Windows.Forms.Label();
            this.EULineSeperatorButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.EventPictureBox = new System.Windows.Forms.PictureBox();
            this.MSEUNoteLabel = new System.Windows.Forms.Label();
            this.MSEUTopGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CFGEUHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUEnergyConsumedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUCO2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUBulbsPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUMoneyPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUTreesPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUCarPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblManagedShutdownNotice
            // 
            this.lblManagedShutdownNotice.AutoSize = true;
            this.lblManagedShutdownNotice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManagedShutdownNotice.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.lblManagedShutdownNotice.Location = new System.Drawing.Point(-140, -54);
            this.lblManagedShutdownNotice.Name = "lblManagedShutdownNotice";
            this.lblManagedShutdownNotice.Size = new System.Drawing.Size(0, 13);
            this.lblManagedShutdownNotice.TabIndex = 28;
            // 
            // PSBelowNoteLabel
            // 
            this.PSBelowNoteLabel.AutoSize = true;
            this.PSBelowNoteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSBelowNoteLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSBelowNoteLabel.Location = new System.Drawing.Point(-57, 209);
            this.PSBelowNoteLabel.Name = "PSBelowNoteLabel";
            this.PSBelowNoteLabel.Size = new System.Drawing.Size(0, 13);
            this.PSBelowNoteLabel.TabIndex = 22;
            // 
            // PSUnderVoltageUnitResultlabel1
            // 
            this.PSUnderVoltageUnitResultlabel1.AutoSize = true;
            this.PSUnderVoltageUnitResultlabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSUnderVoltageUnitResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSUnderVoltageUnitResultlabel1.Location = new System.Drawing.Point(-26, 105);
            this.PSUnderVoltageUnitResultlabel1.Name = "PSUnderVoltageUnitResultlabel1";
            this.PSUnderVoltageUnitResultlabel1.Size = new System.Drawing.Size(0, 13);
            this.PSUnderVoltageUnitResultlabel1.TabIndex = 23;
            // 
            // PSOverVoltageUnitResultlabel1
            // 
            this.PSOverVoltageUnitResultlabel1.AutoSize = true;
            this.PSOverVoltageUnitResultlabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSOverVoltageUnitResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSOverVoltageUnitResultlabel1.Location = new System.Drawing.Point(-26, 128);
            this.PSOverVoltageUnitResultlabel1.Name = "PSOverVoltageUnitResultlabel1";
            this.PSOverVoltageUnitResultlabel1.Size = new System.Drawing.Size(0, 13);
            this.PSOverVoltageUnitResultlabel1.TabIndex = 24;
            // 
            // PSElectricalNoiseUnitResultlabel1
            // 
            this.PSElectricalNoiseUnitResultlabel1.AutoSize = true;
            this.PSElectricalNoiseUnitResultlabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSElectricalNoiseUnitResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSElectricalNoiseUnitResultlabel1.Location = new System.Drawing.Point(-26, 150);
            this.PSElectricalNoiseUnitResultlabel1.Name = "PSElectricalNoiseUnitResultlabel1";
            this.PSElectricalNoiseUnitResultlabel1.Size = new System.Drawing.Size(0, 13);
            this.PSElectricalNoiseUnitResultlabel1.TabIndex = 10;
            // 
            // PSBlackoutUnitResultlabel1
            // 
            this.PSBlackoutUnitResultlabel1.AutoSize = true;
            this.PSBlackoutUnitResultlabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSBlackoutUnitResultlabel1.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSBlackoutUnitResultlabel1.Location = new System.Drawing.Point(-26, 82);
            this.PSBlackoutUnitResultlabel1.Name = "PSBlackoutUnitResultlabel1";
            this.PSBlackoutUnitResultlabel1.Size = new System.Drawing.Size(0, 13);
            this.PSBlackoutUnitResultlabel1.TabIndex = 11;
            // 
            // PSElectricalNoiseLabel
            // 
            this.PSElectricalNoiseLabel.AutoSize = true;
            this.PSElectricalNoiseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSElectricalNoiseLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSElectricalNoiseLabel.Location = new System.Drawing.Point(-168, 150);
            this.PSElectricalNoiseLabel.Name = "PSElectricalNoiseLabel";
            this.PSElectricalNoiseLabel.Size = new System.Drawing.Size(0, 13);
            this.PSElectricalNoiseLabel.TabIndex = 12;
            // 
            // PSOverVoltageLabel
            // 
            this.PSOverVoltageLabel.AutoSize = true;
            this.PSOverVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSOverVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSOverVoltageLabel.Location = new System.Drawing.Point(-168, 128);
            this.PSOverVoltageLabel.Name = "PSOverVoltageLabel";
            this.PSOverVoltageLabel.Size = new System.Drawing.Size(0, 13);
            this.PSOverVoltageLabel.TabIndex = 7;
            // 
            // PSUnderVoltageLabel
            // 
            this.PSUnderVoltageLabel.AutoSize = true;
            this.PSUnderVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSUnderVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSUnderVoltageLabel.Location = new System.Drawing.Point(-168, 105);
            this.PSUnderVoltageLabel.Name = "PSUnderVoltageLabel";
            this.PSUnderVoltageLabel.Size = new System.Drawing.Size(0, 13);
            this.PSUnderVoltageLabel.TabIndex = 8;
            // 
            // PSBlackoutLabel
            // 
            this.PSBlackoutLabel.AutoSize = true;
            this.PSBlackoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSBlackoutLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSBlackoutLabel.Location = new System.Drawing.Point(-168, 82);
            this.PSBlackoutLabel.Name = "PSBlackoutLabel";
            this.PSBlackoutLabel.Size = new System.Drawing.Size(0, 13);
            this.PSBlackoutLabel.TabIndex = 9;
            // 
            // PSPowerProblemHistoryLabel
            // 
            this.PSPowerProblemHistoryLabel.AutoSize = true;
            this.PSPowerProblemHistoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSPowerProblemHistoryLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSPowerProblemHistoryLabel.Location = new System.Drawing.Point(-165, -12);
            this.PSPowerProblemHistoryLabel.Name = "PSPowerProblemHistoryLabel";
            this.PSPowerProblemHistoryLabel.Size = new System.Drawing.Size(0, 13);
            this.PSPowerProblemHistoryLabel.TabIndex = 17;
            // 
            // PSPowerProblemLabel
            // 
            this.PSPowerProblemLabel.AutoSize = true;
            this.PSPowerProblemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSPowerProblemLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSPowerProblemLabel.Location = new System.Drawing.Point(-168, 57);
            this.PSPowerProblemLabel.Name = "PSPowerProblemLabel";
            this.PSPowerProblemLabel.Size = new System.Drawing.Size(0, 13);
            this.PSPowerProblemLabel.TabIndex = 18;
            // 
            // PSUnitsSwitchedLabel
            // 
            this.PSUnitsSwitchedLabel.AutoSize = true;
            this.PSUnitsSwitchedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSUnitsSwitchedLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSUnitsSwitchedLabel.Location = new System.Drawing.Point(-26, 57);
            this.PSUnitsSwitchedLabel.Name = "PSUnitsSwitchedLabel";
            this.PSUnitsSwitchedLabel.Size = new System.Drawing.Size(0, 13);
            this.PSUnitsSwitchedLabel.TabIndex = 13;
            // 
            // PSComboBoxLabel
            // 
            this.PSComboBoxLabel.AutoSize = true;
            this.PSComboBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSComboBoxLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.PSComboBoxLabel.Location = new System.Drawing.Point(-49, 15);
            this.PSComboBoxLabel.Name = "PSComboBoxLabel";
            this.PSComboBoxLabel.Size = new System.Drawing.Size(0, 13);
            this.PSComboBoxLabel.TabIndex = 14;
            // 
            // EventsLabel
            // 
            this.EventsLabel.AutoSize = true;
            this.EventsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventsLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.EventsLabel.Location = new System.Drawing.Point(-140, -82);
            this.EventsLabel.Name = "EventsLabel";
            this.EventsLabel.Size = new System.Drawing.Size(0, 13);
            this.EventsLabel.TabIndex = 15;
            // 
            // MSEUComboBox
            // 
            this.MSEUComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.MSEUComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MSEUComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUComboBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSEUComboBox.Location = new System.Drawing.Point(405, 19);
            this.MSEUComboBox.MaxDropDownItems = 4;
            this.MSEUComboBox.Name = "MSEUComboBox";
            this.MSEUComboBox.Size = new System.Drawing.Size(114, 23);
            this.MSEUComboBox.TabIndex = 63;
            this.MSEUComboBox.TabStop = false;
            this.MSEUComboBox.SelectedIndexChanged += new System.EventHandler(this.MSEUComboBox_SelectedIndexChanged);
            // 
            // MSEUViewEnergyUsageLabel
            // 
            this.MSEUViewEnergyUsageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUViewEnergyUsageLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSEUViewEnergyUsageLabel.Location = new System.Drawing.Point(7, 22);
            this.MSEUViewEnergyUsageLabel.Name = "MSEUViewEnergyUsageLabel";
            this.MSEUViewEnergyUsageLabel.Size = new System.Drawing.Size(392, 15);
            this.MSEUViewEnergyUsageLabel.TabIndex = 62;
            this.MSEUViewEnergyUsageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MSEUTopGroupBox
            // 
            this.MSEUTopGroupBox.Controls.Add(this.CFGHelpTextBox);
            this.MSEUTopGroupBox.Controls.Add(this.CFGEUHelpPictureBox);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUBulbsAndCarLabel);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUBulbsLabel);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUCO2Label);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUEnergyConsumedPictureBox);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUCO2PictureBox);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUBulbsPictureBox);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUMoneyPictureBox);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUTreesPictureBox);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUComboBox);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUTreesLabel);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUCarPictureBox);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUViewEnergyUsageLabel);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUMoneyLabel);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUEnergyConsumedLabel);
            this.MSEUTopGroupBox.Controls.Add(this.MSEUCarLabel);
            this.MSEUTopGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUTopGroupBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSEUTopGroupBox.Location = new System.Drawing.Point(35, 91);
            this.MSEUTopGroupBox.Name = "MSEUTopGroupBox";
            this.MSEUTopGroupBox.Size = new System.Drawing.Size(554, 259);
            this.MSEUTopGroupBox.TabIndex = 64;
            this.MSEUTopGroupBox.TabStop = false;
            // 
            // CFGHelpTextBox
            // 
            this.CFGHelpTextBox.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.CFGHelpTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CFGHelpTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.CFGHelpTextBox.Location = new System.Drawing.Point(233, 24);
            this.CFGHelpTextBox.Multiline = true;
            this.CFGHelpTextBox.Name = "CFGHelpTextBox";
            this.CFGHelpTextBox.ReadOnly = true;
            this.CFGHelpTextBox.Size = new System.Drawing.Size(295, 161);
            this.CFGHelpTextBox.TabIndex = 70;
            this.CFGHelpTextBox.Visible = false;
            // 
            // CFGEUHelpPictureBox
            // 
            this.CFGEUHelpPictureBox.Image = global::PowerChuteCS.Properties.Resources.Help_15x15;
            this.CFGEUHelpPictureBox.Location = new System.Drawing.Point(531, 15);
            this.CFGEUHelpPictureBox.Name = "CFGEUHelpPictureBox";
            this.CFGEUHelpPictureBox.Size = new System.Drawing.Size(15, 15);
            this.CFGEUHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.CFGEUHelpPictureBox.TabIndex = 69;
            this.CFGEUHelpPictureBox.TabStop = false;
            this.CFGEUHelpPictureBox.MouseLeave += new System.EventHandler(this.CFGEUHelpPictureBox_MouseLeave);
            this.CFGEUHelpPictureBox.MouseHover += new System.EventHandler(this.CFGEUHelpPictureBox_MouseHover);
            // 
            // MSEUBulbsAndCarLabel
            // 
            this.MSEUBulbsAndCarLabel.AutoSize = true;
            this.MSEUBulbsAndCarLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUBulbsAndCarLabel.Location = new System.Drawing.Point(14, 165);
            this.MSEUBulbsAndCarLabel.Name = "MSEUBulbsAndCarLabel";
            this.MSEUBulbsAndCarLabel.Size = new System.Drawing.Size(0, 15);
            this.MSEUBulbsAndCarLabel.TabIndex = 68;
            // 
            // MSEUBulbsLabel
            // 
            this.MSEUBulbsLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUBulbsLabel.Location = new System.Drawing.Point(39, 195);
            this.MSEUBulbsLabel.Name = "MSEUBulbsLabel";
            this.MSEUBulbsLabel.Size = new System.Drawing.Size(210, 31);
            this.MSEUBulbsLabel.TabIndex = 67;
            // 
            // MSEUCO2Label
            // 
            this.MSEUCO2Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUCO2Label.Location = new System.Drawing.Point(39, 110);
            this.MSEUCO2Label.Name = "MSEUCO2Label";
            this.MSEUCO2Label.Size = new System.Drawing.Size(210, 37);
            this.MSEUCO2Label.TabIndex = 12;
            // 
            // MSEUEnergyConsumedPictureBox
            // 
            this.MSEUEnergyConsumedPictureBox.Image = global::PowerChuteCS.Properties.Resources.Energy5_40x40;
            this.MSEUEnergyConsumedPictureBox.Location = new System.Drawing.Point(7, 59);
            this.MSEUEnergyConsumedPictureBox.Name = "MSEUEnergyConsumedPictureBox";
            this.MSEUEnergyConsumedPictureBox.Size = new System.Drawing.Size(26, 30);
            this.MSEUEnergyConsumedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MSEUEnergyConsumedPictureBox.TabIndex = 11;
            this.MSEUEnergyConsumedPictureBox.TabStop = false;
            // 
            // MSEUCO2PictureBox
            // 
            this.MSEUCO2PictureBox.Image = global::PowerChuteCS.Properties.Resources.CO2Ind_24x24;
            this.MSEUCO2PictureBox.Location = new System.Drawing.Point(7, 103);
            this.MSEUCO2PictureBox.Name = "MSEUCO2PictureBox";
            this.MSEUCO2PictureBox.Size = new System.Drawing.Size(24, 28);
            this.MSEUCO2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MSEUCO2PictureBox.TabIndex = 10;
            this.MSEUCO2PictureBox.TabStop = false;
            // 
            // MSEUBulbsPictureBox
            // 
            this.MSEUBulbsPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MSEUBulbsPictureBox.Image = global::PowerChuteCS.Properties.Resources.cfl_yes_tn1;
            this.MSEUBulbsPictureBox.Location = new System.Drawing.Point(7, 200);
            this.MSEUBulbsPictureBox.Name = "MSEUBulbsPictureBox";
            this.MSEUBulbsPictureBox.Size = new System.Drawing.Size(24, 28);
            this.MSEUBulbsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MSEUBulbsPictureBox.TabIndex = 66;
            this.MSEUBulbsPictureBox.TabStop = false;
            // 
            // MSEUMoneyPictureBox
            // 
            this.MSEUMoneyPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MSEUMoneyPictureBox.Image = global::PowerChuteCS.Properties.Resources.coins_20x20;
            this.MSEUMoneyPictureBox.Location = new System.Drawing.Point(263, 61);
            this.MSEUMoneyPictureBox.Name = "MSEUMoneyPictureBox";
            this.MSEUMoneyPictureBox.Size = new System.Drawing.Size(20, 20);
            this.MSEUMoneyPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MSEUMoneyPictureBox.TabIndex = 9;
            this.MSEUMoneyPictureBox.TabStop = false;
            // 
            // MSEUTreesPictureBox
            // 
            this.MSEUTreesPictureBox.Image = global::PowerChuteCS.Properties.Resources.Pine_24X32Green1;
            this.MSEUTreesPictureBox.Location = new System.Drawing.Point(261, 103);
            this.MSEUTreesPictureBox.Name = "MSEUTreesPictureBox";
            this.MSEUTreesPictureBox.Size = new System.Drawing.Size(24, 28);
            this.MSEUTreesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MSEUTreesPictureBox.TabIndex = 8;
            this.MSEUTreesPictureBox.TabStop = false;
            // 
            // MSEUTreesLabel
            // 
            this.MSEUTreesLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUTreesLabel.Location = new System.Drawing.Point(295, 110);
            this.MSEUTreesLabel.Name = "MSEUTreesLabel";
            this.MSEUTreesLabel.Size = new System.Drawing.Size(239, 38);
            this.MSEUTreesLabel.TabIndex = 7;
            // 
            // MSEUCarPictureBox
            // 
            this.MSEUCarPictureBox.Image = global::PowerChuteCS.Properties.Resources.dealbox_car_icon_40x40;
            this.MSEUCarPictureBox.Location = new System.Drawing.Point(261, 204);
            this.MSEUCarPictureBox.Name = "MSEUCarPictureBox";
            this.MSEUCarPictureBox.Size = new System.Drawing.Size(30, 18);
            this.MSEUCarPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MSEUCarPictureBox.TabIndex = 65;
            this.MSEUCarPictureBox.TabStop = false;
            // 
            // MSEUMoneyLabel
            // 
            this.MSEUMoneyLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUMoneyLabel.Location = new System.Drawing.Point(295, 65);
            this.MSEUMoneyLabel.Name = "MSEUMoneyLabel";
            this.MSEUMoneyLabel.Size = new System.Drawing.Size(239, 32);
            this.MSEUMoneyLabel.TabIndex = 0;
            // 
            // MSEUEnergyConsumedLabel
            // 
            this.MSEUEnergyConsumedLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUEnergyConsumedLabel.Location = new System.Drawing.Point(39, 65);
            this.MSEUEnergyConsumedLabel.Name = "MSEUEnergyConsumedLabel";
            this.MSEUEnergyConsumedLabel.Size = new System.Drawing.Size(210, 32);
            this.MSEUEnergyConsumedLabel.TabIndex = 1;
            // 
            // MSEUCarLabel
            // 
            this.MSEUCarLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSEUCarLabel.Location = new System.Drawing.Point(291, 195);
            this.MSEUCarLabel.Name = "MSEUCarLabel";
            this.MSEUCarLabel.Size = new System.Drawing.Size(242, 53);
            this.MSEUCarLabel.TabIndex = 64;
            // 
            // MSEUConfigureButton
            // 
            this.MSEUConfigureButton.BackColor = System.Drawing.Color.Transparent;
            this.MSEUConfigureButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.MSEUConfigureButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSEUConfigureButton.Location = new System.Drawing.Point(422, 52);
            this.MSEUConfigureButton.Name = "MSEUConfigureButton";
            this.MSEUConfigureButton.Size = new System.Drawing.Size(183, 25);
            this.MSEUConfigureButton.TabIndex = 66;
            this.MSEUConfigureButton.TabStop = false;
            this.MSEUConfigureButton.UseVisualStyleBackColor = false;
            this.MSEUConfigureButton.Click += new System.EventHandler(this.MSEUConfigureButton_Click);
            // 
            // MSEUMsgLabel
            // 
            this.MSEUMsgLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.MSEUMsgLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSEUMsgLabel.Location = new System.Drawing.Point(20, 20);
            this.MSEUMsgLabel.Name = "MSEUMsgLabel";
            this.MSEUMsgLabel.Size = new System.Drawing.Size(585, 32);
            this.MSEUMsgLabel.TabIndex = 65;
            // 
            // EULineSeperatorButton
            // 
            this.EULineSeperatorButton.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.EULineSeperatorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EULineSeperatorButton.ForeColor = System.Drawing.Color.FromArgb(213, 223, 229);
            this.EULineSeperatorButton.Location = new System.Drawing.Point(68, 242);
            this.EULineSeperatorButton.Name = "EULineSeperatorButton";
            this.EULineSeperatorButton.Size = new System.Drawing.Size(492, 2);
            this.EULineSeperatorButton.TabIndex = 65;
            this.EULineSeperatorButton.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PowerChuteCS.Properties.Resources.background_left;
            this.pictureBox1.Location = new System.Drawing.Point(-165, -56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // EventPictureBox
            // 
            this.EventPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.EventPictureBox.Image = global::PowerChuteCS.Properties.Resources.background_left;
            this.EventPictureBox.Location = new System.Drawing.Point(-165, -82);
            this.EventPictureBox.Name = "EventPictureBox";
            this.EventPictureBox.Size = new System.Drawing.Size(20, 20);
            this.EventPictureBox.TabIndex = 21;
            this.EventPictureBox.TabStop = false;
            // 
            // MSEUNoteLabel
            // 
            this.MSEUNoteLabel.BackColor = System.Drawing.Color.White;
            this.MSEUNoteLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.MSEUNoteLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.MSEUNoteLabel.Location = new System.Drawing.Point(23, 353);
            this.MSEUNoteLabel.Name = "MSEUNoteLabel";
            this.MSEUNoteLabel.Size = new System.Drawing.Size(582, 30);
            this.MSEUNoteLabel.TabIndex = 67;
            this.MSEUNoteLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // EnergyUsagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.MSEUNoteLabel);
            this.Controls.Add(this.EULineSeperatorButton);
            this.Controls.Add(this.MSEUConfigureButton);
            this.Controls.Add(this.MSEUMsgLabel);
            this.Controls.Add(this.MSEUTopGroupBox);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblManagedShutdownNotice);
            this.Controls.Add(this.EventPictureBox);
            this.Controls.Add(this.PSBelowNoteLabel);
            this.Controls.Add(this.PSUnderVoltageUnitResultlabel1);
            this.Controls.Add(this.PSOverVoltageUnitResultlabel1);
            this.Controls.Add(this.PSElectricalNoiseUnitResultlabel1);
            this.Controls.Add(this.PSBlackoutUnitResultlabel1);
            this.Controls.Add(this.PSElectricalNoiseLabel);
            this.Controls.Add(this.PSOverVoltageLabel);
            this.Controls.Add(this.PSUnderVoltageLabel);
            this.Controls.Add(this.PSBlackoutLabel);
            this.Controls.Add(this.PSPowerProblemHistoryLabel);
            this.Controls.Add(this.PSPowerProblemLabel);
            this.Controls.Add(this.PSUnitsSwitchedLabel);
            this.Controls.Add(this.PSComboBoxLabel);
            this.Controls.Add(this.EventsLabel);
            this.Name = "EnergyUsagePanel";
            this.Size = new System.Drawing.Size(625, 403);
            this.MSEUTopGroupBox.ResumeLayout(false);
            this.MSEUTopGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CFGEUHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUEnergyConsumedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUCO2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUBulbsPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUMoneyPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUTreesPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MSEUCarPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblManagedShutdownNotice;
        private System.Windows.Forms.PictureBox EventPictureBox;
        private System.Windows.Forms.Label PSBelowNoteLabel;
        private System.Windows.Forms.Label PSUnderVoltageUnitResultlabel1;
        private System.Windows.Forms.Label PSOverVoltageUnitResultlabel1;
        private System.Windows.Forms.Label PSElectricalNoiseUnitResultlabel1;
        private System.Windows.Forms.Label PSBlackoutUnitResultlabel1;
        private System.Windows.Forms.Label PSElectricalNoiseLabel;
        private System.Windows.Forms.Label PSOverVoltageLabel;
        private System.Windows.Forms.Label PSUnderVoltageLabel;
        private System.Windows.Forms.Label PSBlackoutLabel;
        private System.Windows.Forms.Label PSPowerProblemHistoryLabel;
        private System.Windows.Forms.Label PSPowerProblemLabel;
        private System.Windows.Forms.Label PSUnitsSwitchedLabel;
        private System.Windows.Forms.Label PSComboBoxLabel;
        private System.Windows.Forms.Label EventsLabel;
        private System.Windows.Forms.ComboBox MSEUComboBox;
        private System.Windows.Forms.Label MSEUViewEnergyUsageLabel;
        private System.Windows.Forms.GroupBox MSEUTopGroupBox;
        private System.Windows.Forms.Label MSEUEnergyConsumedLabel;
        private System.Windows.Forms.Label MSEUMoneyLabel;
        private System.Windows.Forms.Button MSEUConfigureButton;
        private System.Windows.Forms.Label MSEUMsgLabel;
        private System.Windows.Forms.Label MSEUTreesLabel;
        private System.Windows.Forms.PictureBox MSEUTreesPictureBox;
        private System.Windows.Forms.PictureBox MSEUMoneyPictureBox;
        private System.Windows.Forms.PictureBox MSEUEnergyConsumedPictureBox;
        private System.Windows.Forms.PictureBox MSEUCO2PictureBox;
        private System.Windows.Forms.Label MSEUCO2Label;
        private System.Windows.Forms.Label MSEUBulbsLabel;
        private System.Windows.Forms.PictureBox MSEUBulbsPictureBox;
        private System.Windows.Forms.PictureBox MSEUCarPictureBox;
        private System.Windows.Forms.Label MSEUCarLabel;
        private System.Windows.Forms.Button EULineSeperatorButton;
        private System.Windows.Forms.Label MSEUBulbsAndCarLabel;
        private System.Windows.Forms.PictureBox CFGEUHelpPictureBox;
        private System.Windows.Forms.TextBox CFGHelpTextBox;
        private System.Windows.Forms.Label MSEUNoteLabel;
    }
}
