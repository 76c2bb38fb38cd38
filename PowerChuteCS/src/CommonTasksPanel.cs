/*
 * Shows a column of link-style task labels, each beside an icon. Hover handlers turn a label
 * bright blue, and leave handlers set it back to the dark blue the designer starts it with.
 * Clicking the options label switches the main frame to the runtime screen. A resource manager can
 * be passed in after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using UIControl;

namespace PowerChuteCS
{
    public partial class CommonTasksPanel : UserControl
    {
        private RuntimePanel runtimeObj1;
        private ResourceManager m_resourceManager;

        /// <summary>
        /// Must match the designer's ForeColor (11, 14, 79) on every label, or a label changes
        /// shade after the first mouse leave.
        /// </summary>
        private Color darkBlue = Color.FromArgb(11, 14, 79);
        /// <summary>
        /// Applied on MouseHover, which WinForms raises only after the pointer rests on the label,
        /// so the highlight lags slightly behind entry.
        /// </summary>
        private Color blue = Color.FromArgb(0, 0, 255);

        public CommonTasksPanel()
        {
            // Creates the labels and icons and wires their hover, leave and click handlers, so it
            // must run before any handler can fire.
            InitializeComponent();
        }

        /// <summary>
        /// Replaces any earlier handle, and a null argument is stored as is.
        /// </summary>
        public void SetResourceManagerHandle(ResourceManager m_resourceManager)
        {
            this.m_resourceManager = m_resourceManager;
        }

        private void CTSOptionsLabel_MouseHover(object sender, EventArgs e)
        {
            CTSOptionsLabel.ForeColor = blue;
        }

        private void CTSOptionsLabel_MouseLeave(object sender, EventArgs e)
        {
            CTSOptionsLabel.ForeColor = darkBlue;
        }

        private void CTSProblemLabel_MouseHover(object sender, EventArgs e)
        {
            CTSProblemLabel.ForeColor = blue;
        }

        private void CTSProblemLabel_MouseLeave(object sender, EventArgs e)
        {
            CTSProblemLabel.ForeColor = darkBlue;
        }

        private void CTSHistoricalEventsLabel_MouseHover(object sender, EventArgs e)
        {
            CTSHistoricalEventsLabel.ForeColor = blue;
        }

        private void CTSHistoricalEventsLabel_MouseLeave(object sender, EventArgs e)
        {
            CTSHistoricalEventsLabel.ForeColor = darkBlue;
        }

        private void CTSStatusInfoLabel_MouseHover(object sender, EventArgs e)
        {
            CTSStatusInfoLabel.ForeColor = blue;
        }

        private void CTSStatusInfoLabel_MouseLeave(object sender, EventArgs e)
        {
            CTSStatusInfoLabel.ForeColor = darkBlue;
        }

        private void CTSBackupAlaramLabel_MouseHover(object sender, EventArgs e)
        {
            CTSBackupAlaramLabel.ForeColor = blue;
        }

        private void CTSBackupAlaramLabel_MouseLeave(object sender, EventArgs e)
        {
            CTSBackupAlaramLabel.ForeColor = darkBlue;
        }

        private void CTSSelfTestLabel_MouseHover(object sender, EventArgs e)
        {
            CTSSelfTestLabel.ForeColor = blue;
        }

        private void CTSSelfTestLabel_MouseLeave(object sender, EventArgs e)
        {
            CTSSelfTestLabel.ForeColor = darkBlue;
        }

        private void CTSOutletControlLabel_MouseHover(object sender, EventArgs e)
        {
            CTSOutletControlLabel.ForeColor = blue;
        }

        private void CTSOutletControlLabel_MouseLeave(object sender, EventArgs e)
        {
            CTSOutletControlLabel.ForeColor = darkBlue;
        }

        private void CTSOptionsLabel_Click(object sender, EventArgs e)
        {
            // Reaches the frame through its shared instance accessor, since this panel keeps no
            // reference to the frame, then asks it to switch to the runtime screen.
            MainFrame.GetMainFrameInstance(null).ShowScreen(UIHelper.DALDARA_RUNTIME_SCREEN);
        }

        private void CTSProblemLabel_Click(object sender, EventArgs e)
        {
            
        }
    }
}
