namespace PowerChuteCS {
    partial class VoltagePanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.VSMsgTextBox = new System.Windows.Forms.Label();
            this.VSAboveComboBox = new System.Windows.Forms.ComboBox();
            this.VSBelowComboBox = new System.Windows.Forms.ComboBox();
            this.VSAboveTextBox = new System.Windows.Forms.Label();
            this.VSBelowTextBox = new System.Windows.Forms.Label();
            this.VSBattWillInterveneTextBox = new System.Windows.Forms.Label();
            this.VSBelowMsgTextBox = new System.Windows.Forms.Label();
            this.VSCancelButton = new System.Windows.Forms.Button();
            this.VSApplyButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // VSMsgTextBox
            // 
            this.VSMsgTextBox.BackColor = System.Drawing.Color.White;
            this.VSMsgTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.VSMsgTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSMsgTextBox.Location = new System.Drawing.Point(20, 20);
            this.VSMsgTextBox.Name = "VSMsgTextBox";
            this.VSMsgTextBox.Size = new System.Drawing.Size(585, 59);
            this.VSMsgTextBox.TabIndex = 19;
            // 
            // VSAboveComboBox
            // 
            this.VSAboveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VSAboveComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.VSAboveComboBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSAboveComboBox.FormattingEnabled = true;
            this.VSAboveComboBox.Location = new System.Drawing.Point(350, 115);
            this.VSAboveComboBox.Name = "VSAboveComboBox";
            this.VSAboveComboBox.Size = new System.Drawing.Size(128, 23);
            this.VSAboveComboBox.TabIndex = 25;
            this.VSAboveComboBox.SelectedIndexChanged += new System.EventHandler(this.VSAboveComboBox_SelectedIndexChanged);
            // 
            // VSBelowComboBox
            // 
            this.VSBelowComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VSBelowComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.VSBelowComboBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSBelowComboBox.FormattingEnabled = true;
            this.VSBelowComboBox.Location = new System.Drawing.Point(350, 154);
            this.VSBelowComboBox.Name = "VSBelowComboBox";
            this.VSBelowComboBox.Size = new System.Drawing.Size(128, 23);
            this.VSBelowComboBox.TabIndex = 26;
            this.VSBelowComboBox.SelectedIndexChanged += new System.EventHandler(this.VSBelowComboBox_SelectedIndexChanged);
            // 
            // VSAboveTextBox
            // 
            this.VSAboveTextBox.BackColor = System.Drawing.Color.White;
            this.VSAboveTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.VSAboveTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSAboveTextBox.Location = new System.Drawing.Point(20, 114);
            this.VSAboveTextBox.Name = "VSAboveTextBox";
            this.VSAboveTextBox.Size = new System.Drawing.Size(321, 24);
            this.VSAboveTextBox.TabIndex = 27;
            this.VSAboveTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VSBelowTextBox
            // 
            this.VSBelowTextBox.BackColor = System.Drawing.Color.White;
            this.VSBelowTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.VSBelowTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSBelowTextBox.Location = new System.Drawing.Point(20, 155);
            this.VSBelowTextBox.Name = "VSBelowTextBox";
            this.VSBelowTextBox.Size = new System.Drawing.Size(321, 24);
            this.VSBelowTextBox.TabIndex = 28;
            this.VSBelowTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VSBattWillInterveneTextBox
            // 
            this.VSBattWillInterveneTextBox.BackColor = System.Drawing.Color.White;
            this.VSBattWillInterveneTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.VSBattWillInterveneTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSBattWillInterveneTextBox.Location = new System.Drawing.Point(20, 84);
            this.VSBattWillInterveneTextBox.Name = "VSBattWillInterveneTextBox";
            this.VSBattWillInterveneTextBox.Size = new System.Drawing.Size(585, 24);
            this.VSBattWillInterveneTextBox.TabIndex = 29;
            // 
            // VSBelowMsgTextBox
            // 
            this.VSBelowMsgTextBox.BackColor = System.Drawing.Color.White;
            this.VSBelowMsgTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.VSBelowMsgTextBox.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSBelowMsgTextBox.Location = new System.Drawing.Point(20, 193);
            this.VSBelowMsgTextBox.Name = "VSBelowMsgTextBox";
            this.VSBelowMsgTextBox.Size = new System.Drawing.Size(585, 104);
            this.VSBelowMsgTextBox.TabIndex = 30;
            // 
            // VSCancelButton
            // 
            this.VSCancelButton.Enabled = false;
            this.VSCancelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.VSCancelButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSCancelButton.Location = new System.Drawing.Point(436, 358);
            this.VSCancelButton.Name = "VSCancelButton";
            this.VSCancelButton.Size = new System.Drawing.Size(128, 25);
            this.VSCancelButton.TabIndex = 32;
            this.VSCancelButton.UseVisualStyleBackColor = true;
            this.VSCancelButton.Click += new System.EventHandler(this.VSCancelButton_Click);
            // 
            // VSApplyButton
            // 
            this.VSApplyButton.Enabled = false;
            this.VSApplyButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.VSApplyButton.ForeColor = System.Drawing.Color.FromArgb(11, 14, 79);
            this.VSApplyButton.Location = new System.Drawing.Point(248, 358);
            this.VSApplyButton.Name = "VSApplyButton";
            this.VSApplyButton.Size = new System.Drawing.Size(128, 25);
            this.VSApplyButton.TabIndex = 31;
            this.VSApplyButton.UseVisualStyleBackColor = true;
            this.VSApplyButton.Click += new System.EventHandler(this.VSApplyButton_Click);
            // 
            // VoltagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.VSCancelButton);
            this.Controls.Add(this.VSApplyButton);
            this.Controls.Add(this.VSBelowMsgTextBox);
            this.Controls.Add(this.VSBattWillInterveneTextBox);
            this.Controls.Add(this.VSBelowTextBox);
            this.Controls.Add(this.VSAboveTextBox);
            this.Controls.Add(this.VSBelowComboBox);
            this.Controls.Add(this.VSAboveComboBox);
            this.Controls.Add(this.VSMsgTextBox);
            this.Name = "VoltagePanel";
            this.Size = new System.Drawing.Size(625, 403);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label VSMsgTextBox;
        private System.Windows.Forms.ComboBox VSAboveComboBox;
        private System.Windows.Forms.ComboBox VSBelowComboBox;
        private System.Windows.Forms.Label VSAboveTextBox;
        private System.Windows.Forms.Label VSBelowTextBox;
        private System.Windows.Forms.Label VSBattWillInterveneTextBox;
        private System.Windows.Forms.Label VSBelowMsgTextBox;
        private System.Windows.Forms.Button VSCancelButton;
        private System.Windows.Forms.Button VSApplyButton;
    }
}
