namespace PowerChuteCS
{
    partial class TechnicalDataPanel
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
            this.TSMsgTextBox = new System.Windows.Forms.Label();
            this.TSSaveButton = new System.Windows.Forms.Button();
            this.TSModelLabel = new System.Windows.Forms.Label();
            this.TSSerialNoLabel = new System.Windows.Forms.Label();
            this.TSModelResultLabel = new System.Windows.Forms.Label();
            this.TSSerialNoResultLabel = new System.Windows.Forms.Label();
            this.TSFirmwareRevisonLabel = new System.Windows.Forms.Label();
            this.TSFirmwareRevisonResultLabel = new System.Windows.Forms.Label();
            this.TSSoftwareVersionLabel = new System.Windows.Forms.Label();
            this.TSSoftwareVersionResultLabel = new System.Windows.Forms.Label();
            this.TSSelfTestDateLabel = new System.Windows.Forms.Label();
            this.TSSelfTestDateResultLabel = new System.Windows.Forms.Label();
            this.TSSelfTestResultLabel = new System.Windows.Forms.Label();
            this.TSSelfTestResultResultLabel = new System.Windows.Forms.Label();
            this.TSRAMLabel = new System.Windows.Forms.Label();
            this.TSRAMResultLabel = new System.Windows.Forms.Label();
            this.TSDiskSpaceLabel = new System.Windows.Forms.Label();
            this.TSDiskSpaceResultLabel = new System.Windows.Forms.Label();
            this.TSSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.TSLostCommMsglabel = new System.Windows.Forms.Label();

