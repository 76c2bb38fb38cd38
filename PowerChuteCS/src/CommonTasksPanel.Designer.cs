namespace PowerChuteCS
{
    partial class CommonTasksPanel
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
            this.CTSOptionsPictureBox = new System.Windows.Forms.PictureBox();
            this.CTSProblemPictureBox = new System.Windows.Forms.PictureBox();
            this.CTSHistoricalEventsPictureBox = new System.Windows.Forms.PictureBox();
            this.CTSStatusInfoPictureBox = new System.Windows.Forms.PictureBox();
            this.CTSBackupAlaramPictureBox = new System.Windows.Forms.PictureBox();
            this.CTSSelfTestPictureBox = new System.Windows.Forms.PictureBox();
            this.CTSOutletControlPictureBox = new System.Windows.Forms.PictureBox();
            this.CTSOptionsLabel = new System.Windows.Forms.Label();
            this.CTSProblemLabel = new System.Windows.Forms.Label();
            this.CTSHistoricalEventsLabel = new System.Windows.Forms.Label();
            this.CTSStatusInfoLabel = new System.Windows.Forms.Label();
            this.CTSBackupAlaramLabel = new System.Windows.Forms.Label();
            this.CTSSelfTestLabel = new System.Windows.Forms.Label();
            this.CTSOutletControlLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.CTSOptionsPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSProblemPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSHistoricalEventsPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSStatusInfoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSBackupAlaramPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSSelfTestPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSOutletControlPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // CTSOptionsPictureBox
            // 
            this.CTSOptionsPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CTSOptionsPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.CTSOptionsPictureBox.Location = new System.Drawing.Point(24, 25);
            this.CTSOptionsPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CTSOptionsPictureBox.Name = "CTSOptionsPictureBox";
            this.CTSOptionsPictureBox.Size = new System.Drawing.Size(32, 18);
            this.CTSOptionsPictureBox.TabIndex = 50;
            this.CTSOptionsPictureBox.TabStop = false;
            // 
            // CTSProblemPictureBox
            // 
            this.CTSProblemPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CTSProblemPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.CTSProblemPictureBox.Location = new System.Drawing.Point(24, 50);
            this.CTSProblemPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CTSProblemPictureBox.Name = "CTSProblemPictureBox";
            this.CTSProblemPictureBox.Size = new System.Drawing.Size(32, 18);
            this.CTSProblemPictureBox.TabIndex = 51;
            this.CTSProblemPictureBox.TabStop = false;
            // 
            // CTSHistoricalEventsPictureBox
            // 
            this.CTSHistoricalEventsPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CTSHistoricalEventsPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.CTSHistoricalEventsPictureBox.Location = new System.Drawing.Point(24, 76);
            this.CTSHistoricalEventsPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CTSHistoricalEventsPictureBox.Name = "CTSHistoricalEventsPictureBox";
            this.CTSHistoricalEventsPictureBox.Size = new System.Drawing.Size(32, 18);
            this.CTSHistoricalEventsPictureBox.TabIndex = 52;
            this.CTSHistoricalEventsPictureBox.TabStop = false;
            // 
            // CTSStatusInfoPictureBox
            // 
            this.CTSStatusInfoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CTSStatusInfoPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.CTSStatusInfoPictureBox.Location = new System.Drawing.Point(24, 102);
            this.CTSStatusInfoPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CTSStatusInfoPictureBox.Name = "CTSStatusInfoPictureBox";
            this.CTSStatusInfoPictureBox.Size = new System.Drawing.Size(32, 18);
            this.CTSStatusInfoPictureBox.TabIndex = 53;
            this.CTSStatusInfoPictureBox.TabStop = false;
            // 
            // CTSBackupAlaramPictureBox
            // 
            this.CTSBackupAlaramPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CTSBackupAlaramPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.CTSBackupAlaramPictureBox.Location = new System.Drawing.Point(24, 128);
            this.CTSBackupAlaramPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CTSBackupAlaramPictureBox.Name = "CTSBackupAlaramPictureBox";
            this.CTSBackupAlaramPictureBox.Size = new System.Drawing.Size(32, 18);
            this.CTSBackupAlaramPictureBox.TabIndex = 54;
            this.CTSBackupAlaramPictureBox.TabStop = false;
            // 
            // CTSSelfTestPictureBox
            // 
            this.CTSSelfTestPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CTSSelfTestPictureBox.Image = ((System.Drawing.Image)(global::PowerChuteCS.Properties.Resources.link_icon));
            this.CTSSelfTestPictureBox.Location = new System.Drawing.Point(24, 154);
            this.CTSSelfTestPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CTSSelfTestPictureBox.Name = "CTSSelfTestPictureBox";
            this.CTSSelfTestPictureBox.Size = new System.Drawing.Size(32, 18);
            this.CTSSelfTestPictureBox.TabIndex = 55;
            this.CTSSelfTestPictureBox.TabStop = false;
            // 
            // CTSOutletControlPictureBox
            // 
            this.CTSOutletControlPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CTSOutletControlPictureBox.Image = ((System.Drawing.Image)(global::PowerChuteCS.Properties.Resources.link_icon));
            this.CTSOutletControlPictureBox.Location = new System.Drawing.Point(24, 180);
            this.CTSOutletControlPictureBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CTSOutletControlPictureBox.Name = "CTSOutletControlPictureBox";
            this.CTSOutletControlPictureBox.Size = new System.Drawing.Size(32, 18);
            this.CTSOutletControlPictureBox.TabIndex = 56;
            this.CTSOutletControlPictureBox.TabStop = false;
            // 
            // CTSOptionsLabel
            // 
            this.CTSOptionsLabel.AutoSize = true;
            this.CTSOptionsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CTSOptionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTSOptionsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CTSOptionsLabel.Location = new System.Drawing.Point(83, 25);
            this.CTSOptionsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CTSOptionsLabel.Name = "CTSOptionsLabel";
            this.CTSOptionsLabel.Size = new System.Drawing.Size(411, 17);
            this.CTSOptionsLabel.TabIndex = 57;
            this.CTSOptionsLabel.Text = "Configure the shutdown options of your battery backup.";
            this.CTSOptionsLabel.MouseLeave += new System.EventHandler(this.CTSOptionsLabel_MouseLeave);
            this.CTSOptionsLabel.Click += new System.EventHandler(this.CTSOptionsLabel_Click);
            this.CTSOptionsLabel.MouseHover += new System.EventHandler(this.CTSOptionsLabel_MouseHover);
            // 
            // CTSProblemLabel
            // 
            this.CTSProblemLabel.AutoSize = true;
            this.CTSProblemLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CTSProblemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTSProblemLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CTSProblemLabel.Location = new System.Drawing.Point(83, 50);
            this.CTSProblemLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CTSProblemLabel.Name = "CTSProblemLabel";
            this.CTSProblemLabel.Size = new System.Drawing.Size(393, 17);
            this.CTSProblemLabel.TabIndex = 58;
            this.CTSProblemLabel.Text = "Found a problem or have a suggestion? Let us know.";
            this.CTSProblemLabel.MouseLeave += new System.EventHandler(this.CTSProblemLabel_MouseLeave);
            this.CTSProblemLabel.Click += new System.EventHandler(this.CTSProblemLabel_Click);
            this.CTSProblemLabel.MouseHover += new System.EventHandler(this.CTSProblemLabel_MouseHover);
            // 
            // CTSHistoricalEventsLabel
            // 
            this.CTSHistoricalEventsLabel.AutoSize = true;
            this.CTSHistoricalEventsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CTSHistoricalEventsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTSHistoricalEventsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CTSHistoricalEventsLabel.Location = new System.Drawing.Point(83, 76);
            this.CTSHistoricalEventsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CTSHistoricalEventsLabel.Name = "CTSHistoricalEventsLabel";
            this.CTSHistoricalEventsLabel.Size = new System.Drawing.Size(306, 17);
            this.CTSHistoricalEventsLabel.TabIndex = 59;
            this.CTSHistoricalEventsLabel.Text = "View summary of historical power events.";
            this.CTSHistoricalEventsLabel.MouseLeave += new System.EventHandler(this.CTSHistoricalEventsLabel_MouseLeave);
            this.CTSHistoricalEventsLabel.MouseHover += new System.EventHandler(this.CTSHistoricalEventsLabel_MouseHover);
            // 
            // CTSStatusInfoLabel
            // 
            this.CTSStatusInfoLabel.AutoSize = true;
            this.CTSStatusInfoLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CTSStatusInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTSStatusInfoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CTSStatusInfoLabel.Location = new System.Drawing.Point(83, 102);
            this.CTSStatusInfoLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CTSStatusInfoLabel.Name = "CTSStatusInfoLabel";
            this.CTSStatusInfoLabel.Size = new System.Drawing.Size(289, 17);
            this.CTSStatusInfoLabel.TabIndex = 60;
            this.CTSStatusInfoLabel.Text = "View battery backup status information";
            this.CTSStatusInfoLabel.MouseLeave += new System.EventHandler(this.CTSStatusInfoLabel_MouseLeave);
            this.CTSStatusInfoLabel.MouseHover += new System.EventHandler(this.CTSStatusInfoLabel_MouseHover);
            // 
            // CTSBackupAlaramLabel
            // 
            this.CTSBackupAlaramLabel.AutoSize = true;
            this.CTSBackupAlaramLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CTSBackupAlaramLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTSBackupAlaramLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CTSBackupAlaramLabel.Location = new System.Drawing.Point(83, 128);
            this.CTSBackupAlaramLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CTSBackupAlaramLabel.Name = "CTSBackupAlaramLabel";
            this.CTSBackupAlaramLabel.Size = new System.Drawing.Size(283, 17);
            this.CTSBackupAlaramLabel.TabIndex = 61;
            this.CTSBackupAlaramLabel.Text = "Configure your batttery backup alarm.";
            this.CTSBackupAlaramLabel.MouseLeave += new System.EventHandler(this.CTSBackupAlaramLabel_MouseLeave);
            this.CTSBackupAlaramLabel.MouseHover += new System.EventHandler(this.CTSBackupAlaramLabel_MouseHover);
            // 
            // CTSSelfTestLabel
            // 
            this.CTSSelfTestLabel.AutoSize = true;
            this.CTSSelfTestLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CTSSelfTestLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTSSelfTestLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CTSSelfTestLabel.Location = new System.Drawing.Point(83, 154);
            this.CTSSelfTestLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CTSSelfTestLabel.Name = "CTSSelfTestLabel";
            this.CTSSelfTestLabel.Size = new System.Drawing.Size(292, 17);
            this.CTSSelfTestLabel.TabIndex = 62;
            this.CTSSelfTestLabel.Text = "Run a self test on your battery backup.";
            this.CTSSelfTestLabel.MouseLeave += new System.EventHandler(this.CTSSelfTestLabel_MouseLeave);
            this.CTSSelfTestLabel.MouseHover += new System.EventHandler(this.CTSSelfTestLabel_MouseHover);
            // 
            // CTSOutletControlLabel
            // 
            this.CTSOutletControlLabel.AutoSize = true;
            this.CTSOutletControlLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CTSOutletControlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CTSOutletControlLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.CTSOutletControlLabel.Location = new System.Drawing.Point(83, 180);
            this.CTSOutletControlLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.CTSOutletControlLabel.Name = "CTSOutletControlLabel";
            this.CTSOutletControlLabel.Size = new System.Drawing.Size(273, 17);
            this.CTSOutletControlLabel.TabIndex = 63;
            this.CTSOutletControlLabel.Text = "Configure your outlet control delays.";
            this.CTSOutletControlLabel.MouseLeave += new System.EventHandler(this.CTSOutletControlLabel_MouseLeave);
            this.CTSOutletControlLabel.MouseHover += new System.EventHandler(this.CTSOutletControlLabel_MouseHover);
            // 
            // CommonTasksPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.CTSOutletControlLabel);
            this.Controls.Add(this.CTSSelfTestLabel);
            this.Controls.Add(this.CTSBackupAlaramLabel);
            this.Controls.Add(this.CTSStatusInfoLabel);
            this.Controls.Add(this.CTSHistoricalEventsLabel);
            this.Controls.Add(this.CTSProblemLabel);
            this.Controls.Add(this.CTSOptionsLabel);
            this.Controls.Add(this.CTSOutletControlPictureBox);
            this.Controls.Add(this.CTSSelfTestPictureBox);
            this.Controls.Add(this.CTSBackupAlaramPictureBox);
            this.Controls.Add(this.CTSStatusInfoPictureBox);
            this.Controls.Add(this.CTSHistoricalEventsPictureBox);
            this.Controls.Add(this.CTSProblemPictureBox);
            this.Controls.Add(this.CTSOptionsPictureBox);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "CommonTasksPanel";
            this.Size = new System.Drawing.Size(707, 394);
            ((System.ComponentModel.ISupportInitialize)(this.CTSOptionsPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSProblemPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSHistoricalEventsPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSStatusInfoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSBackupAlaramPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSSelfTestPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CTSOutletControlPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox CTSOptionsPictureBox;
        private System.Windows.Forms.PictureBox CTSProblemPictureBox;
        private System.Windows.Forms.PictureBox CTSHistoricalEventsPictureBox;
        private System.Windows.Forms.PictureBox CTSStatusInfoPictureBox;
        private System.Windows.Forms.PictureBox CTSBackupAlaramPictureBox;
        private System.Windows.Forms.PictureBox CTSSelfTestPictureBox;
        private System.Windows.Forms.PictureBox CTSOutletControlPictureBox;
        private System.Windows.Forms.Label CTSOptionsLabel;
        private System.Windows.Forms.Label CTSProblemLabel;
        private System.Windows.Forms.Label CTSHistoricalEventsLabel;
        private System.Windows.Forms.Label CTSStatusInfoLabel;
        private System.Windows.Forms.Label CTSBackupAlaramLabel;
        private System.Windows.Forms.Label CTSSelfTestLabel;
        private System.Windows.Forms.Label CTSOutletControlLabel;
    }
}
