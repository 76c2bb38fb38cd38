/*
 * Collects user feedback in a two-page dialog and posts it over HTTP. Page one picks a comment
 * type and takes the comment text. Next fills the contact fields from the registry once and shows
 * a panel that covers page one. Submit saves the contact details to the registry, opens a wait
 * dialog on a thread-pool thread, builds a form-urlencoded body whose values all pass through
 * Encode, and posts it to a URL built from registry settings. The UI thread then closes the wait
 * dialog through Invoke, stores the MAC-derived customer ID on success or shows a modal error
 * dialog on failure, and closes the form.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Management;
using System.Security.Cryptography;
using System.Resources;

using Microsoft.Win32;
using Microsoft.VisualBasic;

using WebserverRequest;

namespace PowerChuteCS
{
	/// <summary>
	/// Feedback dialog.
	/// </summary>
	public class FeedbackForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Created only for the error variant of the submit dialog; each error dialog builds a
		/// fresh button and hooks okButton_Click to it.
		/// </summary>
		private System.Windows.Forms.Button okButton;
        /// <summary>
        /// Holds the most recently built wait or error dialog. FireShowSubmitDialogue writes it on
        /// a thread-pool thread, and the submit handler reads it on the UI thread, polling until
        /// its handle exists before closing it through Invoke.
        /// </summary>
        private Form submitFeedbackDilogForm;
        private Label submitFeedbackDialoglabel;

        /// <summary>
        /// Signature used to run FireShowSubmitDialogue asynchronously with BeginInvoke; the submit
        /// handler passes a null request, stream and buffer, and the target reads none of them.
        /// </summary>
        internal delegate void CallShowSubmitDialogue(WebRequest objWebRequest, Stream sout, byte[] send);
		/// <summary>
		/// Wraps CloseWaitDialog so the UI thread can marshal the close onto the thread that owns
		/// the wait dialog.
		/// </summary>
		internal delegate void CloseWaitDlg();
		/// <summary>
		/// Set when the error dialog's OK button is clicked; FeedbackForm_Shown reads and clears it
		/// to reopen the form on the second page.
		/// </summary>
		private bool blnOkClicked = false;
        /// <summary>
        /// Makes the registry prefill in SFSNextButton_Click run once per form instance, so going
        /// Back and then Next again keeps what the user typed.
        /// </summary>
        private bool blnFirstTime = true;

        /// <summary>
        /// Numeric value of the adapter MAC, set by EncodeCustomerFeedbackString and written to the
        /// registry only after a successful post.
        /// </summary>
        private long customerID;
        RegistryHandler rHandler = RegistryHandler.GetRegistryHandlerInstance();
        /// <summary>
        /// Must be supplied through SetResourceManagerHandle before UpdateUI runs or any submit
        /// dialog is built, because both read their strings from it.
        /// </summary>
        private System.Resources.ResourceManager FB_resourceManager = null;
        
        #region Feedback Component Names

        private Label SFSMsgTextBox;
        private GroupBox SFSCommentTypeGroupBox;
        private RadioButton SFSQueriesRadioButton;
        private RadioButton SFSSuggestionRadioButton;
        private RadioButton SFSNeedHelpRadioButton;
        private Label SFSCommentsLabel;
        private TextBox SFSTextBox;
        private Button SFSNextButton;
        private Button SFSCancelButton;
        private Panel SFSecondPanel;
        private Label SFSecondMsgTextBox;
        private CheckBox SFSecondConfigurationCheckbox;
        private GroupBox SFSecondGroupBox;
        private Label SFSecondEMailLabel;
        private Label SFSecondPhoneLabel;
        private Label SFSecondNameLabel;
        private CheckBox SFSecondContactMeCheckBox;
        private Button SFSecondCancelButton;
        private Button SFSecondBackButton;
        private Button SFSecondSubmitButton;
        private TextBox SFSecondEmailResultTextBox;
        private TextBox SFSecondPhoneResultTextBox;
        private TextBox SFSecondNameResultTextBox;

        #endregion

		#region windows forum designer generated code
		public FeedbackForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Only stores the reference; the controls keep their designer text until UpdateUI is
        /// called afterwards.
        /// </summary>
        internal void SetResourceManagerHandle(ResourceManager m_ResourceManager)
        {
            FB_resourceManager = m_ResourceManager;
        }

        public void UpdateUI()
        {
            // Without a resource manager nothing changes and only an error is logged, so the
            // designer's built-in text stays visible.
            if (FB_resourceManager != null)
            {
                try
                {
                    UIHelper.logger.LogInformation("FeedbackForm", "UpdateUI", "Updating the controls with text which fetched from localization file");
                    // An exception on any key stops the rest of the sequence: controls after the
                    // failing line keep their previous text, and the exception is only logged.
                    this.Text = FB_resourceManager.GetString("IDS_FB_DIALOG_HEADER");
                    SFSMsgTextBox.Text = FB_resourceManager.GetString("IDS_FB_FS_MSG");
                    SFSCommentTypeGroupBox.Text = FB_resourceManager.GetString("IDS_FB_FS_GROUPBOX_HEADER");
                    SFSNeedHelpRadioButton.Text = FB_resourceManager.GetString("IDS_FB_FS_NEED_HELP");
                    SFSSuggestionRadioButton.Text = FB_resourceManager.GetString("IDS_FB_FS_SUGGESTION");
                    SFSQueriesRadioButton.Text = FB_resourceManager.GetString("IDS_FB_FS_QUERIES");
                    SFSNextButton.Text = FB_resourceManager.GetString("IDS_FB_FS_NEXT");
                    SFSCancelButton.Text = FB_resourceManager.GetString("IDS_BUTTON_CANCEL");

                    SFSecondMsgTextBox.Text = FB_resourceManager.GetString("IDS_FB_SS_MSG");
                    SFSecondConfigurationCheckbox.Text = FB_resourceManager.GetString("IDS_FB_SS_CHECKBOX_TEXT");
                    SFSecondNameLabel.Text = FB_resourceManager.GetString("IDS_FB_SS_NAME");
                    SFSecondPhoneLabel.Text = FB_resourceManager.GetString("IDS_FB_SS_PHONE");
                    SFSecondEMailLabel.Text = FB_resourceManager.GetString("IDS_FB_SS_EMAIL");
                    SFSecondBackButton.Text = FB_resourceManager.GetString("IDS_FB_SS_BACK");
                    SFSecondSubmitButton.Text = FB_resourceManager.GetString("IDS_FB_SS_SUBMIT");
                    SFSecondCancelButton.Text = FB_resourceManager.GetString("IDS_BUTTON_CANCEL");

                    SFSCommentsLabel.Text = FB_resourceManager.GetString("IDS_FB_FS_COMMENTS");
                    SFSecondContactMeCheckBox.Text = FB_resourceManager.GetString("IDS_FB_SS_CONTACT_TEXT");

                    UIHelper.logger.LogInformation("FeedbackForm", "UpdateUI", "Updated the controls with text which fetched from localization file");
                }
                catch (ArgumentNullException ae)
                {
                    UIHelper.logger.LogError("FeedbackForm", "UpdateUI", ae, ae.Message);
                }
                catch (InvalidOperationException ioe)
                {
                    UIHelper.logger.LogError("FeedbackForm", "UpdateUI", ioe, ioe.Message);
                }
                catch (MissingManifestResourceException mre)
                {
                    UIHelper.logger.LogError("FeedbackForm", "UpdateUI", mre, mre.Message);
                }
                catch (Exception e)
                {
                    UIHelper.logger.LogError("FeedbackForm", "UpdateUI", e, e.Message);
                }
            }
            else
            {
                UIHelper.logger.LogError("FeedbackForm", "UpdateUI", null, "FB_resourceManager is unable to get resource manger handle from PowerChuteForm class");
            }
        }

		#endregion

		/// <summary>
		/// Escape closes the dialog from either page with DialogResult.OK, the same result every
		/// Cancel button gives. Returning true marks the key as handled so it goes no further.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// InitializeComponent wires this handler to all three comment-type radio buttons. Choosing
		/// any type therefore unlocks the comment box, which starts out disabled.
		/// </summary>
		private void SFSNeedHelpRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SFSTextBox.Enabled = true;
			this.SFSTextBox.Focus();
		}

		private void SFSSuggestionRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void SFSQueriesRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void SFSCancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Next is enabled exactly when the comment box holds at least one character; clearing the
		/// text disables it again.
		/// </summary>
		private void SFSRichTextBox_TextChanged(object sender, System.EventArgs e)
		{
            SFSNextButton.Enabled = true;
			if(this.SFSTextBox.Text.Length == 0)
			{
				this.SFSNextButton.Enabled = false;
			}
		}

        /// <summary>
        /// Runs the prefill and validation, then shows the second panel whether or not they threw,
        /// because the panel is made visible after the catch blocks.
        /// </summary>
        private void SFSNextButton_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (blnFirstTime)
                {
                    blnFirstTime = false;
                    RegistryKey tempKeyHandle;
                    // Each stored value (Name, Phone, Email) is read twice, once for the null test
                    // and once to copy it; a missing value leaves its box unchanged.
                    tempKeyHandle = rHandler.GetRegKeyHandle("Technical Data");
                    if (rHandler.GetRegKeyValue("Name", tempKeyHandle) != null)
                    {
                        SFSecondNameResultTextBox.Text = rHandler.GetRegKeyValue("Name", tempKeyHandle).ToString();
                    }
                    if (rHandler.GetRegKeyValue("Phone", tempKeyHandle) != null)
                    {
                        SFSecondPhoneResultTextBox.Text = rHandler.GetRegKeyValue("Phone", tempKeyHandle).ToString();
                    }
                    if (rHandler.GetRegKeyValue("Email", tempKeyHandle) != null)
                    {
                        SFSecondEmailResultTextBox.Text = rHandler.GetRegKeyValue("Email", tempKeyHandle).ToString();
                    }
                }
                // Recomputes the Submit button state for the chosen comment type before the second
                // page appears.
                CheckForEmptyTextBoxesAndEnableSubmitButton();
            }
            catch (System.Security.SecurityException se)
            {
                UIHelper.logger.LogError("FeedbackForm", "SFSNextButton_Click", se, se.Message);
            }
            catch (System.ObjectDisposedException obe)
            {
                UIHelper.logger.LogError("FeedbackForm", "SFSNextButton_Click", obe, obe.Message);
            }
            catch (System.IO.IOException ioe)
            {
                UIHelper.logger.LogError("FeedbackForm", "SFSNextButton_Click", ioe, ioe.Message);
            }
            catch (System.UnauthorizedAccessException uae)
            {
                UIHelper.logger.LogError("FeedbackForm", "SFSNextButton_Click", uae, uae.Message);
            }
            catch (Exception ex)
            {
                UIHelper.logger.LogError("FeedbackForm", "SFSNextButton_Click", ex, ex.Message);
            }
            // The second panel is docked to fill the form and covers the first page; Back hides it
            // again without resetting any field.
            this.SFSecondPanel.Visible = true;
		}

		private void SFSecondBackButton_Click(object sender, System.EventArgs e)
		{
            this.SFSecondPanel.Visible = false;
		}

		private void SFSecondCancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Checking the box enables the three contact boxes and runs validation again. Unchecking
		/// disables them and sets Submit by comment type alone: disabled for the need-help type,
		/// which requires contact details, and enabled otherwise.
		/// </summary>
		private void SFSecondContactMeCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(SFSecondContactMeCheckBox.Checked)
			{
				this.SFSecondNameResultTextBox.Enabled = true;
				this.SFSecondPhoneResultTextBox.Enabled = true;
				this.SFSecondEmailResultTextBox.Enabled = true;
                CheckForEmptyTextBoxesAndEnableSubmitButton();
			}
			else
			{
                this.SFSecondNameResultTextBox.Enabled = false;
                this.SFSecondPhoneResultTextBox.Enabled = false;
                this.SFSecondEmailResultTextBox.Enabled = false;
                if (SFSNeedHelpRadioButton.Checked)
                {
                    this.SFSecondSubmitButton.Enabled = false;
                }
                else
                {
                    this.SFSecondSubmitButton.Enabled = true;
                }
			}
		}
 
        /// <summary>
        /// Order matters. The wait dialog is started on a thread-pool thread through BeginInvoke,
        /// and its ShowDialog blocks there. The request is then built and posted on the UI thread.
        /// Any exception skips the remaining steps and sets submitFailed, so the finally block shows the
        /// error dialog instead of closing the form.
        /// </summary>
        private void SFSecondSubmitButton_Click(object sender, System.EventArgs e)
		{
            // Records whether any step in the try block threw; the finally block branches on it.
            bool submitFailed = false;
            WebRequest objServerRequest = null;
            string requestString = null;
            CloseWaitDlg cwd = null;
            IAsyncResult call_fileshow_dlg = null;
            CallShowSubmitDialogue show_feedback = null;
            try
            {
                WebserverRequest.ServiceRequest.RegisterCustomer();
                cwd = new CloseWaitDlg(this.CloseWaitDialog);
                string serverURL = GetFeedbackServerURL();
                // Contact details are written to the registry before the post, so they are kept
                // for the next prefill even when the post fails.
                SetContactDetailsToRegistry();
                show_feedback = new CallShowSubmitDialogue(this.FireShowSubmitDialogue);
                // Starts the wait dialog on a thread-pool thread. Every argument is null at this
                // point, and FireShowSubmitDialogue uses none of them.
                call_fileshow_dlg = show_feedback.BeginInvoke(objServerRequest, null, null, null, null);

                // objServerRequest is still null here, so the request is always created from the
                // URL read above.
                if (objServerRequest == null)
                    objServerRequest = WebRequest.Create(serverURL);
                // The feedback form stays hidden while the wait dialog is up; the finally block
                // closes it rather than showing it again.
                this.Hide();
                requestString = EncodeCustomerFeedbackString();
                requestString = requestString.Replace(" ", "%20");
                byte[] send = Encoding.Default.GetBytes(requestString);
                objServerRequest.Method = "POST";
                objServerRequest.ContentType = "application/x-www-form-urlencoded";

                // ContentLength must equal the number of bytes written to the stream, so it is
                // taken from the encoded buffer rather than from the string.
                objServerRequest.ContentLength = send.Length;
                Stream sout = objServerRequest.GetRequestStream();
                sout.Write(send, 0, send.Length);
                sout.Flush();
                sout.Close();
                // The server's answer confirms the delivery; an error status throws and shows the
                // error dialog.
                objServerRequest.GetResponse().Close();
            }
            catch (Exception error)
            {
                // Any failure lands here and switches the finally block to the error path. This
                // covers registration, URL lookup, encoding (for example a bad packed date or an
                // empty MAC) and the network.
                UIHelper.logger.LogError("FeedbackForm", "SFSecondSubmitButton_Click", error, error.Message);
                submitFailed = true;
            }
            finally
            {
                try
                {
                    // Abort releases the request in both outcomes; on success the response has
                    // already been closed by this point.
                    if (objServerRequest != null)
                        objServerRequest.Abort();
                    // The wait dialog was created on the thread-pool thread. It is closed through
                    // Invoke because a control may only be touched on the thread that created it.
                    // The check is skipped when that thread has not yet assigned the field.
                    // A post quicker than that thread would find the dialog not up yet: wait for it.
                    while ((call_fileshow_dlg != null) && !call_fileshow_dlg.IsCompleted && ((submitFeedbackDilogForm == null) || !submitFeedbackDilogForm.IsHandleCreated)) Thread.Sleep(10);
                    // Invoke runs CloseWaitDialog on the dialog's own thread and waits for it. The
                    // call is skipped when no dialog was ever created.
                    if ((submitFeedbackDilogForm != null) && (cwd != null))
                        submitFeedbackDilogForm.Invoke(cwd); 
                    // Gives the pool thread time to return from ShowDialog before its completion
                    // is checked.
                    System.Threading.Thread.Sleep(500);
                    // EndInvoke runs only if the asynchronous call has already finished, so this
                    // thread never blocks on it; a call that has not finished is left without
                    // EndInvoke.
                    if(call_fileshow_dlg != null)
                        if(call_fileshow_dlg.IsCompleted)
                            show_feedback.EndInvoke(call_fileshow_dlg);
                    // On failure the error dialog is shown modally on this UI thread, and the form
                    // closes once the user dismisses it with OK.
                    if (submitFailed)
                    {
                        submitFailed = false;
                        this.ShowSubmitFeedbackDialog(true);
                        // Mono enables the windows a dialog disabled only when it is closed, not when hidden.
                        this.Close();
                    }
                    else
                    {
                        // On success the customer ID computed during encoding is saved under the
                        // WebServices key, and the form closes with DialogResult.OK.
                        RegistryHandler objRegistryhandler = RegistryHandler.GetRegistryHandlerInstance();
                        RegistryKey registryKey = objRegistryhandler.GetRegKeyHandle("WebServices");
                        objRegistryhandler.SetRegKeyValue("CustomerID", customerID, registryKey);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                catch (Exception error)
                {
                    // An exception here, for example from Invoke or the registry, is only logged.
                    UIHelper.logger.LogError("FeedbackForm", "SFSecondSubmitButton_Click--Finally block", error, error.Message);
                }
            }
		}
        # region C SHARP CODE FOR WEBSERVICES

        /// <summary>
        /// Must run on the thread that created the wait dialog, so the submit handler calls it only
        /// through submitFeedbackDilogForm.Invoke. Closing the dialog ends the ShowDialog call that
        /// FireShowSubmitDialogue is blocked in.
        /// </summary>
        private void CloseWaitDialog()
        {
            submitFeedbackDilogForm.Close();
        }

        /// <summary>
        /// Runs on a thread-pool thread through BeginInvoke. ShowSubmitFeedbackDialog(false)
        /// creates the wait dialog on this thread and blocks in ShowDialog until CloseWaitDialog is
        /// invoked from the UI thread.
        /// </summary>
        private void FireShowSubmitDialogue(WebRequest objServerRequest, Stream sout, byte[] send)
        {
            this.ShowSubmitFeedbackDialog(false);
            // Mono leaves the dialog's synchronization context on this pool thread, where it stalls later web requests.
            SynchronizationContext.SetSynchronizationContext(null);
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Builds the URL from the web server and feedback path values under the WebServices key. A
        /// dev.ini in the install folder takes precedence over feedback.ini. Either file inserts a
        /// marker before the first '.', so host.domain with /path becomes hostdev.domain/path or
        /// hoststage.domain/path.
        /// </summary>
        private string GetFeedbackServerURL()
        {
            string strURL = string.Empty;
            string serverURL = string.Empty;
            string installPath = string.Empty;
            rHandler = RegistryHandler.GetRegistryHandlerInstance();
            RegistryKey objBaseKey = rHandler.GetBaseRegKeyHandle();
            installPath = (string)rHandler.GetRegKeyValue("InstallPath", objBaseKey);
            RegistryHandler objRegistryhandler = RegistryHandler.GetRegistryHandlerInstance();
            RegistryKey registryKey = objRegistryhandler.GetRegKeyHandle("WebServices");
            // A missing value makes GetValue return null, so the Contains call below throws
            // NullReferenceException, which the submit handler catches.
            string strWebURL = (string)registryKey.GetValue("DALDARAWebServer");
            string strFeedBackPath = (string)registryKey.GetValue("FeedBackUrl");
            if (!(strWebURL.Contains("http://")))
            {
                strWebURL = strWebURL.Insert(0, "http://");
            }
            if (File.Exists((installPath + "\\" + "dev.ini"))) //setting dev server url 
            {
                // IndexOf returns -1 when the host has no '.', and Insert then throws
                // ArgumentOutOfRangeException.
                strWebURL = strWebURL.Insert(strWebURL.IndexOf('.'), "dev");
                serverURL = strWebURL + strFeedBackPath;
            }
            else if (File.Exists((installPath + "\\" + "feedback.ini"))) //setting staging server url
            {
                strWebURL = strWebURL.Insert(strWebURL.IndexOf('.'), "stage");
                serverURL = strWebURL + strFeedBackPath;
            }
            else //setting production server url
            {
                serverURL = strWebURL + strFeedBackPath;
            }
            return serverURL;
        }

        /// <summary>
        /// Builds the request body as key=value pairs joined by '&amp;', each value passed through
        /// Encode. Contact fields are filled only when the contact box is checked and are sent
        /// empty otherwise. Model, serial number, firmware and the two dates are appended only when
        /// the configuration box is checked. As a side effect the method sets customerID.
        /// </summary>
        private string EncodeCustomerFeedbackString()
        {
            TechnicalData ObjTechnicalData = null;
            string Product_code = "PCPE";

            string PCPE = Encode(Product_code);
            string pcpeVersionString = null;
            RegistryKey objBaseKey = rHandler.GetBaseRegKeyHandle();
            pcpeVersionString = (string)rHandler.GetRegKeyValue("Version", objBaseKey);
            string pcpeVersion = Encode(pcpeVersionString);
            string name = string.Empty;
            string phone = string.Empty;
            string email = string.Empty;
            string country = string.Empty;

            if (SFSecondContactMeCheckBox.Checked)
            {
                // Country is the current region's name, for example "US"; like the other contact
                // fields it stays an empty string when the contact box is unchecked.
                country = Encode(RegionInfo.CurrentRegion.ToString());
                name = Encode(SFSecondNameResultTextBox.Text);
                phone = Encode(SFSecondPhoneResultTextBox.Text);
                email = Encode(SFSecondEmailResultTextBox.Text);
            }

            string ipaddress = GetIPAddress();
            string macaddress = GetMACAddress();
            string storeIPAndMac = ipaddress + macaddress;
            string md5hash = GetMD5Hash(storeIPAndMac);
            string encMD5hash = Encode(md5hash);
            string FeedbackType = string.Empty;
            // The radio buttons are exclusive. With none checked, FeedbackType stays empty and
            // encodes to an empty string.
            if (SFSNeedHelpRadioButton.Checked)
            {
                FeedbackType = UIHelper.NEED_HELP_WITH_PROBLEM.ToString();
            }
            else if (SFSSuggestionRadioButton.Checked)
            {
                FeedbackType = UIHelper.HAVE_A_SUGGESTION.ToString();
            }
            else if (SFSQueriesRadioButton.Checked)
            {
                FeedbackType = UIHelper.ALL_OTHER_QUERIES.ToString();
            }
            string encFeedbackType = Encode(FeedbackType);
            string encFeedbackText = Encode(SFSTextBox.Text);
            int IncludeTs = 0;
            if (SFSecondConfigurationCheckbox.Checked)
            {
                IncludeTs = 1;
            }
            string encIncludeTs = Encode(IncludeTs.ToString());
            string version = (string)rHandler.GetRegKeyValue("Version", objBaseKey);
            string Pname = "PowerChute Personal Edition" + version;
            string encPname = Encode(Pname);

            Hashtable para = new Hashtable();
            ObjTechnicalData = new TechnicalData();
            // Only the four keys matched below are taken from the returned table; other keys are
            // ignored, and missing ones leave empty strings.
            para = ObjTechnicalData.GetUPSTechnicalSpec();
            string osversion = string.Empty;
            string model = string.Empty;
            string serialnumber = string.Empty;
            string firmwareversion = string.Empty;
            foreach (System.Collections.DictionaryEntry param in para)
            {
                switch (param.Key.ToString())
                {
                    case "model":
                        model = param.Value.ToString();
                        break;
                    case "UPSSerialNumber":
                        serialnumber = param.Value.ToString();
                        break;
                    case "firmwareversion":
                        firmwareversion = param.Value.ToString();
                        break;
                    case "osversion":
                        osversion = param.Value.ToString();
                        break;
                }
            }
            string encOsversion = Encode(osversion);
            string encModel = Encode(model);
            string encSerialnum = Encode(serialnumber);
            string encFirmver = Encode(firmwareversion);

            RegistryKey tempKeyHandle;
            tempKeyHandle = rHandler.GetRegKeyHandle("Technical Data"); 
            // ToString on a missing value throws. Surrounding whitespace and embedded NUL
            // characters are stripped before encoding.
            string usbFirmVersion = rHandler.GetRegKeyValue("USBFirmware",tempKeyHandle).ToString().Trim();
            usbFirmVersion = usbFirmVersion.Replace("\0", string.Empty);
            string encUSBFirmver = Encode(usbFirmVersion).Trim();
            encUSBFirmver = encUSBFirmver.Replace("\0",string.Empty);
            // The firmware field sent is the UPS firmware and the USB firmware joined by a comma,
            // for example "A,B", encoded as one value.
            string encFirmAndUsbVersion = Encode(firmwareversion + "," + usbFirmVersion).Trim();
            encFirmAndUsbVersion = encFirmAndUsbVersion.Replace("\0", string.Empty);
            // Dates are packed in one int: bits 9 and up hold years since 1980, bits 5 to 8 the
            // month, and bits 0 to 4 the day. For 15567: 15567/512 = 30 gives 2010, (15567 &
            // 480)/32 = 6 gives June, and 15567 & 31 = 15, so the result is "2010-06-15". A zero
            // month or day makes the DateTime constructor throw.
            int packedBatteryDate = (int)rHandler.GetRegKeyValue("UPSBatteryManufacture", tempKeyHandle);
            DateTime date1 = new DateTime(1980 + (packedBatteryDate / 512), ((packedBatteryDate & 480) /32), packedBatteryDate & 31);
            String datestring1 = date1.ToString("yyyy-MM-dd");
            string encBatteryReplDate = Encode(datestring1);

            // Uses the same packing as the battery date; a missing value makes the int cast throw.
            int packedManufactureDate = (int)rHandler.GetRegKeyValue("UPSManufacture", tempKeyHandle);

            DateTime date2 = new DateTime(1980 + (packedManufactureDate / 512), ((packedManufactureDate & 480) /32), packedManufactureDate & 31);
            String datestring2 = date2.ToString("yyyy-MM-dd");
            string encMenufactureDate = Encode(datestring2);

            string requestString;
            // Colons and dashes are stripped so the twelve hex digits parse as one number. For
            // example "00-1A-2B-3C-4D-5E" becomes 001A2B3C4D5E, which is 112394521950. An empty
            // string, when there is no adapter, makes long.Parse throw FormatException.
            string macAddr = GetMac();
            
            if (macAddr.Contains(":"))
            {
                macAddr = macAddr.Replace(":", "");
            }
            if (macAddr.Contains("-"))
            {
                macAddr = macAddr.Replace("-", "");
            }
            customerID = long.Parse(macAddr, System.Globalization.NumberStyles.HexNumber);
            string encCustomerID = Encode(customerID.ToString());

            RegistryKey regKey = null;
            // Language and location are both read from the same product Settings key under HKLM
            // and lowercased before encoding; a missing key or value throws here and fails the
            // submit.
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\DALDARA\\PowerChute Personal Edition\\3.1.0\\Settings");  
            string productLanguage = (string)regKey.GetValue("ProductLanguage");
            regKey.Close();
            productLanguage = productLanguage.ToLower();
            productLanguage = Encode(productLanguage);

            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\DALDARA\\PowerChute Personal Edition\\3.1.0\\Settings"); 
            string location = (string)regKey.GetValue("CurrentCountryInfo");
            regKey.Close();
            location = location.ToLower();
            location = Encode(location);

            // The OS language is the two-letter ISO code of the current thread culture, for
            // example "en".
            string osLanguage = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
            osLanguage = osLanguage.ToLower();
            osLanguage = Encode(osLanguage);
            // The first segment always carries the ID, contact, feedback, country and language
            // fields in this fixed order.
            requestString = "CustomerID=" + encCustomerID + "&FirstName=" + name + "&Email=" + email + "&Phone=" + phone +
            "&FeedbackType=" + encFeedbackType + "&FeedbackText=" + encFeedbackText + "&Country=" + country +
            "&OsLanguage=" + osLanguage + "&ProductLanguage=" + productLanguage ;

            if (IncludeTs == 1)
            {
                requestString = requestString + "&Model=" + encModel + "&SerialNumber=" + encSerialnum +
                 "&FirmwareVersion=" + encFirmAndUsbVersion + "&ManufactureDate=" + encMenufactureDate +
                 "&BatteryReplacedDate=" + encBatteryReplDate ;
            }

            return requestString;
        }

        /// <summary>
        /// Queries WMI for IP-enabled adapters and returns the MacAddress of the last one
        /// enumerated, or an empty string when there is none; each object is disposed after it is
        /// read.
        /// </summary>
        private static string GetMac() //Get MacAddress
        {
            string macAddress = string.Empty;
            string queryString = "SELECT MacAddress FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'";
            ManagementObjectSearcher searcher;
            ManagementObjectCollection objManagmentObjColl;
            searcher = new ManagementObjectSearcher(queryString);
            objManagmentObjColl = searcher.Get();
            foreach (ManagementObject objManagmentObj in objManagmentObjColl)
            {
                macAddress = objManagmentObj["MacAddress"].ToString();

                objManagmentObj.Dispose();
            }
            return macAddress;
        }

        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes of the given text as 32 lowercase hex digits, two per
        /// digest byte.
        /// </summary>
        private string GetMD5Hash(string concIP_address_mac_address)
        {
            MD5 objMD5 = new MD5CryptoServiceProvider();
            byte[] hashsum = Encoding.UTF8.GetBytes(concIP_address_mac_address);
            hashsum = objMD5.ComputeHash(hashsum);
            StringBuilder result = new StringBuilder();
            foreach (byte compByte in hashsum)
                result.Append(compByte.ToString("x2").ToLower());
            return result.ToString();

        }
        //Method Used to Get IP Address
        private string GetIPAddress()
        {
            // Resolves the local host name and returns the first address in the list; an empty
            // list would throw IndexOutOfRangeException.
            System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostByName(System.Net.Dns.GetHostName());
            System.Net.IPAddress[] arrIP = hostEntry.AddressList;
            return arrIP[0].ToString();
        }

        //Method Used to Get Mac Address
        private static string GetMACAddress()
        {
            //Create our Management object and get the collection with all known Network Cards
            ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
            // Enumerates all adapter configurations. The first IP-enabled one supplies the
            // address, and the rest are only disposed. Colons are then turned into dashes, so
            // "00:1A:…" becomes "00-1A-…".
            ManagementObjectCollection objMOC = objMC.GetInstances();
            string MACAddress = string.Empty;

            foreach (ManagementObject objMO in objMOC)
            {
                if (MACAddress == string.Empty) // only return MAC Address from first card
                {
                    if ((bool)objMO["IPEnabled"]) MACAddress = objMO["MacAddress"].ToString();
                }
                objMO.Dispose();
            }
            MACAddress = MACAddress.Replace(":", "-");
            return MACAddress;
        }
        /// <summary>
        /// Encodes in a Base64 style with the alphabet built in aa: each group of three characters
        /// becomes four symbols, and '=' pads a short final group. Only bits 0 to 7 of each char
        /// are used, so characters above 255 lose their high bits. Null input throws, and empty
        /// input returns an empty string.
        /// </summary>
        private string Encode(string dataField)
        {
            string aa = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            aa += "+/";
            int i;
            char curChar;
            int l = dataField.Length;
            string ans = string.Empty;
            StringBuilder buff = new StringBuilder();
            i = 0;
            while (i < l)
            {
                // The first symbol is the top six bits of the group's first char. Tracing "Man":
                // 'M' is 77, and 77 >> 2 = 19 gives 'T'.
                curChar = (char)((dataField[i] >> 2) & 0x3F);
                buff.Append(aa[curChar]);

                // The second symbol is the low two bits of the first char shifted up, plus the top
                // four bits of the second char: (77 << 4) & 63 = 16, 97 >> 4 = 6, and 16 | 6 = 22
                // gives 'W'.
                curChar = (char)((dataField[i] << 4) & 0x3F);
                if (++i < l)
                {
                    curChar |= (char)((dataField[i] >> 4) & 0x0F);
                }
                buff.Append(aa[curChar]);
                if (i < l)
                {
                    // The third symbol is the low four bits of the second char plus the top two of
                    // the third: (97 << 2) & 63 = 4 and 110 >> 6 = 1 give 5, which is 'F'. The
                    // fourth symbol is 110 & 63 = 46, which is 'u', so "Man" becomes "TWFu".
                    curChar = (char)((dataField[i] << 2) & 0x3F);
                    if (++i < l)
                        curChar |= (char)((dataField[i] >> 6) & 0x03);

                    buff.Append(aa[curChar]);
                }
                else
                {
                    // With one char left in the group, i is pushed past the end so the
                    // fourth-symbol test also fails and both slots get '=': "M" gives "TQ==". With
                    // two chars left, only the last slot is '=': "Ma" gives "TWE=".
                    i++;
                    buff.Append('=');
                }
                if (i < l)
                {
                    curChar = (char)(dataField[i] & 0x3F);
                    buff.Append(aa[curChar]);
                }
                else
                {
                    buff.Append('=');
                }
                // Moves past the group's third character; the loop ends once i reaches or passes
                // the length.
                i++;
            }

            return buff.ToString();
        }
        #endregion

        /// <summary>
        /// Key code 222 is suppressed when Shift is not held. The Submit state is re-evaluated on
        /// every key before the key changes the text, and TextChanged evaluates it again
        /// afterwards.
        /// </summary>
        private void SFSecondNameResultTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift.Equals(false))
            {
                if (e.KeyValue == 222)
                {
                    e.SuppressKeyPress = true;
                }
            }
            CheckForEmptyTextBoxesAndEnableSubmitButton();
        }

        private void SFSecondPhoneResultTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift.Equals(false))
            {
                if (e.KeyValue == 222)
                {
                    e.SuppressKeyPress = true;
                }
                CheckForEmptyTextBoxesAndEnableSubmitButton();
            }
            else
            {
                // With Shift held, keys in this set (Oemplus, codes 48 to 57 and 96 to 105, Add,
                // Back, Left, Right, Space, Tab) are inspected further, and Oemplus and codes 48
                // to 57 are suppressed. Keys outside the set are explicitly left unsuppressed.
                if ((((e.KeyValue == (int)Keys.Oemplus) || 
                    (e.KeyValue >= 48 && e.KeyValue <= 57) ||
                    (e.KeyValue >= 96 && e.KeyValue <= 105) ||
                    (e.KeyValue == (int)Keys.Add) ||
                    (e.KeyValue == (int)Keys.Back) ||
                    (e.KeyValue == (int)Keys.Left) || 
                    (e.KeyValue == (int)Keys.Right) ||
                    (e.KeyValue == (int)Keys.Space)) || 
                    (e.KeyValue == (int)Keys.Tab)))  
                {
                    if (e.KeyValue == (int)Keys.Oemplus)
                    {
                        e.SuppressKeyPress = true;
                    }
                    if (e.Shift.Equals(true))
                    {
                        if (((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue == (int)Keys.OemMinus)))
                        {
                            e.SuppressKeyPress = true;
                        }
                    }                    
                }
                else
                {
                    e.SuppressKeyPress = false;
                }
                CheckForEmptyTextBoxesAndEnableSubmitButton();

            }            
        }

        /// <summary>
        /// Only code 222 without Shift is blocked here; validation for this box runs from
        /// SFSecondEmailResultTextBox_TextChanged instead.
        /// </summary>
        private void SFSecondEmailResultTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift.Equals(false))
            {
                if (e.KeyValue == 222)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Saves name, phone and email to the Technical Data key only when the contact box is
        /// checked. These are the values SFSNextButton_Click reads back as the prefill on the first
        /// Next.
        /// </summary>
        private void SetContactDetailsToRegistry()
        {
            if (SFSecondContactMeCheckBox.Checked)
            {
                RegistryHandler objRegistryhandler = RegistryHandler.GetRegistryHandlerInstance();
                RegistryKey registryKey = objRegistryhandler.GetRegKeyHandle("Technical Data");
                objRegistryhandler.SetRegKeyValue("Name", SFSecondNameResultTextBox.Text, registryKey);
                objRegistryhandler.SetRegKeyValue("Phone", SFSecondPhoneResultTextBox.Text, registryKey);
                objRegistryhandler.SetRegKeyValue("Email", SFSecondEmailResultTextBox.Text, registryKey);
            }
        }

        /// <summary>
        /// Builds a fresh dialog on each call, stores it in submitFeedbackDilogForm, then blocks in
        /// ShowDialog on the calling thread. With errorFlag it is a 600 by 125 TopMost error box
        /// with an OK button. Otherwise it is a 300 by 105 wait box with no button and no control
        /// box, so only code can close it. Exceptions, including a null resource manager, are only
        /// logged.
        /// </summary>
        private void ShowSubmitFeedbackDialog(bool errorFlag)
        {
            try
            {
                submitFeedbackDilogForm = new Form();
                submitFeedbackDialoglabel = new Label();

                this.submitFeedbackDilogForm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.submitFeedbackDilogForm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.submitFeedbackDilogForm.ControlBox = false;
                this.submitFeedbackDilogForm.Controls.Add(this.submitFeedbackDialoglabel);
                this.submitFeedbackDilogForm.Name = "Form";
                this.submitFeedbackDilogForm.ShowIcon = false;
                this.submitFeedbackDilogForm.ShowInTaskbar = false;
                this.submitFeedbackDilogForm.Text = FB_resourceManager.GetString("IDS_FB_DIALOG_HEADER");
                this.submitFeedbackDilogForm.ResumeLayout(false);
                this.submitFeedbackDilogForm.PerformLayout();
                this.submitFeedbackDilogForm.StartPosition = FormStartPosition.CenterScreen;
                this.submitFeedbackDilogForm.SizeGripStyle = SizeGripStyle.Hide;
                this.submitFeedbackDilogForm.SuspendLayout();

                //
                // submitFeedbackDialoglabel
                //
                this.submitFeedbackDialoglabel.AutoSize = true;
                this.submitFeedbackDialoglabel.Location = new System.Drawing.Point(26, 22);
                this.submitFeedbackDialoglabel.Name = "submitFeedbackDialoglabel";
                this.submitFeedbackDialoglabel.Size = new System.Drawing.Size(175, 13);
                this.submitFeedbackDialoglabel.TabIndex = 0;

                if (errorFlag)
                {
                    // okButton
                    this.okButton = new Button();
                    this.okButton.Location = new System.Drawing.Point(123, 23);
                    this.okButton.Name = "okButton";
                    this.okButton.Size = new System.Drawing.Size(75, 23);
                    this.okButton.Text = FB_resourceManager.GetString("IDS_BUTTON_OK");
                    this.okButton.UseVisualStyleBackColor = true;
                    // This second Location assignment is the one in effect, placing OK at (270,
                    // 60).
                    this.okButton.Location = new System.Drawing.Point(270, 60);
                    this.okButton.Click += new EventHandler(okButton_Click);
                    this.submitFeedbackDilogForm.Controls.Add(this.okButton);
                    // submitFeedbackDilogForm
                    this.submitFeedbackDilogForm.ClientSize = new System.Drawing.Size(600, 125);
                    this.submitFeedbackDilogForm.MaximumSize = new System.Drawing.Size(600, 125);
                    this.submitFeedbackDilogForm.MinimumSize = new System.Drawing.Size(600, 125);

                    this.submitFeedbackDialoglabel.AutoSize = false;
                    this.submitFeedbackDialoglabel.Size = new System.Drawing.Size(550, 30);
                    this.submitFeedbackDialoglabel.Text = FB_resourceManager.GetString("IDS_FB_SEND_DATA_ERROR");
                    this.submitFeedbackDilogForm.TopMost = true;

                    this.submitFeedbackDilogForm.ShowDialog();
                    // Refresh runs only after ShowDialog returns, that is, after the dialog has
                    // closed.
                    this.submitFeedbackDilogForm.Refresh();
                }
                else
                {
                    this.submitFeedbackDilogForm.ClientSize = new System.Drawing.Size(300, 105);
                    this.submitFeedbackDilogForm.MaximumSize = new System.Drawing.Size(300, 105);
                    this.submitFeedbackDilogForm.MinimumSize = new System.Drawing.Size(300, 105);
                    this.submitFeedbackDialoglabel.Text = FB_resourceManager.GetString("IDS_FB_SEND_DATA");
                    this.submitFeedbackDilogForm.ShowDialog();
                    this.submitFeedbackDilogForm.Refresh();
                }
            }
            catch (Exception e)
            {
                UIHelper.logger.LogError("FeedbackForm", "ShowSubmitFeedbackDialog", e, e.Message);
            }
        }

        /// <summary>
        /// Closing the error dialog lets the submit handler continue and close the feedback form;
        /// the flag makes the next FeedbackForm_Shown open on the second page.
        /// </summary>
        void okButton_Click(object sender, EventArgs e)
        {
            submitFeedbackDilogForm.Close();
            blnOkClicked = true;
        }

        private void SFSecondEmailResultTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void SFSecondEmailResultTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckForEmptyTextBoxesAndEnableSubmitButton();
        }

        private bool CheckForEmptyTextBoxesAndEnableSubmitButton()
        {
            SFSecondSubmitButton.Enabled = true;
            if (SFSNeedHelpRadioButton.Checked)
            {
                string myEmailPattern =
                    @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
                Match myEmailResult = Regex.Match(SFSecondEmailResultTextBox.Text.Trim(), myEmailPattern, RegexOptions.IgnoreCase);
                if ((!myEmailResult.Success) || (SFSecondPhoneResultTextBox.Text.Length <= 0 || SFSecondPhoneResultTextBox.Text.Equals(string.Empty) || SFSecondPhoneResultTextBox.Text.Equals(""))
                    || (SFSecondNameResultTextBox.Text.Length <= 0 || SFSecondNameResultTextBox.Text.Equals("")) || (SFSecondNameResultTextBox.Text.Equals(string.Empty)))
                {
                    this.SFSecondSubmitButton.Enabled = false;
                }
                SFSecondContactMeCheckBox.Checked = true;
            }

			// Returns false only when phone, name and email are all empty, and true otherwise,
			// whatever the comment type.
			return !(SFSecondPhoneResultTextBox.Text.Length <= 0 && SFSecondNameResultTextBox.Text.Length <= 0) || (SFSecondEmailResultTextBox.Text.Length > 0);
		}

        /// <summary>
        /// After an error OK the form reopens on the second page with its fields intact. Otherwise
        /// all three radio buttons are cleared and the comment box is disabled, so a type must be
        /// picked again before typing.
        /// </summary>
        private void FeedbackForm_Shown(object sender, EventArgs e)
        {
            if (blnOkClicked)
            {
                blnOkClicked = false;
                this.SFSecondPanel.Visible = true;
            }
            else
            {
                this.SFSQueriesRadioButton.Checked = false;
                this.SFSSuggestionRadioButton.Checked = false;
                this.SFSNeedHelpRadioButton.Checked = false;
                this.SFSTextBox.Enabled = false;
            }
        }

        private void SFSecondNameResultTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckForEmptyTextBoxesAndEnableSubmitButton();
        }

        private void SFSecondPhoneResultTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckForEmptyTextBoxesAndEnableSubmitButton();
        }

        #region Windows froms component

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; base.Dispose takes care of the child
            // controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SFSMsgTextBox = new System.Windows.Forms.Label();
            this.SFSCommentTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.SFSQueriesRadioButton = new System.Windows.Forms.RadioButton();
            this.SFSSuggestionRadioButton = new System.Windows.Forms.RadioButton();
            this.SFSNeedHelpRadioButton = new System.Windows.Forms.RadioButton();
            this.SFSCommentsLabel = new System.Windows.Forms.Label();
            this.SFSTextBox = new System.Windows.Forms.TextBox();
            this.SFSNextButton = new System.Windows.Forms.Button();
            this.SFSCancelButton = new System.Windows.Forms.Button();
            this.SFSecondPanel = new System.Windows.Forms.Panel();
            this.SFSecondCancelButton = new System.Windows.Forms.Button();
            this.SFSecondSubmitButton = new System.Windows.Forms.Button();
            this.SFSecondBackButton = new System.Windows.Forms.Button();
            this.SFSecondGroupBox = new System.Windows.Forms.GroupBox();
            this.SFSecondEmailResultTextBox = new System.Windows.Forms.TextBox();
            this.SFSecondPhoneResultTextBox = new System.Windows.Forms.TextBox();
            this.SFSecondNameResultTextBox = new System.Windows.Forms.TextBox();
            this.SFSecondEMailLabel = new System.Windows.Forms.Label();
            this.SFSecondPhoneLabel = new System.Windows.Forms.Label();
            this.SFSecondNameLabel = new System.Windows.Forms.Label();
            this.SFSecondContactMeCheckBox = new System.Windows.Forms.CheckBox();
            this.SFSecondConfigurationCheckbox = new System.Windows.Forms.CheckBox();
            this.SFSecondMsgTextBox = new System.Windows.Forms.Label();
            this.SFSCommentTypeGroupBox.SuspendLayout();
            this.SFSecondPanel.SuspendLayout();
            this.SFSecondGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SFSMsgTextBox
            // 
            this.SFSMsgTextBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.SFSMsgTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.SFSMsgTextBox.Location = new System.Drawing.Point(14, 19);
            this.SFSMsgTextBox.Name = "SFSMsgTextBox";
            this.SFSMsgTextBox.Size = new System.Drawing.Size(488, 47);
            this.SFSMsgTextBox.TabIndex = 10;
            // 
            // SFSCommentTypeGroupBox
            // 
            this.SFSCommentTypeGroupBox.Controls.Add(this.SFSQueriesRadioButton);
            this.SFSCommentTypeGroupBox.Controls.Add(this.SFSSuggestionRadioButton);
            this.SFSCommentTypeGroupBox.Controls.Add(this.SFSNeedHelpRadioButton);
            this.SFSCommentTypeGroupBox.Location = new System.Drawing.Point(17, 75);
            this.SFSCommentTypeGroupBox.Name = "SFSCommentTypeGroupBox";
            this.SFSCommentTypeGroupBox.Size = new System.Drawing.Size(485, 115);
            this.SFSCommentTypeGroupBox.TabIndex = 1;
            this.SFSCommentTypeGroupBox.TabStop = false;
            this.SFSCommentTypeGroupBox.Text = "Comment Type";
            // 
            // SFSQueriesRadioButton
            // 
            this.SFSQueriesRadioButton.AutoSize = true;
            this.SFSQueriesRadioButton.Location = new System.Drawing.Point(8, 80);
            this.SFSQueriesRadioButton.Name = "SFSQueriesRadioButton";
            this.SFSQueriesRadioButton.Size = new System.Drawing.Size(117, 19);
            this.SFSQueriesRadioButton.TabIndex = 2;
            this.SFSQueriesRadioButton.TabStop = true;
            this.SFSQueriesRadioButton.Text = "All other queries.";
            this.SFSQueriesRadioButton.UseVisualStyleBackColor = true;
            this.SFSQueriesRadioButton.CheckedChanged += new System.EventHandler(this.SFSNeedHelpRadioButton_CheckedChanged);
            // 
            // SFSSuggestionRadioButton
            // 
            this.SFSSuggestionRadioButton.AutoSize = true;
            this.SFSSuggestionRadioButton.Location = new System.Drawing.Point(8, 53);
            this.SFSSuggestionRadioButton.Name = "SFSSuggestionRadioButton";
            this.SFSSuggestionRadioButton.Size = new System.Drawing.Size(131, 19);
            this.SFSSuggestionRadioButton.TabIndex = 3;
            this.SFSSuggestionRadioButton.TabStop = true;
            this.SFSSuggestionRadioButton.Text = "Have a suggestion.";
            this.SFSSuggestionRadioButton.UseVisualStyleBackColor = true;
            this.SFSSuggestionRadioButton.CheckedChanged += new System.EventHandler(this.SFSNeedHelpRadioButton_CheckedChanged);
            // 
            // SFSNeedHelpRadioButton
            // 
            this.SFSNeedHelpRadioButton.AutoSize = true;
            this.SFSNeedHelpRadioButton.Location = new System.Drawing.Point(8, 27);
            this.SFSNeedHelpRadioButton.Name = "SFSNeedHelpRadioButton";
            this.SFSNeedHelpRadioButton.Size = new System.Drawing.Size(169, 19);
            this.SFSNeedHelpRadioButton.TabIndex = 1;
            this.SFSNeedHelpRadioButton.TabStop = true;
            this.SFSNeedHelpRadioButton.Text = "Need help with a problem.";
            this.SFSNeedHelpRadioButton.UseVisualStyleBackColor = true;
            this.SFSNeedHelpRadioButton.CheckedChanged += new System.EventHandler(this.SFSNeedHelpRadioButton_CheckedChanged);
            // 
            // SFSCommentsLabel
            // 
            this.SFSCommentsLabel.AutoSize = true;
            this.SFSCommentsLabel.Location = new System.Drawing.Point(14, 224);
            this.SFSCommentsLabel.Name = "SFSCommentsLabel";
            this.SFSCommentsLabel.Size = new System.Drawing.Size(69, 15);
            this.SFSCommentsLabel.TabIndex = 2;
            this.SFSCommentsLabel.Text = "Comments";
            // 
            // SFSTextBox
            // 
            this.SFSTextBox.Enabled = false;
            this.SFSTextBox.Location = new System.Drawing.Point(17, 245);
            this.SFSTextBox.MaxLength = 500;
            this.SFSTextBox.Multiline = true;
            this.SFSTextBox.Name = "SFSTextBox";
            this.SFSTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SFSTextBox.Size = new System.Drawing.Size(485, 146);
            this.SFSTextBox.TabIndex = 3;
            this.SFSTextBox.TextChanged += new System.EventHandler(this.SFSRichTextBox_TextChanged);
            // 
            // SFSNextButton
            // 
            this.SFSNextButton.Enabled = false;
            this.SFSNextButton.Location = new System.Drawing.Point(213, 437);
            this.SFSNextButton.Name = "SFSNextButton";
            this.SFSNextButton.Size = new System.Drawing.Size(122, 27);
            this.SFSNextButton.TabIndex = 4;
            this.SFSNextButton.Text = "Next";
            this.SFSNextButton.UseVisualStyleBackColor = true;
            this.SFSNextButton.Click += new System.EventHandler(this.SFSNextButton_Click);
            // 
            // SFSCancelButton
            // 
            this.SFSCancelButton.Location = new System.Drawing.Point(373, 437);
            this.SFSCancelButton.Name = "SFSCancelButton";
            this.SFSCancelButton.Size = new System.Drawing.Size(122, 27);
            this.SFSCancelButton.TabIndex = 5;
            this.SFSCancelButton.Text = "Cancel";
            this.SFSCancelButton.UseVisualStyleBackColor = true;
            this.SFSCancelButton.Click += new System.EventHandler(this.SFSCancelButton_Click);
            // 
            // SFSecondPanel
            // 
            this.SFSecondPanel.Controls.Add(this.SFSecondCancelButton);
            this.SFSecondPanel.Controls.Add(this.SFSecondSubmitButton);
            this.SFSecondPanel.Controls.Add(this.SFSecondBackButton);
            this.SFSecondPanel.Controls.Add(this.SFSecondGroupBox);
            this.SFSecondPanel.Controls.Add(this.SFSecondConfigurationCheckbox);
            this.SFSecondPanel.Controls.Add(this.SFSecondMsgTextBox);
            this.SFSecondPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SFSecondPanel.Location = new System.Drawing.Point(0, 0);
            this.SFSecondPanel.Name = "SFSecondPanel";
            this.SFSecondPanel.Size = new System.Drawing.Size(514, 514);
            this.SFSecondPanel.TabIndex = 6;
            this.SFSecondPanel.Visible = false;
            // 
            // SFSecondCancelButton
            // 
            this.SFSecondCancelButton.Location = new System.Drawing.Point(354, 437);
            this.SFSecondCancelButton.Name = "SFSecondCancelButton";
            this.SFSecondCancelButton.Size = new System.Drawing.Size(122, 27);
            this.SFSecondCancelButton.TabIndex = 5;
            this.SFSecondCancelButton.Text = "Cancel";
            this.SFSecondCancelButton.UseVisualStyleBackColor = true;
            this.SFSecondCancelButton.Click += new System.EventHandler(this.SFSecondCancelButton_Click);
            // 
            // SFSecondSubmitButton
            // 
            this.SFSecondSubmitButton.Enabled = false;
            this.SFSecondSubmitButton.Location = new System.Drawing.Point(194, 437);
            this.SFSecondSubmitButton.Name = "SFSecondSubmitButton";
            this.SFSecondSubmitButton.Size = new System.Drawing.Size(122, 27);
            this.SFSecondSubmitButton.TabIndex = 4;
            this.SFSecondSubmitButton.Text = "Submit";
            this.SFSecondSubmitButton.UseVisualStyleBackColor = true;
            this.SFSecondSubmitButton.Click += new System.EventHandler(this.SFSecondSubmitButton_Click);
            // 
            // SFSecondBackButton
            // 
            this.SFSecondBackButton.Location = new System.Drawing.Point(35, 438);
            this.SFSecondBackButton.Name = "SFSecondBackButton";
            this.SFSecondBackButton.Size = new System.Drawing.Size(122, 27);
            this.SFSecondBackButton.TabIndex = 3;
            this.SFSecondBackButton.Text = "Back";
            this.SFSecondBackButton.UseVisualStyleBackColor = true;
            this.SFSecondBackButton.Click += new System.EventHandler(this.SFSecondBackButton_Click);
            // 
            // SFSecondGroupBox
            // 
            this.SFSecondGroupBox.Controls.Add(this.SFSecondEmailResultTextBox);
            this.SFSecondGroupBox.Controls.Add(this.SFSecondPhoneResultTextBox);
            this.SFSecondGroupBox.Controls.Add(this.SFSecondNameResultTextBox);
            this.SFSecondGroupBox.Controls.Add(this.SFSecondEMailLabel);
            this.SFSecondGroupBox.Controls.Add(this.SFSecondPhoneLabel);
            this.SFSecondGroupBox.Controls.Add(this.SFSecondNameLabel);
            this.SFSecondGroupBox.Controls.Add(this.SFSecondContactMeCheckBox);
            this.SFSecondGroupBox.Location = new System.Drawing.Point(16, 135);
            this.SFSecondGroupBox.Name = "SFSecondGroupBox";
            this.SFSecondGroupBox.Size = new System.Drawing.Size(486, 174);
            this.SFSecondGroupBox.TabIndex = 2;
            this.SFSecondGroupBox.TabStop = false;
            // 
            // SFSecondEmailResultTextBox
            // 
            this.SFSecondEmailResultTextBox.Enabled = false;
            this.SFSecondEmailResultTextBox.Location = new System.Drawing.Point(141, 138);
            this.SFSecondEmailResultTextBox.MaxLength = 100;
            this.SFSecondEmailResultTextBox.Name = "SFSecondEmailResultTextBox";
            this.SFSecondEmailResultTextBox.Size = new System.Drawing.Size(306, 21);
            this.SFSecondEmailResultTextBox.TabIndex = 6;
            this.SFSecondEmailResultTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SFSecondEmailResultTextBox_KeyPress);
            this.SFSecondEmailResultTextBox.TextChanged += new System.EventHandler(this.SFSecondEmailResultTextBox_TextChanged);
            this.SFSecondEmailResultTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SFSecondEmailResultTextBox_KeyDown);
            // 
            // SFSecondPhoneResultTextBox
            // 
            this.SFSecondPhoneResultTextBox.Enabled = false;
            this.SFSecondPhoneResultTextBox.Location = new System.Drawing.Point(141, 108);
            this.SFSecondPhoneResultTextBox.MaxLength = 20;
            this.SFSecondPhoneResultTextBox.Name = "SFSecondPhoneResultTextBox";
            this.SFSecondPhoneResultTextBox.Size = new System.Drawing.Size(306, 21);
            this.SFSecondPhoneResultTextBox.TabIndex = 5;
            this.SFSecondPhoneResultTextBox.TextChanged += new System.EventHandler(this.SFSecondPhoneResultTextBox_TextChanged);
            this.SFSecondPhoneResultTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SFSecondPhoneResultTextBox_KeyDown);
            // 
            // SFSecondNameResultTextBox
            // 
            this.SFSecondNameResultTextBox.Enabled = false;
            this.SFSecondNameResultTextBox.Location = new System.Drawing.Point(141, 78);
            this.SFSecondNameResultTextBox.MaxLength = 100;
            this.SFSecondNameResultTextBox.Name = "SFSecondNameResultTextBox";
            this.SFSecondNameResultTextBox.Size = new System.Drawing.Size(306, 21);
            this.SFSecondNameResultTextBox.TabIndex = 4;
            this.SFSecondNameResultTextBox.TextChanged += new System.EventHandler(this.SFSecondNameResultTextBox_TextChanged);
            this.SFSecondNameResultTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SFSecondNameResultTextBox_KeyDown);
            // 
            // SFSecondEMailLabel
            // 
            this.SFSecondEMailLabel.AutoSize = true;
            this.SFSecondEMailLabel.Location = new System.Drawing.Point(10, 141);
            this.SFSecondEMailLabel.Name = "SFSecondEMailLabel";
            this.SFSecondEMailLabel.Size = new System.Drawing.Size(46, 15);
            this.SFSecondEMailLabel.TabIndex = 3;
            this.SFSecondEMailLabel.Text = "E-mail:";
            // 
            // SFSecondPhoneLabel
            // 
            this.SFSecondPhoneLabel.AutoSize = true;
            this.SFSecondPhoneLabel.Location = new System.Drawing.Point(10, 111);
            this.SFSecondPhoneLabel.Name = "SFSecondPhoneLabel";
            this.SFSecondPhoneLabel.Size = new System.Drawing.Size(46, 15);
            this.SFSecondPhoneLabel.TabIndex = 2;
            this.SFSecondPhoneLabel.Text = "Phone:";
            // 
            // SFSecondNameLabel
            // 
            this.SFSecondNameLabel.AutoSize = true;
            this.SFSecondNameLabel.Location = new System.Drawing.Point(10, 81);
            this.SFSecondNameLabel.Name = "SFSecondNameLabel";
            this.SFSecondNameLabel.Size = new System.Drawing.Size(44, 15);
            this.SFSecondNameLabel.TabIndex = 1;
            this.SFSecondNameLabel.Text = "Name:";
            // 
            // SFSecondContactMeCheckBox
            // 
            this.SFSecondContactMeCheckBox.Location = new System.Drawing.Point(7, 18);
            this.SFSecondContactMeCheckBox.Name = "SFSecondContactMeCheckBox";
            this.SFSecondContactMeCheckBox.Size = new System.Drawing.Size(472, 37);
            this.SFSecondContactMeCheckBox.TabIndex = 0;
            this.SFSecondContactMeCheckBox.Text = "Contact me if needed (Required for technical support issues)";
            this.SFSecondContactMeCheckBox.UseVisualStyleBackColor = true;
            this.SFSecondContactMeCheckBox.CheckedChanged += new System.EventHandler(this.SFSecondContactMeCheckBox_CheckedChanged);
            // 
            // SFSecondConfigurationCheckbox
            // 
            this.SFSecondConfigurationCheckbox.Checked = true;
            this.SFSecondConfigurationCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SFSecondConfigurationCheckbox.Location = new System.Drawing.Point(16, 82);
            this.SFSecondConfigurationCheckbox.Name = "SFSecondConfigurationCheckbox";
            this.SFSecondConfigurationCheckbox.Size = new System.Drawing.Size(486, 42);
            this.SFSecondConfigurationCheckbox.TabIndex = 1;
            this.SFSecondConfigurationCheckbox.Text = "Send PowerChute Personal Edition Configuration &Information (Recommended).";
            this.SFSecondConfigurationCheckbox.UseVisualStyleBackColor = true;
            // 
            // SFSecondMsgTextBox
            // 
            this.SFSecondMsgTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.SFSecondMsgTextBox.Location = new System.Drawing.Point(14, 20);
            this.SFSecondMsgTextBox.Name = "SFSecondMsgTextBox";
            this.SFSecondMsgTextBox.Size = new System.Drawing.Size(488, 51);
            this.SFSecondMsgTextBox.TabIndex = 0;
            this.SFSecondMsgTextBox.Text = "Sending basic configuration information (UPS models, operating systems etc.) to " +
                "DALDARA will help to understand our customers and ";
            // 
            // FeedbackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 514);
            this.ControlBox = false;
            this.Controls.Add(this.SFSecondPanel);
            this.Controls.Add(this.SFSCancelButton);
            this.Controls.Add(this.SFSNextButton);
            this.Controls.Add(this.SFSTextBox);
            this.Controls.Add(this.SFSCommentsLabel);
            this.Controls.Add(this.SFSCommentTypeGroupBox);
            this.Controls.Add(this.SFSMsgTextBox);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(530, 530);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 530);
            this.Name = "FeedbackForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FeedbackForm_Shown);
            this.SFSCommentTypeGroupBox.ResumeLayout(false);
            this.SFSCommentTypeGroupBox.PerformLayout();
            this.SFSecondPanel.ResumeLayout(false);
            this.SFSecondGroupBox.ResumeLayout(false);
            this.SFSecondGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
