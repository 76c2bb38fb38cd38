using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using PowerChuteCS.Properties;
using System.Text;
using WebserverRequest;

using Microsoft.Win32;
using System.Threading;
using System.Net;

namespace PowerChuteCS
{
    /// <summary>
    /// About Tab main class
    /// </summary>
    public partial class AboutPanel : UserControl
    {
        private ResourceManager about_resourceManager;        
        /// <summary>
        /// This is the same RGB, 0/64/128, as the LinkColor the designer gives every link label, so
        /// links return to their starting color on mouse leave. The blue field is the hover color.
        /// </summary>
        private System.Drawing.Color thickBlue = System.Drawing.Color.FromArgb(0, 64, 128);
        private System.Drawing.Color blue = System.Drawing.Color.FromArgb(0, 0, 255);
        /// <summary>
        /// This matches CheckUpdates, so the method can be run with BeginInvoke and its string
        /// result read back with EndInvoke.
        /// </summary>
        private delegate string WebRequestDelegate();
        private string strDaldaraWindowCaption = string.Empty;
        /// <summary>
        /// A new form is created and stored here on each check. CheckUpdates and WebRqstFinished
        /// close whichever form this field holds.
        /// </summary>
        private System.Windows.Forms.Form WaitDialogForm;

        /// <summary>
        /// Constructor
        /// </summary>
        public AboutPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Method to set resource handler
        /// </summary>
        /// <param name="m_ResourceManager">Object of resource manager</param>
        public void SetResourceManagerHandle(ResourceManager m_ResourceManager)
        {
            // This must be called before ASUpdateUI, a link click or an update check, since each
            // of these reads about_resourceManager. ASUpdateUI only logs an error when it is null.
            about_resourceManager = m_ResourceManager;
        }

        /// <summary>
        /// Update UI with strings fetched from the Resource file
        /// </summary>
        public void ASUpdateUI()
        {
            if (null != about_resourceManager)
            {
                try
                {
                    UIHelper.logger.LogInformation("AboutPanel", "ASUpdateUI", "Updating the UI elements with strings fetched from resource file");
                    //about Panel
                    ASCopyRightTextBox.Text = about_resourceManager.GetString("IDS_HELP_ABOUT_COPYRIGHT");
                    ASFirstParahLabel.Text = about_resourceManager.GetString("IDS_HELP_ABOUT_PARA1");
                    ASSecondParaLabel.Text = about_resourceManager.GetString("IDS_HELP_ABOUT_PARA2_WIN");
                    // The link labels are AutoSize with zero width in the designer, so each one
                    // grows to fit the text set here.
                    ASLatestInfoLinkLabel.Text = about_resourceManager.GetString("IDS_HELP_WEBLINKS_LATESTINFO");
                    ASRegisterLinkLabel.Text = about_resourceManager.GetString("IDS_HELP_WEBLINKS_REGISTER");
                    ASBattReplacementLinkLabel.Text = about_resourceManager.GetString("IDS_HELP_UPDATES_ORDERBATT");
                    ASSoftUpdatesLinkLabel.Text = about_resourceManager.GetString("IDS_HELP_UPDATES_SOFTWARE");
                    ASWarrantyLinkLabel.Text = about_resourceManager.GetString("IDS_HELP_UPDATES_WARRANTY");
                    // This is the caption for every message box of the update check; it stays
                    // empty if ASUpdateUI has not run.
                    strDaldaraWindowCaption = about_resourceManager.GetString("APPLICATION_WINDOW_NAME");
                    UIHelper.logger.LogInformation("AboutPanel", "ASUpdateUI", "Updating the UI elements with strings is done.");
                }
                catch (ArgumentNullException exArgNull)
                {
                    UIHelper.logger.LogError("AboutPanel", "ASUpdateUI", exArgNull, exArgNull.Message);
                }
                catch (InvalidOperationException exInvalidOp)
                {
                    UIHelper.logger.LogError("AboutPanel", "ASUpdateUI", exInvalidOp, exInvalidOp.Message);
                }
                catch (MissingManifestResourceException exMissingManifest)
                {
                    UIHelper.logger.LogError("AboutPanel", "ASUpdateUI", exMissingManifest, exMissingManifest.Message);
                }
                catch (Exception ex)
                {
                    UIHelper.logger.LogError("AboutPanel", "ASUpdateUI", ex, ex.Message);
                }
            }
            else
            {
                UIHelper.logger.LogError("AboutPanel", "ASUpdateUI", null, "about_resourceManager is unable to get resource manger handle from PowerChuteForm class");
            }
        }