            this.SuspendLayout();
            // 
            // TSMsgTextBox
            // 
            this.TSMsgTextBox.BackColor = System.Drawing.Color.White;
            this.TSMsgTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSMsgTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSMsgTextBox.Location = new System.Drawing.Point(20, 20);
            this.TSMsgTextBox.Name = "TSMsgTextBox";
            this.TSMsgTextBox.Size = new System.Drawing.Size(585, 47);
            this.TSMsgTextBox.TabIndex = 19;
            // 
            // TSSaveButton
            // 
            this.TSSaveButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSaveButton.Location = new System.Drawing.Point(436, 358);
            this.TSSaveButton.Name = "TSSaveButton";
            this.TSSaveButton.Size = new System.Drawing.Size(128, 25);
            this.TSSaveButton.TabIndex = 36;
            this.TSSaveButton.UseVisualStyleBackColor = true;
            this.TSSaveButton.Click += new System.EventHandler(this.TSSaveButton_Click);
            // 
            // TSModelLabel
            // 
            this.TSModelLabel.AutoSize = true;
            this.TSModelLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSModelLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSModelLabel.Location = new System.Drawing.Point(20, 77);
            this.TSModelLabel.Name = "TSModelLabel";
            this.TSModelLabel.Size = new System.Drawing.Size(0, 15);
            this.TSModelLabel.TabIndex = 37;
            // 
            // TSSerialNoLabel
            // 
            this.TSSerialNoLabel.AutoSize = true;
            this.TSSerialNoLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSerialNoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSSerialNoLabel.Location = new System.Drawing.Point(20, 102);
            this.TSSerialNoLabel.Name = "TSSerialNoLabel";
            this.TSSerialNoLabel.Size = new System.Drawing.Size(0, 15);
            this.TSSerialNoLabel.TabIndex = 38;
            // 
            // TSModelResultLabel
            // 
            this.TSModelResultLabel.AutoSize = true;
            this.TSModelResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSModelResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSModelResultLabel.Location = new System.Drawing.Point(308, 77);
            this.TSModelResultLabel.Name = "TSModelResultLabel";
            this.TSModelResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSModelResultLabel.TabIndex = 39;
            // 
            // TSSerialNoResultLabel
            // 
            this.TSSerialNoResultLabel.AutoSize = true;
            this.TSSerialNoResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSerialNoResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSSerialNoResultLabel.Location = new System.Drawing.Point(308, 102);
            this.TSSerialNoResultLabel.Name = "TSSerialNoResultLabel";
            this.TSSerialNoResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSSerialNoResultLabel.TabIndex = 40;
            // 
            // TSFirmwareRevisonLabel
            // 
            this.TSFirmwareRevisonLabel.AutoSize = true;
            this.TSFirmwareRevisonLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSFirmwareRevisonLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSFirmwareRevisonLabel.Location = new System.Drawing.Point(20, 127);
            this.TSFirmwareRevisonLabel.Name = "TSFirmwareRevisonLabel";
            this.TSFirmwareRevisonLabel.Size = new System.Drawing.Size(0, 15);
            this.TSFirmwareRevisonLabel.TabIndex = 41;
            // 
            // TSFirmwareRevisonResultLabel
            // 
            this.TSFirmwareRevisonResultLabel.AutoSize = true;
            this.TSFirmwareRevisonResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSFirmwareRevisonResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSFirmwareRevisonResultLabel.Location = new System.Drawing.Point(308, 127);
            this.TSFirmwareRevisonResultLabel.Name = "TSFirmwareRevisonResultLabel";
            this.TSFirmwareRevisonResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSFirmwareRevisonResultLabel.TabIndex = 42;
            // 
            // TSSoftwareVersionLabel
            // 
            this.TSSoftwareVersionLabel.AutoSize = true;
            this.TSSoftwareVersionLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSoftwareVersionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSSoftwareVersionLabel.Location = new System.Drawing.Point(20, 152);
            this.TSSoftwareVersionLabel.Name = "TSSoftwareVersionLabel";
            this.TSSoftwareVersionLabel.Size = new System.Drawing.Size(0, 15);
            this.TSSoftwareVersionLabel.TabIndex = 43;
            // 
            // TSSoftwareVersionResultLabel
            // 
            this.TSSoftwareVersionResultLabel.AutoSize = true;
            this.TSSoftwareVersionResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSoftwareVersionResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSSoftwareVersionResultLabel.Location = new System.Drawing.Point(308, 152);
            this.TSSoftwareVersionResultLabel.Name = "TSSoftwareVersionResultLabel";
            this.TSSoftwareVersionResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSSoftwareVersionResultLabel.TabIndex = 44;
            // 
            // TSSelfTestDateLabel
            // 
            this.TSSelfTestDateLabel.AutoSize = true;
            this.TSSelfTestDateLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSelfTestDateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSSelfTestDateLabel.Location = new System.Drawing.Point(20, 177);
            this.TSSelfTestDateLabel.Name = "TSSelfTestDateLabel";
            this.TSSelfTestDateLabel.Size = new System.Drawing.Size(0, 15);
            this.TSSelfTestDateLabel.TabIndex = 45;
            // 
            // TSSelfTestDateResultLabel
            // 
            this.TSSelfTestDateResultLabel.AutoSize = true;
            this.TSSelfTestDateResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSelfTestDateResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSSelfTestDateResultLabel.Location = new System.Drawing.Point(308, 177);
            this.TSSelfTestDateResultLabel.Name = "TSSelfTestDateResultLabel";
            this.TSSelfTestDateResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSSelfTestDateResultLabel.TabIndex = 46;
            // 
            // TSSelfTestResultLabel
            // 
            this.TSSelfTestResultLabel.AutoSize = true;
            this.TSSelfTestResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSelfTestResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSSelfTestResultLabel.Location = new System.Drawing.Point(20, 202);
            this.TSSelfTestResultLabel.Name = "TSSelfTestResultLabel";
            this.TSSelfTestResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSSelfTestResultLabel.TabIndex = 47;
            // 
            // TSSelfTestResultResultLabel
            // 
            this.TSSelfTestResultResultLabel.AutoSize = true;
            this.TSSelfTestResultResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSSelfTestResultResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSSelfTestResultResultLabel.Location = new System.Drawing.Point(308, 202);
            this.TSSelfTestResultResultLabel.Name = "TSSelfTestResultResultLabel";
            this.TSSelfTestResultResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSSelfTestResultResultLabel.TabIndex = 48;
            // 
            // TSRAMLabel
            // 
            this.TSRAMLabel.AutoSize = true;
            this.TSRAMLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSRAMLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSRAMLabel.Location = new System.Drawing.Point(20, 227);
            this.TSRAMLabel.Name = "TSRAMLabel";
            this.TSRAMLabel.Size = new System.Drawing.Size(0, 15);
            this.TSRAMLabel.TabIndex = 49;
            // 
            // TSRAMResultLabel
            // 
            this.TSRAMResultLabel.AutoSize = true;
            this.TSRAMResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSRAMResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSRAMResultLabel.Location = new System.Drawing.Point(308, 227);
            this.TSRAMResultLabel.Name = "TSRAMResultLabel";
            this.TSRAMResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSRAMResultLabel.TabIndex = 50;
            // 
            // TSDiskSpaceLabel
            // 
            this.TSDiskSpaceLabel.AutoSize = true;
            this.TSDiskSpaceLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSDiskSpaceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSDiskSpaceLabel.Location = new System.Drawing.Point(20, 252);
            this.TSDiskSpaceLabel.Name = "TSDiskSpaceLabel";
            this.TSDiskSpaceLabel.Size = new System.Drawing.Size(0, 15);
            this.TSDiskSpaceLabel.TabIndex = 51;
            // 
            // TSDiskSpaceResultLabel
            // 
            this.TSDiskSpaceResultLabel.AutoSize = true;
            this.TSDiskSpaceResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSDiskSpaceResultLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSDiskSpaceResultLabel.Location = new System.Drawing.Point(308, 252);
            this.TSDiskSpaceResultLabel.Name = "TSDiskSpaceResultLabel";
            this.TSDiskSpaceResultLabel.Size = new System.Drawing.Size(0, 15);
            this.TSDiskSpaceResultLabel.TabIndex = 52;
            // 
            // TSLostCommMsglabel
            // 
            this.TSLostCommMsglabel.AutoSize = true;
            this.TSLostCommMsglabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSLostCommMsglabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.TSLostCommMsglabel.Location = new System.Drawing.Point(20, 318);
            this.TSLostCommMsglabel.Name = "TSLostCommMsglabel";
            this.TSLostCommMsglabel.Size = new System.Drawing.Size(0, 15);
            this.TSLostCommMsglabel.TabIndex = 53;

