namespace PowerChuteCS
{
    partial class EnergySavingPanel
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ESCancelButton = new System.Windows.Forms.Button();
            this.ESApplyButton = new System.Windows.Forms.Button();
            this.ESDefaultButton = new System.Windows.Forms.Button();
            this.ESThresholdGroupBox = new System.Windows.Forms.GroupBox();
            this.ESClickHereLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ESNeedHelpWithThisLabel = new System.Windows.Forms.Label();
            this.ESHelpPictureBox = new System.Windows.Forms.PictureBox();
            this.ESCustomWattsLabel = new System.Windows.Forms.Label();
            this.ESNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ESCustomThresholdLabel = new System.Windows.Forms.Label();
            this.ESThresholdComboBox = new System.Windows.Forms.ComboBox();
            this.ESThresholdLabel = new System.Windows.Forms.Label();
            this.ESPowerSchemesGroupBox = new System.Windows.Forms.GroupBox();
            this.ESNoSavingGroupBox = new System.Windows.Forms.GroupBox();
            this.ESNoSavingGroupBoxBelowLabel = new System.Windows.Forms.Label();
            this.ESNoSavingGroupBoxTopLabel = new System.Windows.Forms.Label();
            this.ESTurnOnDurationLabel = new System.Windows.Forms.Label();
            this.ESTurnOffDurationLabel = new System.Windows.Forms.Label();
            this.ESTurnOnComboBox = new System.Windows.Forms.ComboBox();
            this.ESTurnOffComboBox = new System.Windows.Forms.ComboBox();
            this.ESTurnOnRichTextBox = new System.Windows.Forms.RichTextBox();
            this.ESTurnOffRichTextBox = new System.Windows.Forms.RichTextBox();
            this.ESTurnOffPictureBox = new System.Windows.Forms.PictureBox();
            this.ESTurnOnPictureBox = new System.Windows.Forms.PictureBox();
            this.ESTurnOnLabel = new System.Windows.Forms.Label();
            this.ESTurnOffLabel = new System.Windows.Forms.Label();
            this.ESProfilesComboBox = new System.Windows.Forms.ComboBox();
            this.ESPowerSchemesLabel = new System.Windows.Forms.Label();
            this.ESTurnOnDevicesBbutton = new System.Windows.Forms.Button();
            this.ESTurnOnDevicesNowPictureBox = new System.Windows.Forms.PictureBox();
            this.ESManagementcheckBox = new System.Windows.Forms.CheckBox();
            this.ESTurnOnOffMsgLabel = new System.Windows.Forms.Label();
            this.ESThresholdGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ESHelpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ESNumericUpDown)).BeginInit();
            this.ESPowerSchemesGroupBox.SuspendLayout();
            this.ESNoSavingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ESTurnOffPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ESTurnOnPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ESTurnOnDevicesNowPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ESCancelButton
            // 
            this.ESCancelButton.Enabled = false;
            this.ESCancelButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESCancelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESCancelButton.Location = new System.Drawing.Point(436, 376);
            this.ESCancelButton.Name = "ESCancelButton";
            this.ESCancelButton.Size = new System.Drawing.Size(128, 25);
            this.ESCancelButton.TabIndex = 3;
            this.ESCancelButton.UseVisualStyleBackColor = true;
            this.ESCancelButton.Click += new System.EventHandler(this.ESCancelButton_Click);
            // 
            // ESApplyButton
            // 
            this.ESApplyButton.Enabled = false;
            this.ESApplyButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESApplyButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESApplyButton.Location = new System.Drawing.Point(248, 376);
            this.ESApplyButton.Name = "ESApplyButton";
            this.ESApplyButton.Size = new System.Drawing.Size(128, 25);
            this.ESApplyButton.TabIndex = 2;
            this.ESApplyButton.UseVisualStyleBackColor = true;
            this.ESApplyButton.Click += new System.EventHandler(this.ESApplyButton_Click);
            // 
            // ESDefaultButton
            // 
            this.ESDefaultButton.Enabled = false;
            this.ESDefaultButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESDefaultButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESDefaultButton.Location = new System.Drawing.Point(60, 376);
            this.ESDefaultButton.Name = "ESDefaultButton";
            this.ESDefaultButton.Size = new System.Drawing.Size(128, 25);
            this.ESDefaultButton.TabIndex = 1;
            this.ESDefaultButton.UseVisualStyleBackColor = true;
            this.ESDefaultButton.Click += new System.EventHandler(this.ESDefaultButton_Click);
            // 
            // ESThresholdGroupBox
            // 
            this.ESThresholdGroupBox.Controls.Add(this.ESClickHereLinkLabel);
            this.ESThresholdGroupBox.Controls.Add(this.ESNeedHelpWithThisLabel);
            this.ESThresholdGroupBox.Controls.Add(this.ESHelpPictureBox);
            this.ESThresholdGroupBox.Controls.Add(this.ESCustomWattsLabel);
            this.ESThresholdGroupBox.Controls.Add(this.ESNumericUpDown);
            this.ESThresholdGroupBox.Controls.Add(this.ESCustomThresholdLabel);
            this.ESThresholdGroupBox.Controls.Add(this.ESThresholdComboBox);
            this.ESThresholdGroupBox.Controls.Add(this.ESThresholdLabel);
            this.ESThresholdGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESThresholdGroupBox.Location = new System.Drawing.Point(3, 223);
            this.ESThresholdGroupBox.Name = "ESThresholdGroupBox";
            this.ESThresholdGroupBox.Size = new System.Drawing.Size(615, 113);
            this.ESThresholdGroupBox.TabIndex = 1;
            this.ESThresholdGroupBox.TabStop = false;
            // 
            // ESClickHereLinkLabel
            // 
            this.ESClickHereLinkLabel.AutoSize = true;
            this.ESClickHereLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ESClickHereLinkLabel.Location = new System.Drawing.Point(151, 68);
            this.ESClickHereLinkLabel.Name = "ESClickHereLinkLabel";
            this.ESClickHereLinkLabel.Size = new System.Drawing.Size(0, 15);
            this.ESClickHereLinkLabel.TabIndex = 2;
            this.ESClickHereLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ESNeedHelpWithThisLabel
            // 
            this.ESNeedHelpWithThisLabel.AutoSize = true;
            this.ESNeedHelpWithThisLabel.Location = new System.Drawing.Point(33, 68);
            this.ESNeedHelpWithThisLabel.Name = "ESNeedHelpWithThisLabel";
            this.ESNeedHelpWithThisLabel.Size = new System.Drawing.Size(0, 15);
            this.ESNeedHelpWithThisLabel.TabIndex = 55;
            // 
            // ESHelpPictureBox
            // 
            this.ESHelpPictureBox.Image = global::PowerChuteCS.Properties.Resources.Help_15x15;
            this.ESHelpPictureBox.Location = new System.Drawing.Point(17, 68);
            this.ESHelpPictureBox.Name = "ESHelpPictureBox";
            this.ESHelpPictureBox.Size = new System.Drawing.Size(15, 15);
            this.ESHelpPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ESHelpPictureBox.TabIndex = 54;
            this.ESHelpPictureBox.TabStop = false;
            // 
            // ESCustomWattsLabel
            // 
            this.ESCustomWattsLabel.AutoSize = true;
            this.ESCustomWattsLabel.Location = new System.Drawing.Point(552, 69);
            this.ESCustomWattsLabel.Name = "ESCustomWattsLabel";
            this.ESCustomWattsLabel.Size = new System.Drawing.Size(38, 15);
            this.ESCustomWattsLabel.TabIndex = 4;
            this.ESCustomWattsLabel.Text = "Watts";
            this.ESCustomWattsLabel.Visible = false;
            // 
            // ESNumericUpDown
            // 
            this.ESNumericUpDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESNumericUpDown.Location = new System.Drawing.Point(495, 66);
            this.ESNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ESNumericUpDown.Name = "ESNumericUpDown";
            this.ESNumericUpDown.ReadOnly = true;
            this.ESNumericUpDown.Size = new System.Drawing.Size(54, 21);
            this.ESNumericUpDown.TabIndex = 1;
            this.ESNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ESNumericUpDown.Visible = false;
            this.ESNumericUpDown.ValueChanged += new System.EventHandler(this.ESNumericUpDown_ValueChanged);
            // 
            // ESCustomThresholdLabel
            // 
            this.ESCustomThresholdLabel.Location = new System.Drawing.Point(6, 68);
            this.ESCustomThresholdLabel.Name = "ESCustomThresholdLabel";
            this.ESCustomThresholdLabel.Size = new System.Drawing.Size(483, 15);
            this.ESCustomThresholdLabel.TabIndex = 0;
            this.ESCustomThresholdLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ESCustomThresholdLabel.Visible = false;
            // 
            // ESThresholdComboBox
            // 
            this.ESThresholdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ESThresholdComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESThresholdComboBox.FormattingEnabled = true;
            this.ESThresholdComboBox.Location = new System.Drawing.Point(388, 19);
            this.ESThresholdComboBox.Name = "ESThresholdComboBox";
            this.ESThresholdComboBox.Size = new System.Drawing.Size(204, 23);
            this.ESThresholdComboBox.TabIndex = 0;
            this.ESThresholdComboBox.SelectedIndexChanged += new System.EventHandler(this.ESThresholdComboBox_SelectedIndexChanged);
            // 
            // ESThresholdLabel
            // 
            this.ESThresholdLabel.Location = new System.Drawing.Point(13, 19);
            this.ESThresholdLabel.Name = "ESThresholdLabel";
            this.ESThresholdLabel.Size = new System.Drawing.Size(369, 45);
            this.ESThresholdLabel.TabIndex = 0;
            // 
            // ESPowerSchemesGroupBox
            // 
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOnDurationLabel);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOffDurationLabel);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOnComboBox);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOffComboBox);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOnRichTextBox);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOffRichTextBox);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOffPictureBox);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOnPictureBox);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOnLabel);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESTurnOffLabel);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESProfilesComboBox);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESPowerSchemesLabel);
            this.ESPowerSchemesGroupBox.Controls.Add(this.ESNoSavingGroupBox);
            this.ESPowerSchemesGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESPowerSchemesGroupBox.Location = new System.Drawing.Point(3, 27);
            this.ESPowerSchemesGroupBox.Name = "ESPowerSchemesGroupBox";
            this.ESPowerSchemesGroupBox.Size = new System.Drawing.Size(615, 195);
            this.ESPowerSchemesGroupBox.TabIndex = 0;
            this.ESPowerSchemesGroupBox.TabStop = false;
            // 
            // ESNoSavingGroupBox
            // 
            this.ESNoSavingGroupBox.Controls.Add(this.ESNoSavingGroupBoxBelowLabel);
            this.ESNoSavingGroupBox.Controls.Add(this.ESNoSavingGroupBoxTopLabel);
            this.ESNoSavingGroupBox.Location = new System.Drawing.Point(40, 45);
            this.ESNoSavingGroupBox.Name = "ESNoSavingGroupBox";
            this.ESNoSavingGroupBox.Size = new System.Drawing.Size(536, 172);
            this.ESNoSavingGroupBox.TabIndex = 66;
            this.ESNoSavingGroupBox.TabStop = false;
            this.ESNoSavingGroupBox.Visible = false;
            // 
            // ESNoSavingGroupBoxBelowLabel
            // 
            this.ESNoSavingGroupBoxBelowLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESNoSavingGroupBoxBelowLabel.Location = new System.Drawing.Point(20, 96);
            this.ESNoSavingGroupBoxBelowLabel.Name = "ESNoSavingGroupBoxBelowLabel";
            this.ESNoSavingGroupBoxBelowLabel.Size = new System.Drawing.Size(500, 69);
            this.ESNoSavingGroupBoxBelowLabel.TabIndex = 1;
            // 
            // ESNoSavingGroupBoxTopLabel
            // 
            this.ESNoSavingGroupBoxTopLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESNoSavingGroupBoxTopLabel.Location = new System.Drawing.Point(17, 26);
            this.ESNoSavingGroupBoxTopLabel.Name = "ESNoSavingGroupBoxTopLabel";
            this.ESNoSavingGroupBoxTopLabel.Size = new System.Drawing.Size(500, 61);
            this.ESNoSavingGroupBoxTopLabel.TabIndex = 0;
            // 
            // ESTurnOnDurationLabel
            // 
            this.ESTurnOnDurationLabel.AutoSize = true;
            this.ESTurnOnDurationLabel.Location = new System.Drawing.Point(506, 132);
            this.ESTurnOnDurationLabel.Name = "ESTurnOnDurationLabel";
            this.ESTurnOnDurationLabel.Size = new System.Drawing.Size(41, 15);
            this.ESTurnOnDurationLabel.TabIndex = 65;
            this.ESTurnOnDurationLabel.Text = "label1";
            // 
            // ESTurnOffDurationLabel
            // 
            this.ESTurnOffDurationLabel.AutoSize = true;
            this.ESTurnOffDurationLabel.Location = new System.Drawing.Point(506, 85);
            this.ESTurnOffDurationLabel.Name = "ESTurnOffDurationLabel";
            this.ESTurnOffDurationLabel.Size = new System.Drawing.Size(41, 15);
            this.ESTurnOffDurationLabel.TabIndex = 64;
            this.ESTurnOffDurationLabel.Text = "label1";
            // 
            // ESTurnOnComboBox
            // 
            this.ESTurnOnComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ESTurnOnComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESTurnOnComboBox.FormattingEnabled = true;
            this.ESTurnOnComboBox.Location = new System.Drawing.Point(550, 132);
            this.ESTurnOnComboBox.Name = "ESTurnOnComboBox";
            this.ESTurnOnComboBox.Size = new System.Drawing.Size(62, 23);
            this.ESTurnOnComboBox.TabIndex = 4;
            this.ESTurnOnComboBox.Visible = false;
            this.ESTurnOnComboBox.SelectedIndexChanged += new System.EventHandler(this.ESTurnOnComboBox_SelectedIndexChanged);
            // 
            // ESTurnOffComboBox
            // 
            this.ESTurnOffComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ESTurnOffComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESTurnOffComboBox.ItemHeight = 15;
            this.ESTurnOffComboBox.Location = new System.Drawing.Point(550, 85);
            this.ESTurnOffComboBox.Name = "ESTurnOffComboBox";
            this.ESTurnOffComboBox.Size = new System.Drawing.Size(62, 23);
            this.ESTurnOffComboBox.TabIndex = 2;
            this.ESTurnOffComboBox.Visible = false;
            this.ESTurnOffComboBox.SelectedIndexChanged += new System.EventHandler(this.ESTurnOffComboBox_SelectedIndexChanged);
            // 
            // ESTurnOnRichTextBox
            // 
            this.ESTurnOnRichTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESTurnOnRichTextBox.Location = new System.Drawing.Point(503, 132);
            this.ESTurnOnRichTextBox.MaxLength = 5;
            this.ESTurnOnRichTextBox.Name = "ESTurnOnRichTextBox";
            this.ESTurnOnRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.ESTurnOnRichTextBox.ShortcutsEnabled = false;
            this.ESTurnOnRichTextBox.Size = new System.Drawing.Size(44, 20);
            this.ESTurnOnRichTextBox.TabIndex = 3;
            this.ESTurnOnRichTextBox.Text = "";
            this.ESTurnOnRichTextBox.Visible = false;
            this.ESTurnOnRichTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ESTurnOnRichTextBox_KeyPress);
            // 
            // ESTurnOffRichTextBox
            // 
            this.ESTurnOffRichTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESTurnOffRichTextBox.Location = new System.Drawing.Point(503, 85);
            this.ESTurnOffRichTextBox.MaxLength = 5;
            this.ESTurnOffRichTextBox.Name = "ESTurnOffRichTextBox";
            this.ESTurnOffRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.ESTurnOffRichTextBox.ShortcutsEnabled = false;
            this.ESTurnOffRichTextBox.Size = new System.Drawing.Size(44, 20);
            this.ESTurnOffRichTextBox.TabIndex = 1;
            this.ESTurnOffRichTextBox.Text = "";
            this.ESTurnOffRichTextBox.Visible = false;
            this.ESTurnOffRichTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ESTurnOffRichTextBox_KeyPress);
            // 
            // ESTurnOffPictureBox
            // 
            this.ESTurnOffPictureBox.Image = global::PowerChuteCS.Properties.Resources.power_off;
            this.ESTurnOffPictureBox.Location = new System.Drawing.Point(483, 85);
            this.ESTurnOffPictureBox.Name = "ESTurnOffPictureBox";
            this.ESTurnOffPictureBox.Size = new System.Drawing.Size(20, 20);
            this.ESTurnOffPictureBox.TabIndex = 58;
            this.ESTurnOffPictureBox.TabStop = false;
            // 
            // ESTurnOnPictureBox
            // 
            this.ESTurnOnPictureBox.Image = global::PowerChuteCS.Properties.Resources.power_on;
            this.ESTurnOnPictureBox.Location = new System.Drawing.Point(483, 132);
            this.ESTurnOnPictureBox.Name = "ESTurnOnPictureBox";
            this.ESTurnOnPictureBox.Size = new System.Drawing.Size(20, 20);
            this.ESTurnOnPictureBox.TabIndex = 59;
            this.ESTurnOnPictureBox.TabStop = false;
            // 
            // ESTurnOnLabel
            // 
            this.ESTurnOnLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESTurnOnLabel.Location = new System.Drawing.Point(337, 127);
            this.ESTurnOnLabel.Name = "ESTurnOnLabel";
            this.ESTurnOnLabel.Size = new System.Drawing.Size(146, 30);
            this.ESTurnOnLabel.TabIndex = 3;
            this.ESTurnOnLabel.Text = "Turn on after";
            this.ESTurnOnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ESTurnOffLabel
            // 
            this.ESTurnOffLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESTurnOffLabel.Location = new System.Drawing.Point(334, 79);
            this.ESTurnOffLabel.Name = "ESTurnOffLabel";
            this.ESTurnOffLabel.Size = new System.Drawing.Size(149, 30);
            this.ESTurnOffLabel.TabIndex = 2;
            this.ESTurnOffLabel.Text = "Turn off after";
            this.ESTurnOffLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ESProfilesComboBox
            // 
            this.ESProfilesComboBox.AllowDrop = true;
            this.ESProfilesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ESProfilesComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ESProfilesComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESProfilesComboBox.FormattingEnabled = true;
            this.ESProfilesComboBox.Location = new System.Drawing.Point(16, 22);
            this.ESProfilesComboBox.Name = "ESProfilesComboBox";
            this.ESProfilesComboBox.Size = new System.Drawing.Size(333, 23);
            this.ESProfilesComboBox.TabIndex = 0;
            this.ESProfilesComboBox.SelectedIndexChanged += new System.EventHandler(this.ESProfilesComboBox_SelectedIndexChanged);
            // 
            // ESPowerSchemesLabel
            // 
            this.ESPowerSchemesLabel.Location = new System.Drawing.Point(11, 55);
            this.ESPowerSchemesLabel.Name = "ESPowerSchemesLabel";
            this.ESPowerSchemesLabel.Size = new System.Drawing.Size(315, 132);
            this.ESPowerSchemesLabel.TabIndex = 0;
            this.ESPowerSchemesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ESTurnOnDevicesBbutton
            // 
            this.ESTurnOnDevicesBbutton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESTurnOnDevicesBbutton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESTurnOnDevicesBbutton.Location = new System.Drawing.Point(45, 345);
            this.ESTurnOnDevicesBbutton.Name = "ESTurnOnDevicesBbutton";
            this.ESTurnOnDevicesBbutton.Size = new System.Drawing.Size(211, 25);
            this.ESTurnOnDevicesBbutton.TabIndex = 0;
            this.ESTurnOnDevicesBbutton.TabStop = false;
            this.ESTurnOnDevicesBbutton.UseVisualStyleBackColor = true;
            this.ESTurnOnDevicesBbutton.Click += new System.EventHandler(this.ESTurnOnDevicesBbutton_Click);
            // 
            // ESTurnOnDevicesNowPictureBox
            // 
            this.ESTurnOnDevicesNowPictureBox.Image = global::PowerChuteCS.Properties.Resources.Group64x32;
            this.ESTurnOnDevicesNowPictureBox.Location = new System.Drawing.Point(7, 342);
            this.ESTurnOnDevicesNowPictureBox.Name = "ESTurnOnDevicesNowPictureBox";
            this.ESTurnOnDevicesNowPictureBox.Size = new System.Drawing.Size(32, 28);
            this.ESTurnOnDevicesNowPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ESTurnOnDevicesNowPictureBox.TabIndex = 52;
            this.ESTurnOnDevicesNowPictureBox.TabStop = false;
            // 
            // ESManagementcheckBox
            // 
            this.ESManagementcheckBox.AutoSize = true;
            this.ESManagementcheckBox.Checked = true;
            this.ESManagementcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ESManagementcheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESManagementcheckBox.Location = new System.Drawing.Point(378, 5);
            this.ESManagementcheckBox.Name = "ESManagementcheckBox";
            this.ESManagementcheckBox.Size = new System.Drawing.Size(15, 14);
            this.ESManagementcheckBox.TabIndex = 53;
            this.ESManagementcheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ESManagementcheckBox.UseVisualStyleBackColor = true;
            this.ESManagementcheckBox.CheckedChanged += new System.EventHandler(this.ESManagementcheckBox_CheckedChanged);
            // 
            // ESTurnOnOffMsgLabel
            // 
            this.ESTurnOnOffMsgLabel.AutoSize = true;
            this.ESTurnOnOffMsgLabel.BackColor = System.Drawing.Color.White;
            this.ESTurnOnOffMsgLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.ESTurnOnOffMsgLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ESTurnOnOffMsgLabel.Location = new System.Drawing.Point(262, 350);
            this.ESTurnOnOffMsgLabel.Name = "ESTurnOnOffMsgLabel";
            this.ESTurnOnOffMsgLabel.Size = new System.Drawing.Size(0, 15);
            this.ESTurnOnOffMsgLabel.TabIndex = 56;
            // 
            // EnergySavingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ESTurnOnOffMsgLabel);
            this.Controls.Add(this.ESManagementcheckBox);
            this.Controls.Add(this.ESTurnOnDevicesBbutton);
            this.Controls.Add(this.ESPowerSchemesGroupBox);
            this.Controls.Add(this.ESThresholdGroupBox);
            this.Controls.Add(this.ESTurnOnDevicesNowPictureBox);
            this.Controls.Add(this.ESCancelButton);
            this.Controls.Add(this.ESApplyButton);
            this.Controls.Add(this.ESDefaultButton);
            this.Controls.Add(this.ESNoSavingGroupBox);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "EnergySavingPanel";
            this.Size = new System.Drawing.Size(626, 405);
            this.ESThresholdGroupBox.ResumeLayout(false);
            this.ESThresholdGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ESHelpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ESNumericUpDown)).EndInit();
            this.ESPowerSchemesGroupBox.ResumeLayout(false);
            this.ESPowerSchemesGroupBox.PerformLayout();
            this.ESNoSavingGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ESTurnOffPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ESTurnOnPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ESTurnOnDevicesNowPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ESCancelButton;
        private System.Windows.Forms.Button ESApplyButton;
        private System.Windows.Forms.Button ESDefaultButton;
        private System.Windows.Forms.PictureBox ESTurnOnDevicesNowPictureBox;
        private System.Windows.Forms.GroupBox ESThresholdGroupBox;
        private System.Windows.Forms.Label ESThresholdLabel;
        private System.Windows.Forms.ComboBox ESThresholdComboBox;
        private System.Windows.Forms.GroupBox ESPowerSchemesGroupBox;
        private System.Windows.Forms.Label ESPowerSchemesLabel;
        private System.Windows.Forms.PictureBox ESTurnOffPictureBox;
        private System.Windows.Forms.PictureBox ESTurnOnPictureBox;
        private System.Windows.Forms.Label ESTurnOnLabel;
        private System.Windows.Forms.Label ESTurnOffLabel;
        private System.Windows.Forms.ComboBox ESProfilesComboBox;
        private System.Windows.Forms.Label ESCustomWattsLabel;
        private System.Windows.Forms.NumericUpDown ESNumericUpDown;
        private System.Windows.Forms.Label ESCustomThresholdLabel;
        private System.Windows.Forms.Button ESTurnOnDevicesBbutton;
        private System.Windows.Forms.Label ESNeedHelpWithThisLabel;
        private System.Windows.Forms.PictureBox ESHelpPictureBox;
        private System.Windows.Forms.LinkLabel ESClickHereLinkLabel;
        private System.Windows.Forms.RichTextBox ESTurnOnRichTextBox;
        private System.Windows.Forms.RichTextBox ESTurnOffRichTextBox;
        private System.Windows.Forms.ComboBox ESTurnOnComboBox;
        private System.Windows.Forms.ComboBox ESTurnOffComboBox;
        private System.Windows.Forms.Label ESTurnOnDurationLabel;
        private System.Windows.Forms.Label ESTurnOffDurationLabel;
        private System.Windows.Forms.CheckBox ESManagementcheckBox;
        private System.Windows.Forms.Label ESTurnOnOffMsgLabel;
        private System.Windows.Forms.GroupBox ESNoSavingGroupBox;
        private System.Windows.Forms.Label ESNoSavingGroupBoxBelowLabel;
        private System.Windows.Forms.Label ESNoSavingGroupBoxTopLabel;
    }
}