        /// <summary>
        /// Sets the color in about Panel
        /// </summary>
        public void ASSetColorScheme()
        {
            try
            {
                // In high contrast mode the system Window and WindowText colors replace the fixed
                // ones. The hover handlers also keep links at WindowText, so no fixed color
                // appears there.
                if (SystemInformation.HighContrast)
                {
                    UIHelper.logger.LogInformation("AboutPanel", "ASSetColorScheme", "Setting window colors on high contrast mode.");
                    ASCopyRightTextBox.BackColor = System.Drawing.SystemColors.Window;
                    ASFirstParahLabel.BackColor = System.Drawing.SystemColors.Window;
                    ASSecondParaLabel.BackColor = System.Drawing.SystemColors.Window;
                    this.BackColor = System.Drawing.SystemColors.Window;
                    ASCopyRightTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
                    ASFirstParahLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                    ASSecondParaLabel.ForeColor = System.Drawing.SystemColors.WindowText;

                    ASLatestInfoLinkLabel.LinkColor = System.Drawing.SystemColors.WindowText;
                    ASRegisterLinkLabel.LinkColor = System.Drawing.SystemColors.WindowText;
                    ASWarrantyLinkLabel.LinkColor = System.Drawing.SystemColors.WindowText;
                    ASBattReplacementLinkLabel.LinkColor = System.Drawing.SystemColors.WindowText;
                    ASSoftUpdatesLinkLabel.LinkColor = System.Drawing.SystemColors.WindowText;
                    UIHelper.logger.LogInformation("AboutPanel", "ASSetColorScheme", "Setting window colors on high contrast mode is done.");
                }
                else
                {
                    UIHelper.logger.LogInformation("AboutPanel", "ASSetColorScheme", "Setting defined colors on normal mode.");
                    ASCopyRightTextBox.BackColor = System.Drawing.Color.White;
                    ASFirstParahLabel.BackColor = System.Drawing.Color.White;
                    ASSecondParaLabel.BackColor = System.Drawing.Color.White;
                    this.BackColor = System.Drawing.Color.White;
                    ASCopyRightTextBox.ForeColor = UIHelper.darkBlue;
                    ASFirstParahLabel.ForeColor = UIHelper.darkBlue;
                    ASSecondParaLabel.ForeColor = UIHelper.darkBlue;

                    ASLatestInfoLinkLabel.LinkColor = thickBlue;
                    ASRegisterLinkLabel.LinkColor = thickBlue;
                    ASWarrantyLinkLabel.LinkColor = thickBlue;
                    ASBattReplacementLinkLabel.LinkColor = thickBlue;
                    ASSoftUpdatesLinkLabel.LinkColor = thickBlue;
                    UIHelper.logger.LogInformation("AboutPanel", "ASSetColorScheme", "Setting defined colors on normal mode is done.");
                }
            }
            catch (ArgumentException exArg)
            {
                UIHelper.logger.LogError("AboutPanel", "ASSetColorScheme", exArg, exArg.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("AboutPanel", "ASSetColorScheme", ex, ex.Message);
            }
        }

        /// <summary>
        /// Change color of latest information links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASLatestInfoLinkLabel_MouseHover(object sender, EventArgs e)
        {
            // Each hover and leave handler repeats this test when its event fires, so a switch
            // into or out of high contrast takes effect the next time the pointer enters or leaves
            // a link.
            if (SystemInformation.HighContrast)
            {
                ASLatestInfoLinkLabel.LinkColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                ASLatestInfoLinkLabel.LinkColor = blue;
            }
        }

        /// <summary>
        /// Change color of latest information links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASLatestInfoLinkLabel_MouseLeave(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASLatestInfoLinkLabel.LinkColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                ASLatestInfoLinkLabel.LinkColor = thickBlue;
            }
        }

