/*
 * Drives the program's window through MainWindow to test the energy usage screen, the energy cost
 * dialog, the About links with the update check, and the feedback form. Actions on controls run on
 * the window's thread through MainWindow.Run, Get, Post and Click; message boxes are answered with
 * Answer, and waits use Until. Test data comes from the energy log that WriteLog writes, from
 * registry values under Base, and from the web services program, whose log shows what was posted.
 * UseCulture switches the region so that amounts, units and separators are checked in both en-US
 * and de-DE, and tests restore the culture and the registry in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DALDARA.EnergyUsageManager;
using Microsoft.Win32;
using PowerChuteCS;
using Xunit;
using R = PowerChuteCS.PowerChuteCS;

namespace Tests
{
    /// <summary>
    /// Tests in the MainWindow collection run one at a time because they drive the same window.
    /// </summary>
    [Collection("MainWindow")]
    public class EnergyAboutFeedbackTests
    {
        private const string Base = @"SOFTWARE\DALDARA\PowerChute Personal Edition\3.1.0";
        /// <summary>
        /// NonPublic lets reflection find protected handlers such as OnKeyPress and OnLinkClicked,
        /// and the form's private methods.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Writes the energy log: each pair is a day counted from today and the watt-hours of its first hour.
        /// </summary>
        private static void WriteLog(params int[] dayAndWattHours)
        {
            StringBuilder log = new StringBuilder("# energy log\n");
            for (int i = 0; i < dayAndWattHours.Length; i += 2)
            {
                // DateTime.Today is midnight, so each entry falls in the first hour of its day;
                // WriteLog(0, 1000, -1, 2000) writes today 00:00:00 with 1000 and yesterday
                // 00:00:00 with 2000.
                log.Append(DateTime.Today.AddDays(dayAndWattHours[i]).ToString("yyyy-MM-dd HH:mm:ss ")).Append(dayAndWattHours[i + 1]).Append('\n');
            }
            // Overwrites any log left by an earlier test, so each test sees only its own entries.
            File.WriteAllText(StandIns.InstallPath + EnergyUsageController.DALDARA_ENERGY_LOG, log.ToString());
        }

        /// <summary>
        /// Gives this test's thread the culture, and so every call it makes on the window's thread:
        /// Mono flows the culture with the calls. Returns the culture it had.
        /// </summary>
        private static CultureInfo UseCulture(CultureInfo culture)
        {
            CultureInfo previous = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = culture;
            // The region is cached for the process: the next one read follows this culture.
            culture.ClearCachedData();
            return previous;
        }

        private static string Text(Control owner, string name)
        {
            // Controls belong to the window's thread, so their text is read there through Get.
            return MainWindow.Get(() => MainWindow.Field<Control>(owner, name).Text);
        }

        /// <summary>
        /// Types the keys into the emptied box as the user does: a key the box's KeyPress filter
        /// turns into '\0' is dropped.
        /// </summary>
        private static string Type(TextBox box, string keys)
        {
            return MainWindow.Get(() =>
            {
                // Emptied first, so the result shows only the keys the filter let through.
                box.Text = string.Empty;
                foreach (char key in keys)
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key);
                    // OnKeyPress is protected; calling it raises KeyPress, so the box's handlers
                    // judge each key against the text typed so far.
                    typeof(Control).GetMethod("OnKeyPress", Members).Invoke(box, new object[] { press });
                    if (press.KeyChar != '\0')
                    {
                        box.Text += press.KeyChar;
                        // The caret moves to the end as after a real key, because the filter can
                        // depend on the selection, as IsValidInput does.
                        box.SelectionStart = box.Text.Length;
                    }
                }
                return box.Text;
            });
        }

        private static void ClickLink(LinkLabel link)
        {
            // Posted so the test thread does not wait for the handler, which may open a message
            // box that a later Answer closes; the empty Run then gives the window thread a turn
            // after the click.
            MainWindow.Post(delegate { typeof(LinkLabel).GetMethod("OnLinkClicked", Members).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }); });
            MainWindow.Run(delegate { });
        }

        [Fact]
        public void EnergyUsageShowsEachPeriodOfTheLogInTheRegionsUnits()
        {
            // Keeps the thread's previous culture so finally can restore it.
            CultureInfo culture = UseCulture(new CultureInfo("en-US"));
            try
            {
                // A log that starts today brings the first-day note, one with an earlier day not.
                WriteLog(0, 1000);
                // Builds a new panel on each call so the note follows the log as it now stands,
                // and disposes the panel after reading the label.
                Func<bool> note = () => MainWindow.Get(() =>
                {
                    using (EnergyUsagePanel fresh = new EnergyUsagePanel())
                    {
                        fresh.SetResourceManagerHandle(R.ResourceManager);
                        fresh.UpdateUI();
                        return MainWindow.Field<Label>(fresh, "MSEUNoteLabel").Visible;
                    }
                });
                Assert.True(note());
                // Adds entries on days -1, -5, -20 and -200 with 2, 3, 4 and 5 kWh.
                WriteLog(0, 1000, -1, 2000, -5, 3000, -20, 4000, -200, 5000);
                Assert.False(note());

                // A price of 0.5 per kWh gives the cost figures below.
                Registry.LocalMachine.CreateSubKey(Base + @"\Settings").SetValue(EnergyUsageController.DALDARA_ENERGY_COST, "0.5");
                EnergyUsagePanel panel = (EnergyUsagePanel)MainWindow.Choose("Energy Usage");
                ComboBox period = MainWindow.Field<ComboBox>(panel, "MSEUComboBox");
                // Index 0 is today's 1 kWh; 5.00 is days -1 and -5 (2 + 3), 9.00 adds day -20, and
                // 14.00 adds day -200, so today's entry counts only in index 0. At 0.5 each, every
                // cost is half its kWh figure.
                string[] kWh = { "1.00", "5.00", "9.00", "14.00" }, cost = { "$0.50", "$2.50", "$4.50", "$7.00" };
                // Counts down to index 0, so the figures read after the loop belong to today's 1
                // kWh.
                for (int day = 3; day >= 0; day--)
                {
                    // Clearing the selection first makes setting the index a change even when that
                    // index is already selected.
                    MainWindow.Run(delegate { period.SelectedIndex = -1; period.SelectedIndex = day; });
                    Assert.Equal(string.Format(R.IDS_EU_ENERGY_MSG, kWh[day]), Text(panel, "MSEUEnergyConsumedLabel"));
                    Assert.Equal(string.Format(R.IDS_EU_COST_MSG, cost[day]), Text(panel, "MSEUMoneyLabel"));
                }
                // The day's 1 kWh at 0.37 kg CO2 per kWh, 15 W bulbs, 60 kg a tree and 0.24 kg a car km (US).
                Assert.Equal(string.Format(R.IDS_EU_CO2_MSG_IN_OUNCE, 13), Text(panel, "MSEUCO2Label"));
                // 0.37 kg at 0.24 kg per km is about 1.54 km, or 0.96 miles, shown as 1.0; the CO2
                // figure above, 0.37 kg, is about 13 ounces.
                Assert.Equal(string.Format(R.IDS_EU_CAR_MSG_MILES, "1.0"), Text(panel, "MSEUCarLabel"));
                // 1000 Wh over 15 W is about 66.7 hours, worded as 2 days with the remainder
                // dropped.
                Assert.Equal(string.Format(R.IDS_EU_CFL_BULB_MSG_IN_DAYS_ONLY, 2), Text(panel, "MSEUBulbsLabel"));
                // 0.37 kg over 60 kg is about 0.006 trees, shown as 0.0.
                Assert.Equal(string.Format(R.IDS_EU_TREES_MSG, "0.0"), Text(panel, "MSEUTreesLabel"));

                // The returned culture is discarded; the one saved at the start is restored in
                // finally.
                UseCulture(new CultureInfo("de-DE"));
                MainWindow.Run(delegate { period.SelectedIndex = -1; period.SelectedIndex = 0; });
                // In de-DE the same day shows 370 grams, and 1.54 km with a comma becomes 1,5.
                Assert.Equal(string.Format(R.IDS_EU_CO2_MSG_IN_GRAMS, 370), Text(panel, "MSEUCO2Label"));
                Assert.Equal(string.Format(R.IDS_EU_CAR_MSG_KMS, "1,5"), Text(panel, "MSEUCarLabel"));
            }
            finally
            {
                UseCulture(culture);
                StandIns.ResetRegistry();
            }
        }

        [Fact]
        public void CostDialogRefusesNoPriceSavesAndPostsAPriceAndOffersTheDefault()
        {
            string requests = StandIns.StartWebServices();
            CultureInfo culture = UseCulture(new CultureInfo("en-US"));
            try
            {
                Registry.LocalMachine.CreateSubKey(Base + @"\Settings").SetValue("Application Data Collection", 1);
                // Yesterday's 2 kWh falls within index 2, so at 0.25 per kWh the cost later reads
                // $0.50.
                WriteLog(-1, 2000);
                EnergyUsagePanel panel = (EnergyUsagePanel)MainWindow.Choose("Energy Usage");
                MainWindow.Run(delegate { MainWindow.Field<ComboBox>(panel, "MSEUComboBox").SelectedIndex = 2; });
                MainWindow.Click(MainWindow.Field<Button>(panel, "MSEUConfigureButton"));
                EnergyCostInput dialog = Assert.IsType<EnergyCostInput>(MainWindow.Dialog());
                TextBox box = MainWindow.Field<TextBox>(dialog, "MSCostConfigTextBox");
                Button ok = MainWindow.Field<Button>(dialog, "MSCostConfigOKButton");
                // Both an empty box and zero are refused with the information message, which the
                // test closes with OK.
                foreach (string refused in new[] { "", "0" })
                {
                    Type(box, refused);
                    MainWindow.Click(ok);
                    Assert.Equal(R.IDS_COST_CONFIG_INFORMATION_MSG, MainWindow.Answer("OK"));
                }
                MainWindow.Click(MainWindow.Field<Button>(dialog, "MSCostConfigDefaultButton"));
                Assert.Equal("0.16", MainWindow.Get(() => box.Text));

                Type(box, "0.25");
                MainWindow.Click(ok);
                // OK with a valid price closes the dialog.
                Assert.True(MainWindow.Until(() => dialog.IsDisposed));
                // The price 0.25 is posted over https to the energy cost page on updates.example.
                Assert.StartsWith("https://updates.example/pcpe/energyusage/updateenergycost.cfm\tUnitCost=0.25\tCustomerID=", StandIns.WaitForLines(requests).Last());
                Assert.Equal(string.Format(R.IDS_EU_TOP_MSG_TEXT, "$0.25"), Text(panel, "MSEUMsgLabel"));
                Assert.Equal(string.Format(R.IDS_EU_COST_MSG, "$0.50"), Text(panel, "MSEUMoneyLabel"));

                // The price is kept: the screen list's entry opens the dialog again with it.
                MainWindow.Choose("Energy Cost", true);
                dialog = (EnergyCostInput)MainWindow.Dialog();
                Assert.Equal("0.25", Text(dialog, "MSCostConfigTextBox"));
                MainWindow.Click(MainWindow.Field<Button>(dialog, "MSCostConfigCancelButton"));
                // Cancel closes the dialog, and no other dialog remains open.
                Assert.True(MainWindow.Until(() => MainWindow.Dialog() == null));
            }
            finally
            {
                UseCulture(culture);
                StandIns.ResetRegistry();
            }
        }

        [Fact]
        public void AboutLinksOpenTheirPagesAndTheUpdateCheckAnswers()
        {
            StandIns.StartWebServices();
            // Deleted so the browser log holds only the pages opened here.
            File.Delete(StandIns.BrowserLog);
            AboutPanel about = (AboutPanel)MainWindow.Choose("About");
            foreach (string link in new[] { "ASLatestInfoLinkLabel", "ASRegisterLinkLabel", "ASBattReplacementLinkLabel", "ASWarrantyLinkLabel" })
            {
                ClickLink(MainWindow.Field<LinkLabel>(about, link));
            }
            // Sorted, because the four clicks are posted and their pages may open in any order.
            Func<string[]> opened = () => File.Exists(StandIns.BrowserLog) ? File.ReadAllLines(StandIns.BrowserLog).OrderBy(url => url).ToArray() : new string[0];
            Assert.True(MainWindow.Until(() => opened().Length == 4));
            // Each link opens the address held in its resource string.
            Assert.Equal(new[] { R.IDS_UPDATE_PRODUCT, R.IDS_LINKS_WARRANTY, R.IDS_UPDATE_UPGRADE, R.IDS_UPDATE_OFFICE }.OrderBy(url => url), opened());

            LinkLabel updates = MainWindow.Field<LinkLabel>(about, "ASSoftUpdatesLinkLabel");
            try
            {
                ClickLink(updates);
                // An update is expected to be offered for the installed version, and Yes opens the
                // download address from the answer.
                Assert.Equal(R.IDS_UPDATE_AVAILABLE, MainWindow.Answer("Yes"));
                Assert.True(MainWindow.Until(() => opened().Contains("https://updates.example/pcpe/download/pcpe-3.1.1.exe")));

                // The web services program answers 1 when the posted version is not older than its
                // latest, so this version gets the running-latest message.
                Registry.LocalMachine.CreateSubKey(Base).SetValue("Version", "3.1.1");
                // Waits until the link is enabled again, which shows the earlier check has
                // finished, before clicking it again.
                Assert.True(MainWindow.Until(() => MainWindow.Get(() => updates.Enabled)));
                ClickLink(updates);
                Assert.Equal(R.IDS_RUNNING_LATEST_SOFTWARE, MainWindow.Answer("OK"));
                Assert.True(MainWindow.Until(() => MainWindow.Get(() => updates.Enabled) && MainWindow.Dialog() == null));

                // No server answers: the check says it failed.
                Registry.LocalMachine.CreateSubKey(Base + @"\WebServices").SetValue("DaldaraWebServer", "127.0.0.1:9");
                ClickLink(updates);
                // Closed with OK; afterwards the link is enabled again and no dialog remains.
                Assert.Equal(R.IDS_CHECKFOR_UPDATES_FAILED, MainWindow.Answer("OK"));
                Assert.True(MainWindow.Until(() => MainWindow.Get(() => updates.Enabled) && MainWindow.Dialog() == null));
            }
            finally
            {
                StandIns.ResetRegistry();
            }
        }

        [Fact]
        public void FeedbackIsPostedWithItsFieldsAndAFailedPostShowsTheError()
        {
            string requests = StandIns.StartWebServices();
            // The name, phone and email stored here appear on the form's second page and in the
            // post.
            RegistryKey technicalData = Registry.LocalMachine.CreateSubKey(Base + @"\Technical Data");
            technicalData.SetValue("Name", "Ann Lee");
            technicalData.SetValue("Phone", "555-0100");
            technicalData.SetValue("Email", "ann@example.com");
            try
            {
                // The stand-in; the same with a path it does not serve (404); no server at all.
                foreach (string server in new[] { "localhost", "localhost/none", "127.0.0.1:9" })
                {
                    // The value is a bare host, with or without a path or port; for localhost the
                    // post goes over http, as the expected line shows.
                    Registry.LocalMachine.CreateSubKey(Base + @"\WebServices").SetValue("DALDARAWebServer", server);
                    MainWindow.Choose("Support and Feedback", true);
                    FeedbackForm form = Assert.IsType<FeedbackForm>(MainWindow.Dialog());
                    MainWindow.Run(delegate
                    {
                        MainWindow.Field<RadioButton>(form, "SFSSuggestionRadioButton").Checked = true;
                        MainWindow.Field<TextBox>(form, "SFSTextBox").Text = "Great tool";
                    });
                    // Next moves to the details page, which shows the stored technical data.
                    MainWindow.Click(MainWindow.Field<Button>(form, "SFSNextButton"));
                    Assert.Equal(new[] { "Ann Lee", "555-0100", "ann@example.com" },
                        new[] { "SFSecondNameResultTextBox", "SFSecondPhoneResultTextBox", "SFSecondEmailResultTextBox" }.Select(box => Text(form, box)));
                    // The configuration box starts checked, which adds the UPS model, serial
                    // number, firmware and dates to the post.
                    Assert.True(MainWindow.Get(() => MainWindow.Field<CheckBox>(form, "SFSecondConfigurationCheckbox").Checked));
                    MainWindow.Run(delegate { MainWindow.Field<CheckBox>(form, "SFSecondContactMeCheckBox").Checked = true; });
                    MainWindow.Click(MainWindow.Field<Button>(form, "SFSecondSubmitButton"));
                    if (server == "localhost")
                    {
                        // A suggestion posts FeedbackType 4; the dates here are zero-padded,
                        // unlike in the UPS registration.
                        Assert.Matches("^http://localhost/pcpe/feedback20.cfm\tCustomerID=[0-9]+\tFirstName=Ann Lee\tEmail=ann@example.com\tPhone=555-0100\t"
                            + "FeedbackType=4\tFeedbackText=Great tool\tCountry=[A-Z]*\tOsLanguage=[a-z]+\tProductLanguage=en\tModel=UPS 700VA\t"
                            + "SerialNumber=3B1234X56789\tFirmwareVersion=921.W1,UPS 09.3\tManufactureDate=2010-06-15\tBatteryReplacedDate=2020-03-07\t=> 1$",
                            StandIns.WaitForLines(requests).Last());
                    }
                    else
                    {
                        Form error = null;
                        // Waits for a dialog other than the form whose buttons already exist, so
                        // its controls are ready to read.
                        Assert.True(MainWindow.Until(() => (error = MainWindow.Dialog()) != null && error != form && MainWindow.Get(() => error.Controls.OfType<Button>().Any())));
                        // Its only label holds the send error.
                        Assert.Equal(R.IDS_FB_SEND_DATA_ERROR, MainWindow.Get(() => error.Controls.OfType<Label>().Single().Text));
                        MainWindow.Click(MainWindow.Get(() => error.Controls.OfType<Button>().Single()));
                    }
                    // Whether or not the post succeeded, the form closes and no dialog is left for
                    // the next server.
                    Assert.True(MainWindow.Until(() => form.IsDisposed && MainWindow.Dialog() == null));
                }
            }
            finally
            {
                StandIns.ResetRegistry();
            }
        }

        [Fact]
        public void CostInputTakesDigitsAndOneSeparatorUpToSevenCharactersAndTwoDecimals()
        {
            // Built on the window's thread with the energy screen as its owner, and disposed at
            // the end.
            EnergyCostInput dialog = MainWindow.Get(() => new EnergyCostInput(MainWindow.Screen<EnergyUsagePanel>()));
            TextBox box = MainWindow.Field<TextBox>(dialog, "MSCostConfigTextBox");
            // The separator of the window thread's culture, which the filter accepts.
            string separator = MainWindow.Get(() => CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            // The letters a and b are dropped; 12345, the separator and 6 make seven characters,
            // so 7, the second separator and 9 are dropped.
            Assert.Equal("12345" + separator + "6", Type(box, "a1b2345" + separator + "67" + separator + "9"));
            // Of a doubled separator only one is kept, and the third decimal, 4, is dropped after
            // two.
            Assert.Equal("1" + separator + "23", Type(box, "1" + separator + separator + "234"));
            // Typing over a selection replaces it, so its length is not judged.
            Assert.True(dialog.IsValidInput("12345678", separator, true));
            // Without a selection, eight characters exceed the seven allowed.
            Assert.False(dialog.IsValidInput("12345678", separator, false));
            MainWindow.Run(dialog.Dispose);
        }

        [Fact]
        public void CO2AndDistanceTakeTheRegionsUnitsScaledToTheirSize()
        {
            EnergyUsagePanel panel = MainWindow.Screen<EnergyUsagePanel>();
            // de-DE shows grams below a kilogram and kilograms above: 0.4567 kg is 457 g and 1.4
            // kg rounds to 1 kg. In en-US, 0.3 kg is about 10.6 ounces, shown as 11, and 2.0 kg
            // about 4.4 pounds, shown as 4. The distance 100 shows as 100,0 km in de-DE and 62.1
            // miles in en-US, so MilesForMediumSizedCar is read in kilometres.
            var cases = new[]
            {
                new { culture = "de-DE", kg = 0.4567, co2 = string.Format(R.IDS_EU_CO2_MSG_IN_GRAMS, 457), car = string.Format(R.IDS_EU_CAR_MSG_KMS, "100,0") },
                new { culture = "de-DE", kg = 1.4, co2 = string.Format(R.IDS_EU_CO2_MSG_IN_KG, 1), car = string.Format(R.IDS_EU_CAR_MSG_KMS, "100,0") },
                new { culture = "en-US", kg = 0.3, co2 = string.Format(R.IDS_EU_CO2_MSG_IN_OUNCE, 11), car = string.Format(R.IDS_EU_CAR_MSG_MILES, "62.1") },
                new { culture = "en-US", kg = 2.0, co2 = string.Format(R.IDS_EU_CO2_MSG_IN_POUND, 4), car = string.Format(R.IDS_EU_CAR_MSG_MILES, "62.1") },
            };
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (var c in cases)
                {
                    UseCulture(new CultureInfo(c.culture));
                    // The culture set on this thread flows into the Run call, so the panel formats
                    // the figures for it.
                    MainWindow.Run(delegate { panel.UpdateUIWithNewData(new EnergyLogInfo { CarbonEmission = c.kg, MilesForMediumSizedCar = 100 }); });
                    Assert.Equal(new[] { c.co2, c.car }, new[] { Text(panel, "MSEUCO2Label"), Text(panel, "MSEUCarLabel") });
                }
            }
            finally
            {
                UseCulture(culture);
            }
        }

        [Fact]
        public void BulbHoursAreWordedInDaysHoursAndMinutes()
        {
            EnergyUsagePanel panel = MainWindow.Screen<EnergyUsagePanel>();
            // 0.4 h is 24 minutes and 10.5 h is 10 hours 30 minutes; 24 h still shows as hours,
            // and from 48 h only whole days show, so 50.75 h reads 2 days.
            var cases = new Dictionary<double, string>
            {
                { 0.4, string.Format(R.IDS_EU_CFL_BULB_MSG_MINS, 24) },
                { 10, string.Format(R.IDS_EU_CFL_BULB_MSG_HRS, 10) },
                { 10.5, string.Format(R.IDS_EU_CFL_BULB_MSG_HRS_MINS, 10, 30) },
                { 24, string.Format(R.IDS_EU_CFL_BULB_MSG_HRS, 24) },
                { 48, string.Format(R.IDS_EU_CFL_BULB_MSG_IN_DAYS_ONLY, 2) },
                { 50.75, string.Format(R.IDS_EU_CFL_BULB_MSG_IN_DAYS_ONLY, 2) },
            };
            foreach (KeyValuePair<double, string> c in cases)
            {
                MainWindow.Run(delegate { panel.UpdateUIWithNewData(new EnergyLogInfo { HoursForCFLBulb = c.Key }); });
                Assert.Equal(c.Value, Text(panel, "MSEUBulbsLabel"));
            }
        }

        [Fact]
        public void FeedbackFieldsCarryTheKindAndOnlyTheChosenDetailsEachEncoded()
        {
            FeedbackForm form = MainWindow.Get(() => new FeedbackForm());
            // Encode is not public, so it is called through reflection.
            MethodInfo encode = typeof(FeedbackForm).GetMethod("Encode", Members);
            // Lengths 0 to 3 cover base64 with no input and with two, one and no padding
            // characters; é and € check that only each char's low byte is kept.
            foreach (string text in new[] { "", "M", "Ma", "Man", "Mané\u20ac" })
            {
                // Base64 of each char's low byte.
                Assert.Equal(Convert.ToBase64String(text.Select(c => (byte)c).ToArray()), encode.Invoke(form, new object[] { text }));
            }
            // With the configuration box cleared, the UPS fields stay out of the post.
            MainWindow.Run(delegate { MainWindow.Field<CheckBox>(form, "SFSecondConfigurationCheckbox").Checked = false; });
            string[] kinds = { "SFSNeedHelpRadioButton", "SFSSuggestionRadioButton", "SFSQueriesRadioButton" };
            for (int kind = 0; kind < kinds.Length; kind++)
            {
                Dictionary<string, string> fields = MainWindow.Get(() =>
                {
                    MainWindow.Field<RadioButton>(form, kinds[kind]).Checked = true;
                    // The encoded string is split on & and each field at its first = before its
                    // base64 value is decoded.
                    return ((string)typeof(FeedbackForm).GetMethod("EncodeCustomerFeedbackString", Members).Invoke(form, null)).Split('&')
                        .ToDictionary(f => f.Split('=')[0], f => Encoding.ASCII.GetString(Convert.FromBase64String(f.Substring(f.IndexOf('=') + 1))));
                });
                // The three kinds map to FeedbackType 3, 4 and 5 in this order.
                Assert.Equal((3 + kind).ToString(), fields["FeedbackType"]);
                // The detail fields are sent even when they are empty.
                Assert.Equal(new[] { "", "", "", "" }, new[] { fields["FirstName"], fields["Email"], fields["Phone"], fields["Country"] });
                Assert.False(fields.ContainsKey("Model"));
            }
            MainWindow.Run(form.Dispose);
        }
    }
}
