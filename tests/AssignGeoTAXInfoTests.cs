/*
 * Tests for the AssignGeoTAXInfo options screen, driven through the Screen helper. Each test opens
 * a Screen for the stage, sometimes seeded with an options string, and finds controls by name. It
 * edits those controls, calls Host.Ok and parses the saved text with Host.ReadOptions. Round-trip
 * tests keep screen.File from the first Screen and open a second Screen on that file. The second
 * Screen must show the saved values with Changed still 0. Database checks run against
 * Samples.Base, where errors are expected, and Samples.Full, where they are not.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using PlugInHost;
using Xunit;

namespace Tests
{
    public class AssignGeoTAXInfoTests
    {
        private const string Stage = "AssignGeoTAXInfo";

        /// <summary>
        /// Builds the seed text: the database line plus both matching flags set to N, one key=value
        /// per line with a trailing newline. Tests append more keys to it, and
        /// NewDatabaseRechecksTheMatchingAndOutputPages compares saved text against this exact
        /// string, so the key order and newlines matter.
        /// </summary>
        private static string Options(string database)
        {
            return "Database.GTX=" + database + "\nUseStateProvidedFile=N\nUseRelaxedSecondaryMatching=N\n";
        }

        [Fact]
        public void TaskPaneEntryHasLabelTooltipAndImage()
        {
            using (Screen screen = new Screen(Stage))
            {
                Assert.Equal("Assign GeoTAX Info", screen.Host.Localizer.Label);
                Assert.StartsWith("This plugin appends predefined GeoTax information", screen.Host.Localizer.Tooltip);
                Assert.Equal(new Size(32, 32), screen.Host.Localizer.Image.Size);
            }
        }

        [Fact]
        public void ListbarItemsShowTheirPagesAndHelp()
        {
            using (Screen screen = new Screen(Stage))
            {
                // Each listbar page is expected to be paired with its plain image name at first;
                // later tests expect "data_error" in its place when the database lacks a chosen
                // feature.
                Assert.True(screen.Shows("Geocoding", "geocoding") && screen.Shows("Matching", "addressSearching") && screen.Shows("Output", "data"));
                // The Geocoding help topic is expected before any Show call, so Geocoding is the
                // page open at start.
                Assert.Equal("AssignGeoTAXInfo_Options_Geocoding.html", screen.Host.View.HelpTopic);
                screen.Show("Matching");
                Assert.True(screen.Host.View.Control.Controls.Find("searchorderComboBox", true).Length == 1);
                Assert.Equal("AssignGeoTAXInfo_Options_AddressSearching.html", screen.Host.View.HelpTopic);
                screen.Show("Output");
                Assert.True(screen.Host.View.Control.Controls.Find("includeDataListBox", true).Length == 1);
                // searchorderComboBox is no longer found after moving to Output, so only the
                // current page's controls are in the view's control tree.
                Assert.Empty(screen.Host.View.Control.Controls.Find("searchorderComboBox", true));
                Assert.Equal("AssignGeoTAXInfo_Options_OutputData.html", screen.Host.View.HelpTopic);
                // Moving between pages alone leaves the change count at zero.
                Assert.Equal(0, screen.Changed);
            }
        }

        [Fact]
        public void GeocodingPageSavesAndReloadsItsChoices()
        {
            string file;
            using (Screen screen = new Screen(Stage))
            {
                file = screen.File;
                Assert.Equal(new[] { "No Offset", "20 Feet", "40 Feet", "60 Feet" }, Screen.Labels(screen.Find<HandyComboBox>("offsetComboBox")));
                screen.Find<DataSourceControl>("dataSourceControl").LoadData(Samples.Full);
                // Picking a database through the data source control already counts as an edit.
                Assert.True(screen.Changed > 0);
                screen.Find<HandyComboBox>("offsetComboBox").Value = "40";
                screen.Find<HandyComboBox>("distanceUnitsComboBox").Value = "Km";
                // Both buffer labels take the unit chosen just above, Km here.
                Assert.Equal("&Tax district buffer (Km):", screen.Find<Label>("defaultBufferWidthLabel").Text);
                Assert.Equal("User-de&fined boundary file buffer (Km):", screen.Find<Label>("userDefaultBufferWidthLabel").Text);
                screen.Find<NumericUpDown>("defaultBufferWidthTextBox").Value = 5;
                screen.Find<NumericUpDown>("userDefaultBufferWidthTextBox").Value = 7;
                screen.Find<RadioButton>("latlongDMSRadioBtn").Checked = true;
                // Choosing degrees-minutes-seconds disables the pre-zero panel and the
                // decimal-assumed box.
                Assert.False(screen.Find<Panel>("preZeroDecimalPanel").Enabled);
                Assert.False(screen.Find<CheckBox>("latlongDecimalAssumedCheckBox").Enabled);
                screen.Find<RadioButton>("latlongDecimalRadioBtn").Checked = true;
                screen.Find<CheckBox>("latlongDecimalAssumedCheckBox").Checked = false;
                screen.Find<RadioButton>("latlongPreZeroDecimalRadioBtn").Checked = true;
                screen.Find<CheckBox>("squeezeCheckBox").Checked = true;
                screen.Find<RadioButton>("fallbackToStrCheckBox").Checked = true;
                screen.Find<CheckBox>("interpolationCheckBox").Checked = true;
                // Ok returns null when nothing blocks the save; elsewhere it returns an array of
                // messages.
                Assert.Null(screen.Host.Ok());
                var saved = Host.ReadOptions(screen.Saved);
                Assert.Equal(Samples.Full, saved["Database.GTX"]);
                Assert.Equal("40", saved["LatLongOffset"]);
                Assert.Equal("Km", saved["DistanceUnits"]);
                Assert.Equal("5", saved["DefaultBufferWidth"]);
                Assert.Equal("7", saved["DefaultUserBufferWidth"]);
                // After the three latitude/longitude steps above, the saved format is expected to
                // be DecimalAssumed. Reloading it gives back pre-zero decimal with the assumed box
                // unticked.
                Assert.Equal("DecimalAssumed", saved["LatLongFormat"]);
                Assert.Equal("Y", saved["Squeeze"]);
                // fallbackToStrCheckBox is a radio button. Ticking it saves street centroid as Y
                // and geographic fallback as N.
                Assert.Equal("Y", saved["GsEnableStreetCentroid"]);
                Assert.Equal("N", saved["GsEnableGeographicFallback"]);
                Assert.Equal("Y", saved["GsEnableAddressPointInterpolation"]);
            }
            // Null seed options with the saved file reopens the screen from what Ok wrote.
            using (Screen screen = new Screen(Stage, null, file))
            {
                Assert.Equal(Samples.Full, screen.Find<DataSourceControl>("dataSourceControl").SaveData());
                Assert.Equal("40 Feet", screen.Find<HandyComboBox>("offsetComboBox").CurrentLabel);
                Assert.Equal("Km", screen.Find<HandyComboBox>("distanceUnitsComboBox").CurrentLabel);
                Assert.Equal("5", screen.Find<NumericUpDown>("defaultBufferWidthTextBox").Text);
                Assert.True(screen.Find<RadioButton>("latlongPreZeroDecimalRadioBtn").Checked);
                Assert.False(screen.Find<CheckBox>("latlongDecimalAssumedCheckBox").Checked);
                Assert.True(screen.Find<CheckBox>("squeezeCheckBox").Checked);
                Assert.True(screen.Find<RadioButton>("fallbackToStrCheckBox").Checked);
                Assert.True(screen.Find<CheckBox>("interpolationCheckBox").Checked);
                // Loading saved values into the controls is not counted as an edit.
                Assert.Equal(0, screen.Changed);
            }
        }

        /// <summary>
        /// Each row maps a search order to the expected UseStateProvidedFile,
        /// UseRelaxedSecondaryMatching and FileSearchOrder. For example, "Both" gives Y, Y, FLOnly,
        /// and "None" gives N, N yet FileSearchOrder still reads FLOnly.
        /// </summary>
        [Theory]
        [InlineData("None", "N", "N", "FLOnly")]
        [InlineData("FLOnly", "Y", "N", "FLOnly")]
        [InlineData("TSOnly", "Y", "N", "TSOnly")]
        [InlineData("Both", "Y", "Y", "FLOnly")]
        public void MatchingPageSavesAndReloadsItsChoices(string order, string stateFile, string relaxed, string searchOrder)
        {
            string file;
            using (Screen screen = new Screen(Stage, null))
            {
                file = screen.File;
                Assert.Equal(new[] { "None", "Firm Names Only", "Tax Set Only", "Both" }, Screen.Labels(screen.Find<HandyComboBox>("searchorderComboBox")));
                screen.Find<CheckBox>("firstLetterCheckBox").Checked = true;
                // Ticking first-letter expansion disables the exact match choice.
                Assert.False(screen.Find<RadioButton>("exactMatchRadioButton").Enabled);
                Assert.True(screen.Changed > 0);
                screen.Find<RadioButton>("relaxedMatchRadioButton").Checked = true;
                screen.Find<RadioButton>("doNotReturnCandidatesRadioButton").Checked = true;
                screen.Find<HandyComboBox>("firmnameSearchComboBox").Value = "OnAddressLineFail";
                screen.Find<CheckBox>("rangedaddressChkBox").Checked = true;
                screen.Find<CheckBox>("auxmatchChkBox").Checked = true;
                screen.Find<CheckBox>("geoTaxAuxFileCheckBox").Checked = true;
                screen.Find<HandyComboBox>("searchorderComboBox").Value = order;
                screen.Find<RadioButton>("searchradiusRadioButton").Checked = true;
                screen.Find<NumericUpDown>("searchradiusTextBox").Value = 15;
                Assert.Null(screen.Host.Ok());
                var saved = Host.ReadOptions(screen.Saved);
                // The expected values and the keys line up by position, so adding a checked key
                // means adding its value at the same index in the first array.
                Assert.Equal(new[] { "2", "PreferBottom", "R", "2", "Y", "Y", "Y", "Y", stateFile, relaxed, searchOrder, "2", "15" },
                    new[] { "GsMatchMode", "AddressPreference", "GsMultiMatchResolution", "GsAlternateLookup", "GsEnableFirstLetterExpanded", "GsEnableRangedAddress",
                        "UseAuxiliaryFile", "UseGeoTaxAuxiliaryFile", "UseStateProvidedFile", "UseRelaxedSecondaryMatching", "FileSearchOrder",
                        "GsSearchArea", "GsSearchRadius" }.Select(k => saved[k]));
            }
            using (Screen screen = new Screen(Stage, null, file))
            {
                Assert.True(screen.Find<CheckBox>("firstLetterCheckBox").Checked);
                Assert.True(screen.Find<RadioButton>("relaxedMatchRadioButton").Checked);
                Assert.True(screen.Find<RadioButton>("doNotReturnCandidatesRadioButton").Checked);
                Assert.Equal("OnAddressLineFail", screen.Find<HandyComboBox>("firmnameSearchComboBox").Value);
                Assert.True(screen.Find<CheckBox>("rangedaddressChkBox").Checked);
                Assert.True(screen.Find<CheckBox>("auxmatchChkBox").Checked && screen.Find<CheckBox>("geoTaxAuxFileCheckBox").Checked);
                // The reloaded search order equals the row's order even when the saved
                // FileSearchOrder differs from it, as with None and Both.
                Assert.Equal(order, screen.Find<HandyComboBox>("searchorderComboBox").Value);
                Assert.True(screen.Find<RadioButton>("searchradiusRadioButton").Checked);
                Assert.Equal(15, screen.Find<NumericUpDown>("searchradiusTextBox").Value);
                Assert.Equal(0, screen.Changed);
            }
        }

        /// <summary>
        /// choice is either a checkbox name or a search order value. provider names the error
        /// provider whose message is read for the control.
        /// </summary>
        [Theory]
        [InlineData("auxmatchChkBox", "errorProvider3", "Select a database that contains user auxiliary file.")]
        [InlineData("geoTaxAuxFileCheckBox", "errorProvider2", "Select a database that contains GeoTAX auxiliary file.")]
        [InlineData("FLOnly", "errorProvider1", "Select a database that contains Florida-Native format or select a valid value from the list.")]
        [InlineData("TSOnly", "errorProvider1", "Select a database that contains TS-158 format or select a valid value from the list.")]
        [InlineData("Both", "errorProvider1", "Select a database that contains Florida-Native format or select a valid value from the list.")]
        public void MatchingChoiceTheDatabaseLacksIsMarked(string choice, string provider, string error)
        {
            // Each row runs twice: Samples.Base lacks the needed files, so the error and
            // "data_error" are expected; with Samples.Full both are expected clear.
            foreach (string database in new[] { Samples.Base, Samples.Full })
            {
                using (Screen screen = new Screen(Stage, Options(database)))
                {
                    Control control;
                    // Names ending in ChkBox or CheckBox are ticked as checkboxes; any other
                    // choice is a search order value. The assignment inside the cast keeps the
                    // control for the error lookup below.
                    if (choice.EndsWith("ChkBox") || choice.EndsWith("CheckBox"))
                        ((CheckBox)(control = screen.Find<CheckBox>(choice))).Checked = true;
                    else
                        ((HandyComboBox)(control = screen.Find<HandyComboBox>("searchorderComboBox"))).Value = choice;
                    bool lacking = database == Samples.Base;
                    Assert.Equal(lacking ? error : "", Screen.Error(control, provider));
                    // The database name is the failure message, so a failing run shows which
                    // database it used.
                    Assert.True(screen.Shows("Matching", lacking ? "data_error" : "data"), database);
                }
            }
        }

        [Fact]
        public void OutputPageListsThisStagesDataAndChecksItAgainstTheDatabase()
        {
            string file;
            using (Screen screen = new Screen(Stage, Options(Samples.Base)))
            {
                file = screen.File;
                screen.Find<RadioButton>("mixedRadioButton").Checked = true;
                Assert.True(screen.Changed > 0);
                HandyCheckedListBox include = screen.Find<HandyCheckedListBox>("includeDataListBox");
                Assert.Equal(new[] { "Auxiliary", "Census", "Latitude/Longitude", "Parsed Elements", "Payroll System", "Tax Jurisdiction", "User Boundary" },
                    include.Items.Cast<CheckedListItem>().Select(i => i.Label));
                // Indexes 0, 4 and 6 are Auxiliary, Payroll System and User Boundary. Each one
                // ticked alone against Samples.Base raises errorProvider3, and unticking it clears
                // the message again.
                foreach (int index in new[] { 0, 4, 6 })
                {
                    include.SetItemChecked(index, true);
                    Assert.StartsWith("Select a database that contains", Screen.Error(include, "errorProvider3"));
                    Assert.True(screen.Shows("Output", "data_error"));
                    include.SetItemChecked(index, false);
                    Assert.Equal("", Screen.Error(include, "errorProvider3"));
                }
                // Latitude/Longitude and Parsed Elements raise no error even on Samples.Base.
                include.SetItemChecked(2, true);
                include.SetItemChecked(3, true);
                Assert.Equal("", Screen.Error(include, "errorProvider3"));

                HandyComboBox district = screen.Find<HandyComboBox>("districtsComboBox");
                district.Value = "S";
                Assert.StartsWith("Select a database that contains Special Purpose", Screen.Error(district, "errorProvider2"));
                // While the district error stands, Ok returns this single message instead of null.
                Assert.Equal(new[] { "Output data options are not available because no data sets use the US Address Formatting Options plugin." }, screen.Host.Ok());

                // Switching to Samples.Full clears the district error without touching the combo.
                screen.Find<DataSourceControl>("dataSourceControl").LoadData(Samples.Full);
                Assert.Equal("", Screen.Error(district, "errorProvider2"));
                screen.Find<HandyComboBox>("taxRateComboBox").Value = "M";
                Assert.Null(screen.Host.Ok());
                // Four codes are saved, but the include list reads back only L,E at reload, so
                // just those two come from its ticked items.
                Assert.Equal("L,E,S,B", Host.ReadOptions(screen.Saved)["GeoTAXOutputRecordType"]);
                Assert.Equal("M", Host.ReadOptions(screen.Saved)["OutputCasing"]);
            }
            using (Screen screen = new Screen(Stage, null, file))
            {
                Assert.Equal("L,E", screen.Find<HandyCheckedListBox>("includeDataListBox").Csv);
                Assert.Equal("Special Purpose", screen.Find<HandyComboBox>("districtsComboBox").CurrentLabel);
                Assert.Equal("Medical", screen.Find<HandyComboBox>("taxRateComboBox").CurrentLabel);
                Assert.True(screen.Find<RadioButton>("mixedRadioButton").Checked);
                Assert.Equal(0, screen.Changed);
            }
        }

        [Fact]
        public void NewDatabaseRechecksTheMatchingAndOutputPages()
        {
            // Turns on both auxiliary files and a tax district, key and rate, so that each
            // database switch has choices to recheck.
            const string choices = "UseAuxiliaryFile=Y\nUseGeoTaxAuxiliaryFile=Y\nTaxDistrict=S\nTaxKey=T\nTaxRate=C\n";
            using (Screen screen = new Screen(Stage, Options(Samples.Full) + choices))
            {
                screen.Pick(Samples.Base);
                // Every output page error must be a missing-database message.
                Assert.All(screen.OutputErrors(), error => Assert.StartsWith("Select a database that contains", error));
                Assert.Equal("Select a database that contains user auxiliary file.", Screen.Error(screen.Find<CheckBox>("auxmatchChkBox"), "errorProvider3"));
                Assert.Equal("Select a database that contains GeoTAX auxiliary file.", Screen.Error(screen.Find<CheckBox>("geoTaxAuxFileCheckBox"), "errorProvider2"));
                Assert.True(screen.Shows("Matching", "data_error") && screen.Shows("Output", "data_error"));
                Assert.Equal(new[] { "Output data options are not available because no data sets use the US Address Formatting Options plugin." }, screen.Host.Ok());
                // Ok failed, so the saved text is still exactly the seed text.
                Assert.Equal(Options(Samples.Full) + choices, screen.Saved);
            }
            using (Screen screen = new Screen(Stage, Options(Samples.Base) + choices))
            {
                screen.Pick(Samples.Full);
                // After the switch to Samples.Full, all three output errors are empty strings.
                Assert.Equal(new[] { "", "", "" }, screen.OutputErrors());
                Assert.True(screen.Shows("Geocoding", "geocoding") && screen.Shows("Matching", "data") && screen.Shows("Output", "data"));
                Assert.Null(screen.Host.Ok());
                Assert.Equal(Samples.Full, Host.ReadOptions(screen.Saved)["Database.GTX"]);
            }
        }

        [Fact]
        public void ModelGivesInputAndOutputFieldsAfterOk()
        {
            using (Screen screen = new Screen(Stage, Options(Samples.Full)))
            {
                // Two record type codes are ticked, and the extra fields are separated by a pipe.
                screen.Find<HandyCheckedListBox>("includeDataListBox").Csv = "L,T";
                screen.Find<TextBox>("extraFieldsTextEditor").Text = "Extra1|Latitude";
                Assert.Null(screen.Host.Ok());
                IDynamicMetadata metadata = (IDynamicMetadata)screen.Host.Model;
                Assert.Equal("AddressLine1, City, StateProvince, PostalCode", Host.FieldNames(metadata.GetInputMetadata(0)));
                // The output list is only checked at its end. Latitude, already an output field,
                // still appears once in place, and only Extra1 is added last.
                Assert.EndsWith("LocationCode, Latitude, Longitude, LatLongMatchCode, StateCode, CountyName, PlaceName, Extra1",
                    Host.FieldNames(metadata.GetOutputMetadata(0)));
            }
        }
    }
}