            // 
            // TechnicalDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.TSLostCommMsglabel);
            this.Controls.Add(this.TSDiskSpaceResultLabel);
            this.Controls.Add(this.TSDiskSpaceLabel);
            this.Controls.Add(this.TSRAMResultLabel);
            this.Controls.Add(this.TSRAMLabel);
            this.Controls.Add(this.TSSelfTestResultResultLabel);
            this.Controls.Add(this.TSSelfTestResultLabel);
            this.Controls.Add(this.TSSelfTestDateResultLabel);
            this.Controls.Add(this.TSSelfTestDateLabel);
            this.Controls.Add(this.TSSoftwareVersionResultLabel);
            this.Controls.Add(this.TSSoftwareVersionLabel);
            this.Controls.Add(this.TSFirmwareRevisonResultLabel);
            this.Controls.Add(this.TSFirmwareRevisonLabel);
            this.Controls.Add(this.TSSerialNoResultLabel);
            this.Controls.Add(this.TSModelResultLabel);
            this.Controls.Add(this.TSSerialNoLabel);
            this.Controls.Add(this.TSModelLabel);            
            this.Controls.Add(this.TSSaveButton);
            this.Controls.Add(this.TSMsgTextBox);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TechnicalDataPanel";
            this.Size = new System.Drawing.Size(625, 403);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label TSMsgTextBox;
        private System.Windows.Forms.Button TSSaveButton;
        private System.Windows.Forms.Label TSModelLabel;
        private System.Windows.Forms.Label TSSerialNoLabel;
        private System.Windows.Forms.Label TSModelResultLabel;
        private System.Windows.Forms.Label TSSerialNoResultLabel;
        private System.Windows.Forms.Label TSFirmwareRevisonLabel;
        private System.Windows.Forms.Label TSFirmwareRevisonResultLabel;
        private System.Windows.Forms.Label TSSoftwareVersionLabel;
        private System.Windows.Forms.Label TSSoftwareVersionResultLabel;
        private System.Windows.Forms.Label TSSelfTestDateLabel;
        private System.Windows.Forms.Label TSSelfTestDateResultLabel;
        private System.Windows.Forms.Label TSSelfTestResultLabel;
        private System.Windows.Forms.Label TSSelfTestResultResultLabel;
        private System.Windows.Forms.Label TSRAMLabel;
        private System.Windows.Forms.Label TSRAMResultLabel;
        private System.Windows.Forms.Label TSDiskSpaceLabel;
        private System.Windows.Forms.Label TSDiskSpaceResultLabel;
        private System.Windows.Forms.SaveFileDialog TSSaveFileDialog;
        private System.Windows.Forms.Label TSLostCommMsglabel;
    }
}
