namespace PowerChuteCS
{
    partial class CurrentStatusPanel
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
            this.CSProgessBarLabel = new System.Windows.Forms.Label();
            this.CSProgressBar = new System.Windows.Forms.ProgressBar();
            this.STInputVoltageResultLabel = new System.Windows.Forms.Label();
            this.CSLastTransferResultLabel = new System.Windows.Forms.Label();
            this.CSBattCurrentlyResultLabel = new System.Windows.Forms.Label();
            this.CSRemainingBattResultLabel = new System.Windows.Forms.Label();
            this.CSEnergyUsageResultLabel = new System.Windows.Forms.Label();
            this.CSInputVoltageLabel = new System.Windows.Forms.Label();
            this.CSLastTransferLabel = new System.Windows.Forms.Label();
            this.CSBattCurrentlyLabel = new System.Windows.Forms.Label();
            this.CSRemainingBattLabel = new System.Windows.Forms.Label();
            this.CSEnergyUsageLabel = new System.Windows.Forms.Label();
            this.CSOutputVoltageLabel = new System.Windows.Forms.Label();
            this.CSSelfTestResultResultLabel = new System.Windows.Forms.Label();
            this.CSSelfTestResultLabel = new System.Windows.Forms.Label();
            this.CSOutputVoltageResultLabel = new System.Windows.Forms.Label();
            this.OutputFrequencyResultLabel = new System.Windows.Forms.Label();
            this.CSOutputFrequencyLabel = new System.Windows.Forms.Label();
            this.CSInputFrequencyResultLabel = new System.Windows.Forms.Label();
            this.CSInputFrequencyLabel = new System.Windows.Forms.Label();
            this.CSProgessBarWattsLabel = new System.Windows.Forms.Label();
            this.CSProgressBarStartVoltageLabel = new System.Windows.Forms.Label();
            this.CSProgressBarMiddleVoltageLabel = new System.Windows.Forms.Label();
            this.CSProgressBarEndVoltageLabel = new System.Windows.Forms.Label();
            this.lblBatteryCurrentUses = new System.Windows.Forms.Label();
            this.CSElectricalPowerResultLabel = new System.Windows.Forms.Label();
            this.CSElectricalPowerLabel = new System.Windows.Forms.Label();
            this.CSElectricalPowerPictureBox = new System.Windows.Forms.PictureBox();
            this.OutputFrequencyPictureBox = new System.Windows.Forms.PictureBox();
            this.CSInputFrequencyPictureBox = new System.Windows.Forms.PictureBox();
            this.CSOutputVoltagePictureBox = new System.Windows.Forms.PictureBox();
            this.CSSelfTestResultPictureBox = new System.Windows.Forms.PictureBox();
            this.STInputVoltagePictureBox = new System.Windows.Forms.PictureBox();
            this.CSLastTransferPictureBox = new System.Windows.Forms.PictureBox();
            this.CSBattCurrentlyPictureBox = new System.Windows.Forms.PictureBox();
            this.CSRemainingBattPictureBox = new System.Windows.Forms.PictureBox();
            this.CSEnergyUsagePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.CSElectricalPowerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputFrequencyPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSInputFrequencyPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSOutputVoltagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSSelfTestResultPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.STInputVoltagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSLastTransferPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSBattCurrentlyPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSRemainingBattPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSEnergyUsagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // CSProgessBarLabel
            // 
            this.CSProgessBarLabel.AutoSize = true;
            this.CSProgessBarLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSProgessBarLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSProgessBarLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSProgessBarLabel.Location = new System.Drawing.Point(20, 292);
            this.CSProgessBarLabel.Name = "CSProgessBarLabel";
            this.CSProgessBarLabel.Size = new System.Drawing.Size(142, 15);
            this.CSProgessBarLabel.TabIndex = 47;
            this.CSProgessBarLabel.Text = "Load on Battery Backup";
            // 
            // CSProgressBar
            // 
            this.CSProgressBar.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSProgressBar.ForeColor = System.Drawing.Color.Blue;
            this.CSProgressBar.Location = new System.Drawing.Point(20, 311);
            this.CSProgressBar.Name = "CSProgressBar";
            this.CSProgressBar.Size = new System.Drawing.Size(526, 13);
            this.CSProgressBar.TabIndex = 46;
            // 
            // STInputVoltageResultLabel
            // 
            this.STInputVoltageResultLabel.AutoSize = true;
            this.STInputVoltageResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STInputVoltageResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.STInputVoltageResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.STInputVoltageResultLabel.Location = new System.Drawing.Point(364, 170);
            this.STInputVoltageResultLabel.Name = "STInputVoltageResultLabel";
            this.STInputVoltageResultLabel.Size = new System.Drawing.Size(0, 15);
            this.STInputVoltageResultLabel.TabIndex = 45;
            // 
            // CSLastTransferResultLabel
            // 
            this.CSLastTransferResultLabel.AutoSize = true;
            this.CSLastTransferResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSLastTransferResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSLastTransferResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSLastTransferResultLabel.Location = new System.Drawing.Point(364, 120);
            this.CSLastTransferResultLabel.Name = "CSLastTransferResultLabel";
            this.CSLastTransferResultLabel.Size = new System.Drawing.Size(0, 15);
            this.CSLastTransferResultLabel.TabIndex = 44;
            // 
            // CSBattCurrentlyResultLabel
            // 
            this.CSBattCurrentlyResultLabel.AutoSize = true;
            this.CSBattCurrentlyResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSBattCurrentlyResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSBattCurrentlyResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSBattCurrentlyResultLabel.Location = new System.Drawing.Point(364, 95);
            this.CSBattCurrentlyResultLabel.Name = "CSBattCurrentlyResultLabel";
            this.CSBattCurrentlyResultLabel.Size = new System.Drawing.Size(0, 15);
            this.CSBattCurrentlyResultLabel.TabIndex = 43;
            // 
            // CSRemainingBattResultLabel
            // 
            this.CSRemainingBattResultLabel.AutoSize = true;
            this.CSRemainingBattResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSRemainingBattResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSRemainingBattResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSRemainingBattResultLabel.Location = new System.Drawing.Point(364, 70);
            this.CSRemainingBattResultLabel.Name = "CSRemainingBattResultLabel";
            this.CSRemainingBattResultLabel.Size = new System.Drawing.Size(0, 15);
            this.CSRemainingBattResultLabel.TabIndex = 42;
            // 
            // CSEnergyUsageResultLabel
            // 
            this.CSEnergyUsageResultLabel.AutoSize = true;
            this.CSEnergyUsageResultLabel.BackColor = System.Drawing.Color.Transparent;
            this.CSEnergyUsageResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSEnergyUsageResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSEnergyUsageResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSEnergyUsageResultLabel.Location = new System.Drawing.Point(364, 45);
            this.CSEnergyUsageResultLabel.Name = "CSEnergyUsageResultLabel";
            this.CSEnergyUsageResultLabel.Size = new System.Drawing.Size(68, 15);
            this.CSEnergyUsageResultLabel.TabIndex = 41;
            this.CSEnergyUsageResultLabel.Text = "0.24 Watts";
            // 
            // CSInputVoltageLabel
            // 
            this.CSInputVoltageLabel.AutoSize = true;
            this.CSInputVoltageLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSInputVoltageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSInputVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSInputVoltageLabel.Location = new System.Drawing.Point(20, 170);
            this.CSInputVoltageLabel.Name = "CSInputVoltageLabel";
            this.CSInputVoltageLabel.Size = new System.Drawing.Size(0, 15);
            this.CSInputVoltageLabel.TabIndex = 40;
            // 
            // CSLastTransferLabel
            // 
            this.CSLastTransferLabel.AutoSize = true;
            this.CSLastTransferLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSLastTransferLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSLastTransferLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSLastTransferLabel.Location = new System.Drawing.Point(20, 120);
            this.CSLastTransferLabel.Name = "CSLastTransferLabel";
            this.CSLastTransferLabel.Size = new System.Drawing.Size(0, 15);
            this.CSLastTransferLabel.TabIndex = 39;
            // 
            // CSBattCurrentlyLabel
            // 
            this.CSBattCurrentlyLabel.AutoSize = true;
            this.CSBattCurrentlyLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSBattCurrentlyLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSBattCurrentlyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSBattCurrentlyLabel.Location = new System.Drawing.Point(20, 95);
            this.CSBattCurrentlyLabel.Name = "CSBattCurrentlyLabel";
            this.CSBattCurrentlyLabel.Size = new System.Drawing.Size(0, 15);
            this.CSBattCurrentlyLabel.TabIndex = 38;
            // 
            // CSRemainingBattLabel
            // 
            this.CSRemainingBattLabel.AutoSize = true;
            this.CSRemainingBattLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSRemainingBattLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSRemainingBattLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSRemainingBattLabel.Location = new System.Drawing.Point(20, 70);
            this.CSRemainingBattLabel.Name = "CSRemainingBattLabel";
            this.CSRemainingBattLabel.Size = new System.Drawing.Size(0, 15);
            this.CSRemainingBattLabel.TabIndex = 37;
            // 
            // CSEnergyUsageLabel
            // 
            this.CSEnergyUsageLabel.AutoSize = true;
            this.CSEnergyUsageLabel.BackColor = System.Drawing.Color.Transparent;
            this.CSEnergyUsageLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSEnergyUsageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSEnergyUsageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSEnergyUsageLabel.Location = new System.Drawing.Point(20, 45);
            this.CSEnergyUsageLabel.Name = "CSEnergyUsageLabel";
            this.CSEnergyUsageLabel.Size = new System.Drawing.Size(0, 15);
            this.CSEnergyUsageLabel.TabIndex = 36;
            // 
            // CSOutputVoltageLabel
            // 
            this.CSOutputVoltageLabel.AutoSize = true;
            this.CSOutputVoltageLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSOutputVoltageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSOutputVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSOutputVoltageLabel.Location = new System.Drawing.Point(20, 195);
            this.CSOutputVoltageLabel.Name = "CSOutputVoltageLabel";
            this.CSOutputVoltageLabel.Size = new System.Drawing.Size(0, 15);
            this.CSOutputVoltageLabel.TabIndex = 54;
            // 
            // CSSelfTestResultResultLabel
            // 
            this.CSSelfTestResultResultLabel.AutoSize = true;
            this.CSSelfTestResultResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSSelfTestResultResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSSelfTestResultResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSSelfTestResultResultLabel.Location = new System.Drawing.Point(364, 145);
            this.CSSelfTestResultResultLabel.Name = "CSSelfTestResultResultLabel";
            this.CSSelfTestResultResultLabel.Size = new System.Drawing.Size(0, 15);
            this.CSSelfTestResultResultLabel.TabIndex = 56;
            // 
            // CSSelfTestResultLabel
            // 
            this.CSSelfTestResultLabel.AutoSize = true;
            this.CSSelfTestResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSSelfTestResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSSelfTestResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSSelfTestResultLabel.Location = new System.Drawing.Point(20, 145);
            this.CSSelfTestResultLabel.Name = "CSSelfTestResultLabel";
            this.CSSelfTestResultLabel.Size = new System.Drawing.Size(0, 15);
            this.CSSelfTestResultLabel.TabIndex = 55;
            // 
            // CSOutputVoltageResultLabel
            // 
            this.CSOutputVoltageResultLabel.AutoSize = true;
            this.CSOutputVoltageResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSOutputVoltageResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSOutputVoltageResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSOutputVoltageResultLabel.Location = new System.Drawing.Point(364, 195);
            this.CSOutputVoltageResultLabel.Name = "CSOutputVoltageResultLabel";
            this.CSOutputVoltageResultLabel.Size = new System.Drawing.Size(0, 15);
            this.CSOutputVoltageResultLabel.TabIndex = 59;
            // 
            // OutputFrequencyResultLabel
            // 
            this.OutputFrequencyResultLabel.AutoSize = true;
            this.OutputFrequencyResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.OutputFrequencyResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OutputFrequencyResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OutputFrequencyResultLabel.Location = new System.Drawing.Point(364, 245);
            this.OutputFrequencyResultLabel.Name = "OutputFrequencyResultLabel";
            this.OutputFrequencyResultLabel.Size = new System.Drawing.Size(0, 15);
            this.OutputFrequencyResultLabel.TabIndex = 65;
            // 
            // CSOutputFrequencyLabel
            // 
            this.CSOutputFrequencyLabel.AutoSize = true;
            this.CSOutputFrequencyLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSOutputFrequencyLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSOutputFrequencyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSOutputFrequencyLabel.Location = new System.Drawing.Point(20, 245);
            this.CSOutputFrequencyLabel.Name = "CSOutputFrequencyLabel";
            this.CSOutputFrequencyLabel.Size = new System.Drawing.Size(0, 15);
            this.CSOutputFrequencyLabel.TabIndex = 63;
            // 
            // CSInputFrequencyResultLabel
            // 
            this.CSInputFrequencyResultLabel.AutoSize = true;
            this.CSInputFrequencyResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSInputFrequencyResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSInputFrequencyResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSInputFrequencyResultLabel.Location = new System.Drawing.Point(364, 220);
            this.CSInputFrequencyResultLabel.Name = "CSInputFrequencyResultLabel";
            this.CSInputFrequencyResultLabel.Size = new System.Drawing.Size(0, 15);
            this.CSInputFrequencyResultLabel.TabIndex = 61;
            // 
            // CSInputFrequencyLabel
            // 
            this.CSInputFrequencyLabel.AutoSize = true;
            this.CSInputFrequencyLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSInputFrequencyLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSInputFrequencyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSInputFrequencyLabel.Location = new System.Drawing.Point(20, 220);
            this.CSInputFrequencyLabel.Name = "CSInputFrequencyLabel";
            this.CSInputFrequencyLabel.Size = new System.Drawing.Size(0, 15);
            this.CSInputFrequencyLabel.TabIndex = 60;
            // 
            // CSProgessBarWattsLabel
            // 
            this.CSProgessBarWattsLabel.AutoSize = true;
            this.CSProgessBarWattsLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSProgessBarWattsLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSProgessBarWattsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSProgessBarWattsLabel.Location = new System.Drawing.Point(552, 309);
            this.CSProgessBarWattsLabel.Name = "CSProgessBarWattsLabel";
            this.CSProgessBarWattsLabel.Size = new System.Drawing.Size(38, 15);
            this.CSProgessBarWattsLabel.TabIndex = 66;
            this.CSProgessBarWattsLabel.Text = "Watts";
            // 
            // CSProgressBarStartVoltageLabel
            // 
            this.CSProgressBarStartVoltageLabel.AutoSize = true;
            this.CSProgressBarStartVoltageLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSProgressBarStartVoltageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSProgressBarStartVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSProgressBarStartVoltageLabel.Location = new System.Drawing.Point(20, 327);
            this.CSProgressBarStartVoltageLabel.Name = "CSProgressBarStartVoltageLabel";
            this.CSProgressBarStartVoltageLabel.Size = new System.Drawing.Size(14, 15);
            this.CSProgressBarStartVoltageLabel.TabIndex = 67;
            this.CSProgressBarStartVoltageLabel.Text = "0";
            // 
            // CSProgressBarMiddleVoltageLabel
            // 
            this.CSProgressBarMiddleVoltageLabel.AutoSize = true;
            this.CSProgressBarMiddleVoltageLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSProgressBarMiddleVoltageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSProgressBarMiddleVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSProgressBarMiddleVoltageLabel.Location = new System.Drawing.Point(277, 327);
            this.CSProgressBarMiddleVoltageLabel.Name = "CSProgressBarMiddleVoltageLabel";
            this.CSProgressBarMiddleVoltageLabel.Size = new System.Drawing.Size(14, 15);
            this.CSProgressBarMiddleVoltageLabel.TabIndex = 68;
            this.CSProgressBarMiddleVoltageLabel.Text = "0";
            this.CSProgressBarMiddleVoltageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CSProgressBarEndVoltageLabel
            // 
            this.CSProgressBarEndVoltageLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSProgressBarEndVoltageLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSProgressBarEndVoltageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSProgressBarEndVoltageLabel.Location = new System.Drawing.Point(499, 327);
            this.CSProgressBarEndVoltageLabel.Name = "CSProgressBarEndVoltageLabel";
            this.CSProgressBarEndVoltageLabel.Size = new System.Drawing.Size(43, 15);
            this.CSProgressBarEndVoltageLabel.TabIndex = 69;
            this.CSProgressBarEndVoltageLabel.Text = "0";
            this.CSProgressBarEndVoltageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBatteryCurrentUses
            // 
            this.lblBatteryCurrentUses.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblBatteryCurrentUses.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatteryCurrentUses.Location = new System.Drawing.Point(20, 348);
            this.lblBatteryCurrentUses.Name = "lblBatteryCurrentUses";
            this.lblBatteryCurrentUses.Size = new System.Drawing.Size(585, 35);
            this.lblBatteryCurrentUses.TabIndex = 70;
            // 
            // CSElectricalPowerResultLabel
            // 
            this.CSElectricalPowerResultLabel.AutoSize = true;
            this.CSElectricalPowerResultLabel.BackColor = System.Drawing.Color.Transparent;
            this.CSElectricalPowerResultLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSElectricalPowerResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSElectricalPowerResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSElectricalPowerResultLabel.Location = new System.Drawing.Point(364, 20);
            this.CSElectricalPowerResultLabel.Name = "CSElectricalPowerResultLabel";
            this.CSElectricalPowerResultLabel.Size = new System.Drawing.Size(0, 15);
            this.CSElectricalPowerResultLabel.TabIndex = 72;
            // 
            // CSElectricalPowerLabel
            // 
            this.CSElectricalPowerLabel.AutoSize = true;
            this.CSElectricalPowerLabel.BackColor = System.Drawing.Color.Transparent;
            this.CSElectricalPowerLabel.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSElectricalPowerLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CSElectricalPowerLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CSElectricalPowerLabel.Location = new System.Drawing.Point(20, 20);
            this.CSElectricalPowerLabel.Name = "CSElectricalPowerLabel";
            this.CSElectricalPowerLabel.Size = new System.Drawing.Size(0, 15);
            this.CSElectricalPowerLabel.TabIndex = 71;
            // 
            // CSElectricalPowerPictureBox
            // 
            this.CSElectricalPowerPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CSElectricalPowerPictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSElectricalPowerPictureBox.Image = global::PowerChuteCS.Properties.Resources.AC_Utility;
            this.CSElectricalPowerPictureBox.Location = new System.Drawing.Point(334, 20);
            this.CSElectricalPowerPictureBox.Name = "CSElectricalPowerPictureBox";
            this.CSElectricalPowerPictureBox.Size = new System.Drawing.Size(20, 20);
            this.CSElectricalPowerPictureBox.TabIndex = 73;
            this.CSElectricalPowerPictureBox.TabStop = false;
            // 
            // OutputFrequencyPictureBox
            // 
            this.OutputFrequencyPictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.OutputFrequencyPictureBox.Image = global::PowerChuteCS.Properties.Resources.Frequency;
            this.OutputFrequencyPictureBox.Location = new System.Drawing.Point(334, 245);
            this.OutputFrequencyPictureBox.Name = "OutputFrequencyPictureBox";
            this.OutputFrequencyPictureBox.Size = new System.Drawing.Size(20, 20);
            this.OutputFrequencyPictureBox.TabIndex = 64;
            this.OutputFrequencyPictureBox.TabStop = false;
            // 
            // CSInputFrequencyPictureBox
            // 
            this.CSInputFrequencyPictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSInputFrequencyPictureBox.Image = global::PowerChuteCS.Properties.Resources.Frequency;
            this.CSInputFrequencyPictureBox.Location = new System.Drawing.Point(334, 220);
            this.CSInputFrequencyPictureBox.Name = "CSInputFrequencyPictureBox";
            this.CSInputFrequencyPictureBox.Size = new System.Drawing.Size(20, 20);
            this.CSInputFrequencyPictureBox.TabIndex = 62;
            this.CSInputFrequencyPictureBox.TabStop = false;
            // 
            // CSOutputVoltagePictureBox
            // 
            this.CSOutputVoltagePictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSOutputVoltagePictureBox.Image = global::PowerChuteCS.Properties.Resources.Voltage;
            this.CSOutputVoltagePictureBox.Location = new System.Drawing.Point(334, 195);
            this.CSOutputVoltagePictureBox.Name = "CSOutputVoltagePictureBox";
            this.CSOutputVoltagePictureBox.Size = new System.Drawing.Size(20, 20);
            this.CSOutputVoltagePictureBox.TabIndex = 58;
            this.CSOutputVoltagePictureBox.TabStop = false;
            // 
            // CSSelfTestResultPictureBox
            // 
            this.CSSelfTestResultPictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSSelfTestResultPictureBox.Image = global::PowerChuteCS.Properties.Resources.Self_Test_Result;
            this.CSSelfTestResultPictureBox.Location = new System.Drawing.Point(334, 145);
            this.CSSelfTestResultPictureBox.Name = "CSSelfTestResultPictureBox";
            this.CSSelfTestResultPictureBox.Size = new System.Drawing.Size(20, 20);
            this.CSSelfTestResultPictureBox.TabIndex = 57;
            this.CSSelfTestResultPictureBox.TabStop = false;
            // 
            // STInputVoltagePictureBox
            // 
            this.STInputVoltagePictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.STInputVoltagePictureBox.Image = global::PowerChuteCS.Properties.Resources.Voltage;
            this.STInputVoltagePictureBox.Location = new System.Drawing.Point(334, 170);
            this.STInputVoltagePictureBox.Name = "STInputVoltagePictureBox";
            this.STInputVoltagePictureBox.Size = new System.Drawing.Size(20, 20);
            this.STInputVoltagePictureBox.TabIndex = 52;
            this.STInputVoltagePictureBox.TabStop = false;
            // 
            // CSLastTransferPictureBox
            // 
            this.CSLastTransferPictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSLastTransferPictureBox.Image = global::PowerChuteCS.Properties.Resources.Blackout;
            this.CSLastTransferPictureBox.Location = new System.Drawing.Point(334, 120);
            this.CSLastTransferPictureBox.Name = "CSLastTransferPictureBox";
            this.CSLastTransferPictureBox.Size = new System.Drawing.Size(20, 20);
            this.CSLastTransferPictureBox.TabIndex = 51;
            this.CSLastTransferPictureBox.TabStop = false;
            // 
            // CSBattCurrentlyPictureBox
            // 
            this.CSBattCurrentlyPictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSBattCurrentlyPictureBox.Image = global::PowerChuteCS.Properties.Resources.Discharging1;
            this.CSBattCurrentlyPictureBox.Location = new System.Drawing.Point(334, 95);
            this.CSBattCurrentlyPictureBox.Name = "CSBattCurrentlyPictureBox";
            this.CSBattCurrentlyPictureBox.Size = new System.Drawing.Size(20, 20);
            this.CSBattCurrentlyPictureBox.TabIndex = 50;
            this.CSBattCurrentlyPictureBox.TabStop = false;
            // 
            // CSRemainingBattPictureBox
            // 
            this.CSRemainingBattPictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSRemainingBattPictureBox.Image = global::PowerChuteCS.Properties.Resources.Battery;
            this.CSRemainingBattPictureBox.Location = new System.Drawing.Point(334, 70);
            this.CSRemainingBattPictureBox.Name = "CSRemainingBattPictureBox";
            this.CSRemainingBattPictureBox.Size = new System.Drawing.Size(20, 20);
            this.CSRemainingBattPictureBox.TabIndex = 49;
            this.CSRemainingBattPictureBox.TabStop = false;
            // 
            // CSEnergyUsagePictureBox
            // 
            this.CSEnergyUsagePictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CSEnergyUsagePictureBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.CSEnergyUsagePictureBox.Image = global::PowerChuteCS.Properties.Resources.electricityPylon20x20;
            this.CSEnergyUsagePictureBox.Location = new System.Drawing.Point(334, 45);
            this.CSEnergyUsagePictureBox.Name = "CSEnergyUsagePictureBox";
            this.CSEnergyUsagePictureBox.Size = new System.Drawing.Size(20, 20);
            this.CSEnergyUsagePictureBox.TabIndex = 48;
            this.CSEnergyUsagePictureBox.TabStop = false;
            // 
            // CurrentStatusPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.CSElectricalPowerPictureBox);
            this.Controls.Add(this.CSElectricalPowerResultLabel);
            this.Controls.Add(this.CSElectricalPowerLabel);
            this.Controls.Add(this.lblBatteryCurrentUses);
            this.Controls.Add(this.CSProgressBarEndVoltageLabel);
            this.Controls.Add(this.CSProgressBarMiddleVoltageLabel);
            this.Controls.Add(this.CSProgressBarStartVoltageLabel);
            this.Controls.Add(this.CSProgessBarWattsLabel);
            this.Controls.Add(this.OutputFrequencyResultLabel);
            this.Controls.Add(this.OutputFrequencyPictureBox);
            this.Controls.Add(this.CSOutputFrequencyLabel);
            this.Controls.Add(this.CSInputFrequencyPictureBox);
            this.Controls.Add(this.CSInputFrequencyResultLabel);
            this.Controls.Add(this.CSInputFrequencyLabel);
            this.Controls.Add(this.CSOutputVoltageResultLabel);
            this.Controls.Add(this.CSOutputVoltagePictureBox);
            this.Controls.Add(this.CSSelfTestResultPictureBox);
            this.Controls.Add(this.CSSelfTestResultResultLabel);
            this.Controls.Add(this.CSSelfTestResultLabel);
            this.Controls.Add(this.CSOutputVoltageLabel);
            this.Controls.Add(this.STInputVoltagePictureBox);
            this.Controls.Add(this.CSLastTransferPictureBox);
            this.Controls.Add(this.CSBattCurrentlyPictureBox);
            this.Controls.Add(this.CSRemainingBattPictureBox);
            this.Controls.Add(this.CSEnergyUsagePictureBox);
            this.Controls.Add(this.CSProgessBarLabel);
            this.Controls.Add(this.CSProgressBar);
            this.Controls.Add(this.STInputVoltageResultLabel);
            this.Controls.Add(this.CSLastTransferResultLabel);
            this.Controls.Add(this.CSBattCurrentlyResultLabel);
            this.Controls.Add(this.CSRemainingBattResultLabel);
            this.Controls.Add(this.CSEnergyUsageResultLabel);
            this.Controls.Add(this.CSInputVoltageLabel);
            this.Controls.Add(this.CSLastTransferLabel);
            this.Controls.Add(this.CSBattCurrentlyLabel);
            this.Controls.Add(this.CSRemainingBattLabel);
            this.Controls.Add(this.CSEnergyUsageLabel);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.Name = "CurrentStatusPanel";
            this.Size = new System.Drawing.Size(625, 403);
            ((System.ComponentModel.ISupportInitialize)(this.CSElectricalPowerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutputFrequencyPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSInputFrequencyPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSOutputVoltagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSSelfTestResultPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.STInputVoltagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSLastTransferPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSBattCurrentlyPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSRemainingBattPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSEnergyUsagePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label CSProgessBarLabel;
        public System.Windows.Forms.ProgressBar CSProgressBar;
        private System.Windows.Forms.Label STInputVoltageResultLabel;
        private System.Windows.Forms.Label CSLastTransferResultLabel;
        private System.Windows.Forms.Label CSBattCurrentlyResultLabel;
        private System.Windows.Forms.Label CSRemainingBattResultLabel;
        private System.Windows.Forms.Label CSEnergyUsageResultLabel;
        private System.Windows.Forms.Label CSInputVoltageLabel;
        private System.Windows.Forms.Label CSLastTransferLabel;
        private System.Windows.Forms.Label CSBattCurrentlyLabel;
        private System.Windows.Forms.Label CSRemainingBattLabel;
        private System.Windows.Forms.Label CSEnergyUsageLabel;
        private System.Windows.Forms.PictureBox CSEnergyUsagePictureBox;
        private System.Windows.Forms.PictureBox CSRemainingBattPictureBox;
        private System.Windows.Forms.PictureBox CSBattCurrentlyPictureBox;
        private System.Windows.Forms.PictureBox CSLastTransferPictureBox;
        private System.Windows.Forms.PictureBox STInputVoltagePictureBox;
        private System.Windows.Forms.Label CSOutputVoltageLabel;
        private System.Windows.Forms.PictureBox CSSelfTestResultPictureBox;
        private System.Windows.Forms.Label CSSelfTestResultResultLabel;
        private System.Windows.Forms.Label CSSelfTestResultLabel;
        private System.Windows.Forms.PictureBox CSOutputVoltagePictureBox;
        private System.Windows.Forms.Label CSOutputVoltageResultLabel;
        private System.Windows.Forms.Label OutputFrequencyResultLabel;
        private System.Windows.Forms.PictureBox OutputFrequencyPictureBox;
        private System.Windows.Forms.Label CSOutputFrequencyLabel;
        private System.Windows.Forms.PictureBox CSInputFrequencyPictureBox;
        private System.Windows.Forms.Label CSInputFrequencyResultLabel;
        private System.Windows.Forms.Label CSInputFrequencyLabel;
        private System.Windows.Forms.Label CSProgessBarWattsLabel;
        private System.Windows.Forms.Label CSProgressBarStartVoltageLabel;
        private System.Windows.Forms.Label CSProgressBarMiddleVoltageLabel;
        private System.Windows.Forms.Label CSProgressBarEndVoltageLabel;
        private System.Windows.Forms.Label lblBatteryCurrentUses;
        private System.Windows.Forms.PictureBox CSElectricalPowerPictureBox;
        private System.Windows.Forms.Label CSElectricalPowerResultLabel;
        private System.Windows.Forms.Label CSElectricalPowerLabel;
    }
}
