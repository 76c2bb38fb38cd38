using System;
using System.Windows.Forms;

namespace PowerChuteCS
{
    partial class AboutPanel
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
            this.ASCopyRightTextBox = new System.Windows.Forms.Label();
            this.ASFirstParahLabel = new System.Windows.Forms.Label();
            this.ASWarrantyPictureBox = new System.Windows.Forms.PictureBox();
            this.ASSoftUpdatesPictureBox = new System.Windows.Forms.PictureBox();
            this.ASBattReplacementPictureBox = new System.Windows.Forms.PictureBox();
            this.ASRegisterPictureBox = new System.Windows.Forms.PictureBox();
            this.ASLatestInfoPictureBox = new System.Windows.Forms.PictureBox();
            this.ASLatestInfoLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ASRegisterLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ASWarrantyLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ASBattReplacementLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ASSoftUpdatesLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ASSecondParaLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ASWarrantyPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASSoftUpdatesPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASBattReplacementPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASRegisterPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASLatestInfoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ASCopyRightTextBox
            // 
            this.ASCopyRightTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ASCopyRightTextBox.BackColor = System.Drawing.Color.White;
            this.ASCopyRightTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.ASCopyRightTextBox.Font = new System.Drawing.Font("Arial", 7F);
            this.ASCopyRightTextBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ASCopyRightTextBox.Location = new System.Drawing.Point(20, 20);
            this.ASCopyRightTextBox.Name = "ASCopyRightTextBox";
            this.ASCopyRightTextBox.Size = new System.Drawing.Size(585, 12);
            this.ASCopyRightTextBox.TabIndex = 0;
            // 
            // ASFirstParahLabel
            // 
            this.ASFirstParahLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ASFirstParahLabel.AllowDrop = true;
            this.ASFirstParahLabel.BackColor = System.Drawing.Color.White;
            this.ASFirstParahLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ASFirstParahLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ASFirstParahLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ASFirstParahLabel.Location = new System.Drawing.Point(20, 43);
            this.ASFirstParahLabel.Name = "ASFirstParahLabel";
            this.ASFirstParahLabel.Size = new System.Drawing.Size(585, 64);
            this.ASFirstParahLabel.TabIndex = 20;
            // 
            // ASWarrantyPictureBox
            // 
            this.ASWarrantyPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ASWarrantyPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.ASWarrantyPictureBox.Location = new System.Drawing.Point(22, 348);
            this.ASWarrantyPictureBox.Name = "ASWarrantyPictureBox";
            this.ASWarrantyPictureBox.Size = new System.Drawing.Size(24, 15);
            this.ASWarrantyPictureBox.TabIndex = 53;
            this.ASWarrantyPictureBox.TabStop = false;
            // 
            // ASSoftUpdatesPictureBox
            // 
            this.ASSoftUpdatesPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ASSoftUpdatesPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.ASSoftUpdatesPictureBox.Location = new System.Drawing.Point(22, 323);
            this.ASSoftUpdatesPictureBox.Name = "ASSoftUpdatesPictureBox";
            this.ASSoftUpdatesPictureBox.Size = new System.Drawing.Size(24, 15);
            this.ASSoftUpdatesPictureBox.TabIndex = 52;
            this.ASSoftUpdatesPictureBox.TabStop = false;
            // 
            // ASBattReplacementPictureBox
            // 
            this.ASBattReplacementPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ASBattReplacementPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.ASBattReplacementPictureBox.Location = new System.Drawing.Point(22, 298);
            this.ASBattReplacementPictureBox.Name = "ASBattReplacementPictureBox";
            this.ASBattReplacementPictureBox.Size = new System.Drawing.Size(24, 15);
            this.ASBattReplacementPictureBox.TabIndex = 51;
            this.ASBattReplacementPictureBox.TabStop = false;
            // 
            // ASRegisterPictureBox
            // 
            this.ASRegisterPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ASRegisterPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.ASRegisterPictureBox.Location = new System.Drawing.Point(22, 273);
            this.ASRegisterPictureBox.Name = "ASRegisterPictureBox";
            this.ASRegisterPictureBox.Size = new System.Drawing.Size(24, 15);
            this.ASRegisterPictureBox.TabIndex = 50;
            this.ASRegisterPictureBox.TabStop = false;
            // 
            // ASLatestInfoPictureBox
            // 
            this.ASLatestInfoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ASLatestInfoPictureBox.Image = global::PowerChuteCS.Properties.Resources.link_icon;
            this.ASLatestInfoPictureBox.Location = new System.Drawing.Point(22, 248);
            this.ASLatestInfoPictureBox.Name = "ASLatestInfoPictureBox";
            this.ASLatestInfoPictureBox.Size = new System.Drawing.Size(24, 15);
            this.ASLatestInfoPictureBox.TabIndex = 49;
            this.ASLatestInfoPictureBox.TabStop = false;
            // 
            // ASLatestInfoLinkLabel
            // 
            this.ASLatestInfoLinkLabel.ActiveLinkColor = System.Drawing.Color.Red;
            this.ASLatestInfoLinkLabel.AutoSize = true;
            this.ASLatestInfoLinkLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ASLatestInfoLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ASLatestInfoLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.ASLatestInfoLinkLabel.Location = new System.Drawing.Point(72, 248);
            this.ASLatestInfoLinkLabel.Name = "ASLatestInfoLinkLabel";
            this.ASLatestInfoLinkLabel.Size = new System.Drawing.Size(0, 15);
            this.ASLatestInfoLinkLabel.TabIndex = 60;
            this.ASLatestInfoLinkLabel.MouseLeave += new System.EventHandler(this.ASLatestInfoLinkLabel_MouseLeave);
            this.ASLatestInfoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ASLatestInfoLinkLabel_LinkClicked);
            this.ASLatestInfoLinkLabel.MouseHover += new System.EventHandler(this.ASLatestInfoLinkLabel_MouseHover);
            // 
            // ASRegisterLinkLabel
            // 
            this.ASRegisterLinkLabel.AutoSize = true;
            this.ASRegisterLinkLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ASRegisterLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ASRegisterLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.ASRegisterLinkLabel.Location = new System.Drawing.Point(72, 273);
            this.ASRegisterLinkLabel.Name = "ASRegisterLinkLabel";
            this.ASRegisterLinkLabel.Size = new System.Drawing.Size(0, 15);
            this.ASRegisterLinkLabel.TabIndex = 61;
            this.ASRegisterLinkLabel.MouseLeave += new System.EventHandler(this.ASRegisterLinkLabel_MouseLeave);
            this.ASRegisterLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ASRegisterLinkLabel_LinkClicked);
            this.ASRegisterLinkLabel.MouseHover += new System.EventHandler(this.ASRegisterLinkLabel_MouseHover);
            // 
            // ASWarrantyLinkLabel
            // 
            this.ASWarrantyLinkLabel.AutoSize = true;
            this.ASWarrantyLinkLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ASWarrantyLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ASWarrantyLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.ASWarrantyLinkLabel.Location = new System.Drawing.Point(72, 348);
            this.ASWarrantyLinkLabel.Name = "ASWarrantyLinkLabel";
            this.ASWarrantyLinkLabel.Size = new System.Drawing.Size(0, 15);
            this.ASWarrantyLinkLabel.TabIndex = 62;
            this.ASWarrantyLinkLabel.VisitedLinkColor = System.Drawing.Color.Lime;
            this.ASWarrantyLinkLabel.MouseLeave += new System.EventHandler(this.ASWarrantyLinkLabel_MouseLeave);
            this.ASWarrantyLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ASWarrantyLinkLabel_LinkClicked);
            this.ASWarrantyLinkLabel.MouseHover += new System.EventHandler(this.ASWarrantyLinkLabel_MouseHover);
            // 
            // ASBattReplacementLinkLabel
            // 
            this.ASBattReplacementLinkLabel.AutoSize = true;
            this.ASBattReplacementLinkLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ASBattReplacementLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ASBattReplacementLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.ASBattReplacementLinkLabel.Location = new System.Drawing.Point(72, 298);
            this.ASBattReplacementLinkLabel.Name = "ASBattReplacementLinkLabel";
            this.ASBattReplacementLinkLabel.Size = new System.Drawing.Size(0, 15);
            this.ASBattReplacementLinkLabel.TabIndex = 63;
            this.ASBattReplacementLinkLabel.MouseLeave += new System.EventHandler(this.ASBattReplacementLinkLabel_MouseLeave);
            this.ASBattReplacementLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ASBattReplacementLinkLabel_LinkClicked);
            this.ASBattReplacementLinkLabel.MouseHover += new System.EventHandler(this.ASBattReplacementLinkLabel_MouseHover);
            // 
            // ASSoftUpdatesLinkLabel
            // 
            this.ASSoftUpdatesLinkLabel.AutoSize = true;
            this.ASSoftUpdatesLinkLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ASSoftUpdatesLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ASSoftUpdatesLinkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.ASSoftUpdatesLinkLabel.Location = new System.Drawing.Point(72, 323);
            this.ASSoftUpdatesLinkLabel.Name = "ASSoftUpdatesLinkLabel";
            this.ASSoftUpdatesLinkLabel.Size = new System.Drawing.Size(0, 15);
            this.ASSoftUpdatesLinkLabel.TabIndex = 64;
            this.ASSoftUpdatesLinkLabel.MouseLeave += new System.EventHandler(this.ASSoftUpdatesLinkLabel_MouseLeave);
            this.ASSoftUpdatesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ASSoftUpdatesLinkLabel_LinkClicked);
            this.ASSoftUpdatesLinkLabel.MouseHover += new System.EventHandler(this.ASSoftUpdatesLinkLabel_MouseHover);
            // 
            // ASSecondParaLabel
            // 
            this.ASSecondParaLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ASSecondParaLabel.AllowDrop = true;
            this.ASSecondParaLabel.BackColor = System.Drawing.Color.White;
            this.ASSecondParaLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ASSecondParaLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ASSecondParaLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.ASSecondParaLabel.Location = new System.Drawing.Point(20, 112);
            this.ASSecondParaLabel.Name = "ASSecondParaLabel";
            this.ASSecondParaLabel.Size = new System.Drawing.Size(585, 121);
            this.ASSecondParaLabel.TabIndex = 65;
            // 
            // AboutPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ASSecondParaLabel);
            this.Controls.Add(this.ASSoftUpdatesLinkLabel);
            this.Controls.Add(this.ASBattReplacementLinkLabel);
            this.Controls.Add(this.ASWarrantyLinkLabel);
            this.Controls.Add(this.ASRegisterLinkLabel);
            this.Controls.Add(this.ASLatestInfoLinkLabel);
            this.Controls.Add(this.ASWarrantyPictureBox);
            this.Controls.Add(this.ASSoftUpdatesPictureBox);
            this.Controls.Add(this.ASBattReplacementPictureBox);
            this.Controls.Add(this.ASRegisterPictureBox);
            this.Controls.Add(this.ASLatestInfoPictureBox);
            this.Controls.Add(this.ASFirstParahLabel);
            this.Controls.Add(this.ASCopyRightTextBox);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(14)))), ((int)(((byte)(79)))));
            this.Name = "AboutPanel";
            this.Size = new System.Drawing.Size(625, 403);
            ((System.ComponentModel.ISupportInitialize)(this.ASWarrantyPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASSoftUpdatesPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASBattReplacementPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASRegisterPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ASLatestInfoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label ASCopyRightTextBox;
        private Label ASFirstParahLabel;
        private PictureBox ASLatestInfoPictureBox;
        private PictureBox ASRegisterPictureBox;
        private PictureBox  ASBattReplacementPictureBox;
        private PictureBox ASSoftUpdatesPictureBox;
        private PictureBox ASWarrantyPictureBox;
        private LinkLabel ASLatestInfoLinkLabel;
        private LinkLabel ASRegisterLinkLabel;
        private LinkLabel ASWarrantyLinkLabel;
        private LinkLabel ASBattReplacementLinkLabel;
        private LinkLabel ASSoftUpdatesLinkLabel;
        private Label ASSecondParaLabel;

    }
}
