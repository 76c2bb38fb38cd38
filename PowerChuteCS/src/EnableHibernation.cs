/*
 * A small fixed-size dialog with two paragraphs and an OK and a Cancel button, whose texts come
 * from a resource manager. The caller first hands the manager over with SetResourceManagerHandle
 * and then calls UpdateUI to fill the texts. The buttons close the dialog through their
 * DialogResult values, and AcceptButton and CancelButton map Enter and Escape to them.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace PowerChuteCS
{
    /// <summary>
    /// Asks whether hibernation may be turned on. OK closes with DialogResult.OK, after which the
    /// runtime screen runs powercfg; Cancel closes with DialogResult.Cancel.
    /// </summary>
    public class EnableHibernation : Form
    {
        /// <summary>
        /// Stays null until SetResourceManagerHandle is called, so UpdateUI depends on that call
        /// coming first.
        /// </summary>
        private ResourceManager hibernation_resourceManager = null;

        public EnableHibernation()
        {
            InitializeComponent();
        }

        public void SetResourceManagerHandle(ResourceManager m_resourceManager)
        {
            hibernation_resourceManager = m_resourceManager;
        }

        /// <summary>
        /// Any exception, a null manager included, is logged. Texts already assigned before the
        /// failure keep their new values and the rest keep their old ones.
        /// </summary>
        public void UpdateUI()
        {
            try
            {
                this.Text = hibernation_resourceManager.GetString("IDS_HIBERNATION_WND_NAME");
                EHFirstParaLabel.Text = hibernation_resourceManager.GetString("IDS_HIBERNATION_PARA1");
                EHSecondParaLabel.Text = hibernation_resourceManager.GetString("IDS_HIBERNATION_PARA2");
                EHOKButton.Text = hibernation_resourceManager.GetString("IDS_BUTTON_OK");
                EHCancelButton.Text = hibernation_resourceManager.GetString("IDS_BUTTON_CANCEL");
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("EnableHibernation", "UpdateUI", ex, ex.Message);
            }
        }

        private System.Windows.Forms.Label EHFirstParaLabel;
        private System.Windows.Forms.Label EHSecondParaLabel;
        private System.Windows.Forms.Button EHOKButton;
        private System.Windows.Forms.Button EHCancelButton;

        private void InitializeComponent()
        {
            this.EHFirstParaLabel = new System.Windows.Forms.Label();
            this.EHSecondParaLabel = new System.Windows.Forms.Label();
            this.EHOKButton = new System.Windows.Forms.Button();
            this.EHCancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // EHFirstParaLabel
            //
            this.EHFirstParaLabel.Font = UIHelper.normalFont;
            this.EHFirstParaLabel.ForeColor = UIHelper.darkBlue;
            this.EHFirstParaLabel.Location = new System.Drawing.Point(15, 15);
            this.EHFirstParaLabel.Name = "EHFirstParaLabel";
            this.EHFirstParaLabel.Size = new System.Drawing.Size(390, 60);
            //
            // EHSecondParaLabel
            //
            this.EHSecondParaLabel.Font = UIHelper.normalFont;
            this.EHSecondParaLabel.ForeColor = UIHelper.darkBlue;
            this.EHSecondParaLabel.Location = new System.Drawing.Point(15, 80);
            this.EHSecondParaLabel.Name = "EHSecondParaLabel";
            this.EHSecondParaLabel.Size = new System.Drawing.Size(390, 60);
            //
            // EHOKButton
            //
            this.EHOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.EHOKButton.Location = new System.Drawing.Point(235, 150);
            this.EHOKButton.Name = "EHOKButton";
            this.EHOKButton.Size = new System.Drawing.Size(80, 25);
            this.EHOKButton.TabIndex = 0;
            //
            // EHCancelButton
            //
            this.EHCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.EHCancelButton.Location = new System.Drawing.Point(325, 150);
            this.EHCancelButton.Name = "EHCancelButton";
            this.EHCancelButton.Size = new System.Drawing.Size(80, 25);
            this.EHCancelButton.TabIndex = 1;
            //
            // EnableHibernation
            //
            this.AcceptButton = this.EHOKButton;
            this.CancelButton = this.EHCancelButton;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 190);
            this.Controls.Add(this.EHFirstParaLabel);
            this.Controls.Add(this.EHSecondParaLabel);
            this.Controls.Add(this.EHOKButton);
            this.Controls.Add(this.EHCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnableHibernation";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
