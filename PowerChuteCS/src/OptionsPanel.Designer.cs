using System;
using System.Windows.Forms;

namespace PowerChuteCS
{
    partial class OptionsPanel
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
            this.OSCancelButton = new System.Windows.Forms.Button();
            this.OSApplyButton = new System.Windows.Forms.Button();
            this.OSDefaultButton = new System.Windows.Forms.Button();
            this.OSSystrayCheckBox = new System.Windows.Forms.CheckBox();
            this.OSNotSoundcheckBox = new System.Windows.Forms.CheckBox();
            this.OSDataColleCheckBox = new System.Windows.Forms.CheckBox();
            this.OSDataCollMsgLabel = new System.Windows.Forms.Label();
            this.OSZipCodeMsgLabel = new System.Windows.Forms.Label();
            this.OSZipCodeTextBox = new System.Windows.Forms.TextBox();
            this.OSEnableAutoUpdatesCheckBox = new System.Windows.Forms.CheckBox();
            this.btnCheckUpdates = new System.Windows.Forms.Button();
            this.OSGroupBox = new System.Windows.Forms.GroupBox();
            this.OSGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // OSCancelButton
            // 
            this.OSCancelButton.Enabled = false;
            this.OSCancelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.OSCancelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSCancelButton.Location = new System.Drawing.Point(436, 358);
            this.OSCancelButton.Name = "OSCancelButton";
            this.OSCancelButton.Size = new System.Drawing.Size(128, 25);
            this.OSCancelButton.TabIndex = 24;
            this.OSCancelButton.UseVisualStyleBackColor = true;
            this.OSCancelButton.Click += new System.EventHandler(this.OSCancelButton_Click);
            // 
            // OSApplyButton
            // 
            this.OSApplyButton.Enabled = false;
            this.OSApplyButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.OSApplyButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSApplyButton.Location = new System.Drawing.Point(248, 358);
            this.OSApplyButton.Name = "OSApplyButton";
            this.OSApplyButton.Size = new System.Drawing.Size(128, 25);
            this.OSApplyButton.TabIndex = 23;
            this.OSApplyButton.UseVisualStyleBackColor = true;
            this.OSApplyButton.Click += new System.EventHandler(this.OSApplyButton_Click);
            // 
            // OSDefaultButton
            // 
            this.OSDefaultButton.Enabled = false;
            this.OSDefaultButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OSDefaultButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSDefaultButton.Location = new System.Drawing.Point(60, 358);
            this.OSDefaultButton.Name = "OSDefaultButton";
            this.OSDefaultButton.Size = new System.Drawing.Size(128, 25);
            this.OSDefaultButton.TabIndex = 22;
            this.OSDefaultButton.UseVisualStyleBackColor = true;
            this.OSDefaultButton.Click += new System.EventHandler(this.OSDefaultButton_Click);
            // 
            // OSSystrayCheckBox
            // 
            this.OSSystrayCheckBox.AutoSize = true;
            this.OSSystrayCheckBox.Checked = true;
            this.OSSystrayCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OSSystrayCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.OSSystrayCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSSystrayCheckBox.Location = new System.Drawing.Point(20, 55);
            this.OSSystrayCheckBox.Name = "OSSystrayCheckBox";
            this.OSSystrayCheckBox.Size = new System.Drawing.Size(15, 14);
            this.OSSystrayCheckBox.TabIndex = 21;
            this.OSSystrayCheckBox.UseVisualStyleBackColor = true;
            this.OSSystrayCheckBox.CheckedChanged += new System.EventHandler(this.OSSystrayCheckBox_CheckedChanged);
            // 
            // OSNotSoundcheckBox
            // 
            this.OSNotSoundcheckBox.AutoSize = true;
            this.OSNotSoundcheckBox.Checked = true;
            this.OSNotSoundcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OSNotSoundcheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.OSNotSoundcheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSNotSoundcheckBox.Location = new System.Drawing.Point(20, 20);
            this.OSNotSoundcheckBox.Name = "OSNotSoundcheckBox";
            this.OSNotSoundcheckBox.Size = new System.Drawing.Size(15, 14);
            this.OSNotSoundcheckBox.TabIndex = 20;
            this.OSNotSoundcheckBox.UseVisualStyleBackColor = true;
            this.OSNotSoundcheckBox.CheckedChanged += new System.EventHandler(this.OSNotSoundcheckBox_CheckedChanged);
            // 
            // OSDataColleCheckBox
            // 
            this.OSDataColleCheckBox.AutoSize = true;
            this.OSDataColleCheckBox.Checked = true;
            this.OSDataColleCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OSDataColleCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.OSDataColleCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSDataColleCheckBox.Location = new System.Drawing.Point(6, 17);
            this.OSDataColleCheckBox.Name = "OSDataColleCheckBox";
            this.OSDataColleCheckBox.Size = new System.Drawing.Size(15, 14);
            this.OSDataColleCheckBox.TabIndex = 25;
            this.OSDataColleCheckBox.UseVisualStyleBackColor = true;
            this.OSDataColleCheckBox.CheckedChanged += new System.EventHandler(this.OSDataColleCheckBox_CheckedChanged);
            // 
            // OSDataCollMsgLabel
            // 
            this.OSDataCollMsgLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OSDataCollMsgLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSDataCollMsgLabel.Location = new System.Drawing.Point(23, 181);
            this.OSDataCollMsgLabel.Name = "OSDataCollMsgLabel";
            this.OSDataCollMsgLabel.Size = new System.Drawing.Size(578, 78);
            this.OSDataCollMsgLabel.TabIndex = 26;
            //
            // OSZipCodeMsgLabel
            // 
            this.OSZipCodeMsgLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OSZipCodeMsgLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSZipCodeMsgLabel.Location = new System.Drawing.Point(10, 135);
            this.OSZipCodeMsgLabel.MaximumSize = new System.Drawing.Size(480, 60);
            this.OSZipCodeMsgLabel.Name = "OSZipCodeMsgLabel";
            this.OSZipCodeMsgLabel.Size = new System.Drawing.Size(480, 14);
            this.OSZipCodeMsgLabel.TabIndex = 27;
            // 
            // OSZipCodeTextBox
            // 
            this.OSZipCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OSZipCodeTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OSZipCodeTextBox.Location = new System.Drawing.Point(13, 159);
            this.OSZipCodeTextBox.Name = "OSZipCodeTextBox";
            this.OSZipCodeTextBox.Size = new System.Drawing.Size(50, 21);
            this.OSZipCodeTextBox.TabIndex = 28;
            this.OSZipCodeTextBox.TextChanged += new System.EventHandler(this.OSZipCodeTextBox_TextChanged);
            this.OSZipCodeTextBox.KeyDown += new KeyEventHandler(this.OSZipCodeTextBox_KeyDown);
            this.OSZipCodeTextBox.KeyUp += new KeyEventHandler(this.OSZipCodeTextBox_KeyUp);
            // 
            // OSEnableAutoUpdatesCheckBox
            // 
            this.OSEnableAutoUpdatesCheckBox.AutoSize = true;
            this.OSEnableAutoUpdatesCheckBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.OSEnableAutoUpdatesCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSEnableAutoUpdatesCheckBox.Location = new System.Drawing.Point(20, 90);
            this.OSEnableAutoUpdatesCheckBox.Name = "OSEnableAutoUpdatesCheckBox";
            this.OSEnableAutoUpdatesCheckBox.Size = new System.Drawing.Size(15, 14);
            this.OSEnableAutoUpdatesCheckBox.TabIndex = 29;
            this.OSEnableAutoUpdatesCheckBox.UseVisualStyleBackColor = true;
            this.OSEnableAutoUpdatesCheckBox.CheckedChanged += new System.EventHandler(this.OSEnableAutoUpdates_CheckedChanged);
            // 
            // btnCheckUpdates
            // 
            this.btnCheckUpdates.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnCheckUpdates.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.btnCheckUpdates.Location = new System.Drawing.Point(399, 83);
            this.btnCheckUpdates.Name = "btnCheckUpdates";
            this.btnCheckUpdates.Size = new System.Drawing.Size(208, 26);
            this.btnCheckUpdates.TabIndex = 30;
            this.btnCheckUpdates.UseVisualStyleBackColor = true;
            this.btnCheckUpdates.Click += new System.EventHandler(this.btnCheckUpdates_Click);

