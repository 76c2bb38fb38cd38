namespace PowerChuteCS
{
    partial class SelfTestPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.STSMsgTextBox = new System.Windows.Forms.Label();
            this.STSButtonTextLabel = new System.Windows.Forms.Label();
            this.STSSelfTestButton = new System.Windows.Forms.Button();
            this.STSDateLabel = new System.Windows.Forms.Label();
            this.STSResultResultLabel = new System.Windows.Forms.Label();
            this.STSDateResultLabel = new System.Windows.Forms.Label();
            this.lblLastSelfTestRun = new System.Windows.Forms.Label();
            this.lblSelfTestProgressNotice = new System.Windows.Forms.Label();
            this.selfTestProgress = new System.Windows.Forms.ProgressBar();
            this.lblSelfTestTimeOut = new System.Windows.Forms.Label();
            this.STSBatteryLabel = new System.Windows.Forms.Label();
            this.STSBatteryReplaceButton = new System.Windows.Forms.Button();
            this.STSBatterypictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.STSBatterypictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // STSMsgTextBox
            // 
            this.STSMsgTextBox.BackColor = System.Drawing.Color.White;
            this.STSMsgTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.STSMsgTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.STSMsgTextBox.Location = new System.Drawing.Point(20, 20);
            this.STSMsgTextBox.Name = "STSMsgTextBox";
            this.STSMsgTextBox.Size = new System.Drawing.Size(585, 53);
            this.STSMsgTextBox.TabIndex = 55;
            // 
            // STSButtonTextLabel
            // 
            this.STSButtonTextLabel.AutoSize = true;
            this.STSButtonTextLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.STSButtonTextLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.STSButtonTextLabel.Location = new System.Drawing.Point(20, 83);
            this.STSButtonTextLabel.Name = "STSButtonTextLabel";
            this.STSButtonTextLabel.Size = new System.Drawing.Size(0, 15);
            this.STSButtonTextLabel.TabIndex = 2;
            // 
            // STSSelfTestButton
            // 
            this.STSSelfTestButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.STSSelfTestButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.STSSelfTestButton.Location = new System.Drawing.Point(20, 116);
            this.STSSelfTestButton.Name = "STSSelfTestButton";
            this.STSSelfTestButton.Size = new System.Drawing.Size(168, 22);
            this.STSSelfTestButton.TabIndex = 0;
            this.STSSelfTestButton.UseVisualStyleBackColor = true;
            this.STSSelfTestButton.Click += new System.EventHandler(this.STSSelfTestButton_Click);
            // 
            // STSDateLabel
            // 
            this.STSDateLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.STSDateLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.STSDateLabel.Location = new System.Drawing.Point(20, 168);
            this.STSDateLabel.Name = "STSDateLabel";
            this.STSDateLabel.Size = new System.Drawing.Size(311, 15);
            this.STSDateLabel.TabIndex = 4;
            this.STSDateLabel.Text = "Date of last manual self test:";
            this.STSDateLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // STSResultResultLabel
            // 
            this.STSResultResultLabel.Font = new System.Drawing.Font("Arial", 9F);
            this.STSResultResultLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.STSResultResultLabel.Location = new System.Drawing.Point(23, 192);
            this.STSResultResultLabel.Name = "STSResultResultLabel";
            this.STSResultResultLabel.Size = new System.Drawing.Size(308, 15);
            this.STSResultResultLabel.TabIndex = 6;
            this.STSResultResultLabel.Text = "Result of last manual self test:";
            this.STSResultResultLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // STSDateResultLabel
            // 
            this.STSDateResultLabel.AutoSize = true;
            this.STSDateResultLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.STSDateResultLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.STSDateResultLabel.Location = new System.Drawing.Point(337, 167);
            this.STSDateResultLabel.Name = "STSDateResultLabel";
            this.STSDateResultLabel.Size = new System.Drawing.Size(71, 15);
            this.STSDateResultLabel.TabIndex = 5;
            this.STSDateResultLabel.Text = "16-05-1980";
            // 
            // lblLastSelfTestRun
            // 
            this.lblLastSelfTestRun.AutoSize = true;
            this.lblLastSelfTestRun.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblLastSelfTestRun.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.lblLastSelfTestRun.Location = new System.Drawing.Point(337, 192);
            this.lblLastSelfTestRun.Name = "lblLastSelfTestRun";
            this.lblLastSelfTestRun.Size = new System.Drawing.Size(50, 15);
            this.lblLastSelfTestRun.TabIndex = 7;
            this.lblLastSelfTestRun.Text = "Passed";
            // 
            // lblSelfTestProgressNotice
            // 
            this.lblSelfTestProgressNotice.AutoSize = true;
            this.lblSelfTestProgressNotice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelfTestProgressNotice.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.lblSelfTestProgressNotice.Location = new System.Drawing.Point(194, 117);
            this.lblSelfTestProgressNotice.Name = "lblSelfTestProgressNotice";
            this.lblSelfTestProgressNotice.Size = new System.Drawing.Size(0, 15);
            this.lblSelfTestProgressNotice.TabIndex = 8;
            // 
            // selfTestProgress
            // 
            this.selfTestProgress.Location = new System.Drawing.Point(20, 152);
            this.selfTestProgress.Name = "selfTestProgress";
            this.selfTestProgress.Size = new System.Drawing.Size(585, 15);
            this.selfTestProgress.TabIndex = 3;
            this.selfTestProgress.Visible = false;
            // 
            // lblSelfTestTimeOut
            // 
            this.lblSelfTestTimeOut.AutoSize = true;
            this.lblSelfTestTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSelfTestTimeOut.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.lblSelfTestTimeOut.Location = new System.Drawing.Point(20, 155);
            this.lblSelfTestTimeOut.Name = "lblSelfTestTimeOut";
            this.lblSelfTestTimeOut.Size = new System.Drawing.Size(0, 15);
            this.lblSelfTestTimeOut.TabIndex = 9;
            // 
            // STSBatteryLabel
            // 
            this.STSBatteryLabel.BackColor = System.Drawing.Color.White;
            this.STSBatteryLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.STSBatteryLabel.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.STSBatteryLabel.Location = new System.Drawing.Point(53, 263);
            this.STSBatteryLabel.Name = "STSBatteryLabel";
            this.STSBatteryLabel.Size = new System.Drawing.Size(552, 48);
            this.STSBatteryLabel.TabIndex = 11;
            // 
            // STSBatteryReplaceButton
            // 
            this.STSBatteryReplaceButton.AutoSize = true;
            this.STSBatteryReplaceButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.STSBatteryReplaceButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.STSBatteryReplaceButton.Location = new System.Drawing.Point(20, 314);
            this.STSBatteryReplaceButton.Name = "STSBatteryReplaceButton";
            this.STSBatteryReplaceButton.Size = new System.Drawing.Size(220, 22);
            this.STSBatteryReplaceButton.TabIndex = 1;
            this.STSBatteryReplaceButton.UseVisualStyleBackColor = true;
            this.STSBatteryReplaceButton.Click += new System.EventHandler(this.STSBatteryReplaceButton_Click);
            // 
            // STSBatterypictureBox
            // 
            this.STSBatterypictureBox.BackColor = System.Drawing.Color.Transparent;
            this.STSBatterypictureBox.Image = global::PowerChuteCS.Properties.Resources.BatteryReplace;
            this.STSBatterypictureBox.Location = new System.Drawing.Point(20, 263);
            this.STSBatterypictureBox.Name = "STSBatterypictureBox";
            this.STSBatterypictureBox.Size = new System.Drawing.Size(25, 33);
            this.STSBatterypictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.STSBatterypictureBox.TabIndex = 10;
            this.STSBatterypictureBox.TabStop = false;
            // 
            // SelfTestPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.STSBatteryReplaceButton);
            this.Controls.Add(this.STSBatteryLabel);
            this.Controls.Add(this.STSBatterypictureBox);
            this.Controls.Add(this.lblSelfTestTimeOut);
            this.Controls.Add(this.selfTestProgress);
            this.Controls.Add(this.lblSelfTestProgressNotice);
            this.Controls.Add(this.lblLastSelfTestRun);
            this.Controls.Add(this.STSDateResultLabel);
            this.Controls.Add(this.STSResultResultLabel);
            this.Controls.Add(this.STSDateLabel);
            this.Controls.Add(this.STSSelfTestButton);
            this.Controls.Add(this.STSButtonTextLabel);
            this.Controls.Add(this.STSMsgTextBox);
            this.Name = "SelfTestPanel";
            this.Size = new System.Drawing.Size(625, 403);
            ((System.ComponentModel.ISupportInitialize)(this.STSBatterypictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label STSMsgTextBox;
        private System.Windows.Forms.Label STSButtonTextLabel;
        private System.Windows.Forms.Button STSSelfTestButton;
        private System.Windows.Forms.Label STSDateLabel;
        private System.Windows.Forms.Label STSResultResultLabel;
        private System.Windows.Forms.Label STSDateResultLabel;
        private System.Windows.Forms.Label lblLastSelfTestRun;
        private System.Windows.Forms.Label lblSelfTestProgressNotice;
        private System.Windows.Forms.ProgressBar selfTestProgress;
        private System.Windows.Forms.Label lblSelfTestTimeOut;
        private System.Windows.Forms.PictureBox STSBatterypictureBox;
        private System.Windows.Forms.Label STSBatteryLabel;
        private System.Windows.Forms.Button STSBatteryReplaceButton;
    }
}