        /// <summary>
        /// Change color of register links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASRegisterLinkLabel_MouseHover(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASRegisterLinkLabel.LinkColor = SystemColors.WindowText;
            }
            else
            {
                ASRegisterLinkLabel.LinkColor = blue;
            }
        }

        /// <summary>
        /// Change color of register links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASRegisterLinkLabel_MouseLeave(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASRegisterLinkLabel.LinkColor = SystemColors.WindowText;
            }
            else
            {
                ASRegisterLinkLabel.LinkColor = thickBlue;
            }
        }

        /// <summary>
        /// Change color of batter replacement links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASBattReplacementLinkLabel_MouseHover(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASBattReplacementLinkLabel.LinkColor = SystemColors.WindowText;
            }
            else
            {
                ASBattReplacementLinkLabel.LinkColor = blue;
            }
        }

        /// <summary>
        /// Change color of batter replacement links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASBattReplacementLinkLabel_MouseLeave(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASBattReplacementLinkLabel.LinkColor = SystemColors.WindowText;
            }
            else
            {
                ASBattReplacementLinkLabel.LinkColor = thickBlue;
            }
        }

        /// <summary>
        /// Change color of software updates links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASSoftUpdatesLinkLabel_MouseHover(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASSoftUpdatesLinkLabel.LinkColor = SystemColors.WindowText;
            }
            else
            {
                ASSoftUpdatesLinkLabel.LinkColor = blue;
            }
        }

        /// <summary>
        /// Change color of software updates links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASSoftUpdatesLinkLabel_MouseLeave(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASSoftUpdatesLinkLabel.LinkColor = SystemColors.WindowText;
            }
            else
            {
                ASSoftUpdatesLinkLabel.LinkColor = thickBlue;
            }
        }

        /// <summary>
        /// Change color of warranty links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASWarrantyLinkLabel_MouseHover(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASWarrantyLinkLabel.LinkColor = SystemColors.WindowText;
            }
            else
            {
                ASWarrantyLinkLabel.LinkColor = blue;
            }
        }

        /// <summary>
        /// Change color of warranty links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASWarrantyLinkLabel_MouseLeave(object sender, EventArgs e)
        {
            if (SystemInformation.HighContrast)
            {
                ASWarrantyLinkLabel.LinkColor = SystemColors.WindowText;
            }
            else
            {
                ASWarrantyLinkLabel.LinkColor = thickBlue;
            }
        }

        /// <summary>
        /// Latest Product Information link's linkclicked
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASLatestInfoLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HandleLinkClickedEvent("IDS_UPDATE_PRODUCT");
        }

        /// <summary>
        /// Register Product Information link's linkclicked
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASRegisterLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HandleLinkClickedEvent("IDS_LINKS_WARRANTY");
        }

        /// <summary>
        /// Open Batter replacement links
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASBattReplacementLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HandleLinkClickedEvent("IDS_UPDATE_UPGRADE");           
        }

        /// <summary>
        /// Check for software updates link's linkclicked
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASSoftUpdatesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Unlike the other links, this one opens no page directly. It runs the online check
            // and offers the download link only if an update is reported.
            HandleCheckForUpdates("IDS_UPDATE_DOWNLOAD");
        }

        /// <summary>
        /// Warranty links link's linkclicked
        /// </summary>
        /// <param name="sender">object that triggered the event</param>
        /// <param name="e">event args</param>
        private void ASWarrantyLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HandleLinkClickedEvent("IDS_UPDATE_OFFICE");            
        }

        /// <summary>
        /// Handles the link click events in the about panel
        /// </summary>
        /// <param name="linkLabel">Resource string name for the link clicked</param>
        private void HandleLinkClickedEvent(string linkLabel)
        {
            try
            {
                // Only these four resource names are opened as addresses; any other name returns
                // without doing anything.
                if (linkLabel.Equals("IDS_UPDATE_PRODUCT") || linkLabel.Equals("IDS_LINKS_WARRANTY") || linkLabel.Equals("IDS_UPDATE_UPGRADE") || linkLabel.Equals("IDS_UPDATE_OFFICE"))
                {
                    string strUrl = about_resourceManager.GetString(linkLabel);
                    // A blank or whitespace-only address returns without starting a browser.
                    if (null != strUrl && strUrl.Trim().Equals(""))
                    {
                        return;
                    }
                    // xdg-open hands the address to the desktop's default handler (Mono does not do
                    // that for a bare address). A missing opener raises Win32Exception, logged below.
                    Process.Start("xdg-open", strUrl);
                    UIHelper.logger.LogInformation("About Panel", linkLabel, "Browser started with URL");
                }
            }
            catch (ObjectDisposedException exObjDispose)
            {
                UIHelper.logger.LogError("AboutPanel", "HandleLinkClickedEvent", exObjDispose, exObjDispose.Message);
            }
            catch (System.ComponentModel.Win32Exception exWin32)
            {
                UIHelper.logger.LogError("AboutPanel", "HandleLinkClickedEvent", exWin32, exWin32.Message);
            }
            catch (ArgumentException exArg)
            {
                UIHelper.logger.LogError("AboutPanel", "HandleLinkClickedEvent", exArg, exArg.Message);
            }
            catch (InvalidOperationException exInvalidOp)
            {
                UIHelper.logger.LogError("AboutPanel", "HandleLinkClickedEvent", exInvalidOp, exInvalidOp.Message);
            }
        }

        /// <summary>
        /// Checks for available updates and prompts the user for new downloads
        /// </summary>
        /// <param name="linkLabel">Resource string name for the link clicked</param>
        private void HandleCheckForUpdates(string linkLabel)
        {
            if (linkLabel.Equals("IDS_UPDATE_DOWNLOAD"))
            {                
                // The link stays disabled until the finally block of WebRqstFinished turns it back
                // on, so further clicks cannot start a second check while one is running.
                ASSoftUpdatesLinkLabel.Enabled = false;
                WebRequestDelegate WebRequestMethodDelegate = new WebRequestDelegate(CheckUpdates);
                // CheckUpdates runs on a thread-pool thread; when it returns, WebRqstFinished, which
                // shows messages, runs on this control's thread (Mono's forms are not safe to use from
                // other threads). The delegate itself is passed as the state object so that the
                // callback can call EndInvoke on the same instance.
                IAsyncResult ar = WebRequestMethodDelegate.BeginInvoke(delegate (IAsyncResult done) { BeginInvoke(new AsyncCallback(WebRqstFinished), done); }, WebRequestMethodDelegate);
                System.Windows.Forms.Label waitMessageLabel = new System.Windows.Forms.Label();
                waitMessageLabel.AutoSize = false;
                waitMessageLabel.Location = new System.Drawing.Point(10, 20);
                waitMessageLabel.Name = "WaitMesgLabel";
                waitMessageLabel.Size = new System.Drawing.Size(265, 30);
                waitMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                waitMessageLabel.TabIndex = 0;
                WaitDialogForm = new System.Windows.Forms.Form();
                // Client, minimum and maximum size are all 315 x 105. Together with the hidden
                // size grip, this keeps the dialog from being resized.
                WaitDialogForm.ClientSize = new System.Drawing.Size(315, 105);
                WaitDialogForm.MaximumSize = new System.Drawing.Size(315, 105);
                WaitDialogForm.MinimumSize = new System.Drawing.Size(315, 105);
                WaitDialogForm.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
                waitMessageLabel.Text = about_resourceManager.GetString("IDS_CHECKING_UPDATES_WAIT");
                // With Font scaling, the 6 x 13 design font size is compared with the actual font,
                // so the fixed sizes above scale on larger system fonts.
                WaitDialogForm.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
                WaitDialogForm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                // With no control box the dialog has no caption buttons; it is closed from code
                // when the check ends.
                WaitDialogForm.ControlBox = false;
                WaitDialogForm.Controls.Add(waitMessageLabel);
                WaitDialogForm.Name = "Form";
                WaitDialogForm.ShowIcon = false;
                WaitDialogForm.ShowInTaskbar = false;
                WaitDialogForm.Text = about_resourceManager.GetString("IDS_CHECKUPDATES_WAITMSG");
                WaitDialogForm.ResumeLayout(false);
                WaitDialogForm.PerformLayout();
                WaitDialogForm.StartPosition = FormStartPosition.CenterScreen;
                WaitDialogForm.SuspendLayout();
                // ShowDialog keeps this click handler blocked until WaitDialogForm is closed. That
                // happens in CheckUpdates when the check fails, and in WebRqstFinished once the
                // request has ended.
                WaitDialogForm.ShowDialog();
                WaitDialogForm.Dispose();
            }
        }

        /// <summary>
        /// Check for updates method
        /// </summary>
        /// <returns> The version for the available updates</returns>
        private string CheckUpdates()
        {
            // Any failure while reading the registry or calling the service sets this flag. On
            // failure the result stays empty, and the message below is shown before the empty
            // string goes back to WebRqstFinished.
            bool requestSrvrNotReachable = false;
            RegistryKey localkey = null;
            string httpServer = string.Empty;
            string loadurl = string.Empty;
            string productVersion = string.Empty;
            string productName = string.Empty;
            productName = about_resourceManager.GetString("DALDARA_PRODUCT_NAME");
            try
            {
                // OpenSubKey returns null for an absent key, which leaves the values empty. Errors
                // such as denied access, or a value that is not a string failing the cast, go to
                // the catch below.
                localkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\DALDARA\\PowerChute Personal Edition\\3.1.0\\WebServices");
                if (localkey != null)
                {
                    httpServer = (string)localkey.GetValue("HttpServer");
                    loadurl = (string)localkey.GetValue("HttpAutoUpdateUrl");
                    localkey.Close();
                }
                localkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\DALDARA\\PowerChute Personal Edition\\3.1.0");
                if (localkey != null)
                {
                    productVersion = (string)localkey.GetValue("Version");
                }
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("AboutPanel", "CheckUpdates", ex, ex.Message);
                requestSrvrNotReachable = true;
            }
            finally
            {
                if (localkey != null)
                {
                    localkey.Close();
                }
            }
            string strQueryString = "ProductName=" + productName + "&ProductVersion=" + productVersion;
            string checkUpdatesResult = string.Empty;
            try
            {
                // The string returned here reaches WebRqstFinished through EndInvoke. An integer
                // reply means no update; anything else carries the download link as its first '|'
                // field.
                checkUpdatesResult = WebserverRequest.ServiceRequest.Checkupdates();
            }
            catch (WebException web)
            {
                UIHelper.logger.LogError("AboutPanel", "CheckUpdates", web, web.Message);
                requestSrvrNotReachable = true;
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("AboutPanel", "CheckUpdates", ex, ex.Message);
                requestSrvrNotReachable = true;
            }
            finally
            {
                // This covers both the registry and the service failures, since the flag is set in
                // either try block. Closing the wait dialog here lets ShowDialog in
                // HandleCheckForUpdates return before the failure message is shown. Both run on
                // this control's thread, which reaches them once the wait dialog is up.
                if (requestSrvrNotReachable)
                {
                    Thread.Sleep(500);
                    Invoke((MethodInvoker)delegate
                    {
                        WaitDialogForm.Close();
                        MessageBox.Show(this, about_resourceManager.GetString("IDS_CHECKFOR_UPDATES_FAILED"), strDaldaraWindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    });
                }
            }
            return checkUpdatesResult;
        }

        /// <summary>
        /// Async callback for Autoupdate method
        /// </summary>
        /// <param name="result">IAsync result</param>
        private void WebRqstFinished(IAsyncResult result)
        {
            try
            {
                Thread.Sleep(500);
                WaitDialogForm.Close();
                // AsyncState is the delegate passed as the last BeginInvoke argument. EndInvoke
                // returns the string from CheckUpdates and rethrows any exception it let escape,
                // which the handlers below log.
                WebRequestDelegate WebRequestMethodDelegate = (WebRequestDelegate)result.AsyncState;
                string webResult = WebRequestMethodDelegate.EndInvoke(result);
                int intResult;
                // A reply that parses as an integer, such as "0", means the installed version is
                // current. Any other non-empty reply is read as an update notice whose first '|'
                // field is the download link. For example, "X|Y" splits into ["X", "Y"], and a
                // reply with no '|' gives a one-element array holding the whole text.
                if (int.TryParse(webResult, out intResult))
                {
                    // The latest software is already installed.
                    MessageBox.Show(this, about_resourceManager.GetString("IDS_RUNNING_LATEST_SOFTWARE"), strDaldaraWindowCaption, MessageBoxButtons.OK);
                }
                else
                {
                    // An empty reply is what a failed check returns. CheckUpdates has already
                    // shown the failure message, so nothing more is shown here.
                    if (!string.IsNullOrEmpty(webResult))
                    {
                        string[] resultSet = webResult.Split('|');
                        DialogResult dr;
                        dr = MessageBox.Show(this, about_resourceManager.GetString("IDS_UPDATE_AVAILABLE"), strDaldaraWindowCaption, MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            Uri downloadUri;
                            // Only absolute http or https addresses reach Process.Start; any other
                            // text or scheme is logged and not opened.
                            if (Uri.TryCreate(resultSet[0].Trim(), UriKind.Absolute, out downloadUri)
                                && (downloadUri.Scheme == Uri.UriSchemeHttp || downloadUri.Scheme == Uri.UriSchemeHttps))
                            {
                                // Mono does not hand a URL to the desktop's opener itself, so xdg-open is run directly.
                                Process.Start("xdg-open", downloadUri.AbsoluteUri);
                            }
                            else
                            {
                                UIHelper.logger.LogError("AboutPanel", "WebRqstFinished", null, "Download link returned by the update check is not an http or https address");
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException exNullRef)
            {
                UIHelper.logger.LogError("AboutPanel", "WebRqstFinished", exNullRef, exNullRef.Message);
            }
            catch (ArgumentException exArg)
            {
                UIHelper.logger.LogError("AboutPanel", "WebRqstFinished", exArg, exArg.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("AboutPanel", "WebRqstFinished", ex, ex.Message);
            }
            finally
            {
                // This runs on every path, including when a message box or the link parsing
                // throws, so the link is never left disabled after a check.
                ASSoftUpdatesLinkLabel.Enabled = true;
            }
        }
    }
}