            this.OSGroupBox.Controls.Add(this.OSDataColleCheckBox);
            this.OSGroupBox.Controls.Add(this.OSZipCodeMsgLabel);
            this.OSGroupBox.Controls.Add(this.OSZipCodeTextBox);
            this.OSGroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OSGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.OSGroupBox.Location = new System.Drawing.Point(17, 135);
            this.OSGroupBox.Name = "OSGroupBox";
            this.OSGroupBox.Size = new System.Drawing.Size(590, 186);
            this.OSGroupBox.TabIndex = 31;
            this.OSGroupBox.TabStop = false;
            
            // 
            // OptionsPanel
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.OSDataCollMsgLabel);
            this.Controls.Add(this.OSGroupBox);
            this.Controls.Add(this.btnCheckUpdates);
            this.Controls.Add(this.OSEnableAutoUpdatesCheckBox);
            this.Controls.Add(this.OSCancelButton);
            this.Controls.Add(this.OSApplyButton);
            this.Controls.Add(this.OSDefaultButton);
            this.Controls.Add(this.OSSystrayCheckBox);
            this.Controls.Add(this.OSNotSoundcheckBox);
            this.Name = "OptionsPanel";
            this.Size = new System.Drawing.Size(625, 403);
            this.OSGroupBox.ResumeLayout(false);
            this.OSGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OSCancelButton;
        private System.Windows.Forms.Button OSApplyButton;
        private System.Windows.Forms.Button OSDefaultButton;
        private System.Windows.Forms.CheckBox OSSystrayCheckBox;
        private System.Windows.Forms.CheckBox OSNotSoundcheckBox;
        private System.Windows.Forms.CheckBox OSDataColleCheckBox;
        private System.Windows.Forms.Label OSDataCollMsgLabel;
        private System.Windows.Forms.Label OSZipCodeMsgLabel;
        private System.Windows.Forms.TextBox OSZipCodeTextBox;
        private System.Windows.Forms.CheckBox OSEnableAutoUpdatesCheckBox;
        private System.Windows.Forms.Button btnCheckUpdates;
        private System.Windows.Forms.GroupBox OSGroupBox;
    }
}
