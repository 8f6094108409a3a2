/*
 * Tests for the ReverseGeoTAXInfoLookup stage. Each test opens the stage through Screen, drives
 * its WinForms controls, presses OK on the Host and checks the options text written to the
 * temporary file. Most then reopen that same file in a second Screen to check that the controls
 * reload the saved choices without counting any change. The checks cover the task pane entry, the
 * two listbar pages and their help topics, and the errors raised when a choice needs data that the
 * Base sample database lacks while the Full one has it. They also cover the field metadata the
 * model gives after OK.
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
    public class ReverseGeoTAXInfoLookupTests
    {
        /// <summary>
        /// Screen uses this name to load the stage's assembly and to build the Host for it.
        /// </summary>
        private const string Stage = "ReverseGeoTAXInfoLookup";

        [Fact]
        public void TaskPaneEntryHasLabelTooltipAndImage()
        {
            using (Screen screen = new Screen(Stage))
            {
                Assert.Equal("Reverse GeoTAX Info Lookup", screen.Host.Localizer.Label);
                Assert.StartsWith("This plugin appends predefined GeoTax information", screen.Host.Localizer.Tooltip);
                // The task pane entry's image must be 32 by 32 pixels.
                Assert.Equal(new Size(32, 32), screen.Host.Localizer.Image.Size);
            }
        }

        [Fact]
        public void ListbarItemsShowTheirPagesAndHelp()
        {
            using (Screen screen = new Screen(Stage))
            {
                // Shows compares each item's large image with the stage's resource bitmap by size
                // and by one pixel, so this means both pages show their plain icons and not the
                // "data_error" one.
                Assert.True(screen.Shows("Geocoding", "geocoding") && screen.Shows("Output", "data"));
                // The Geocoding page is the active one when the stage opens.
                Assert.True(screen.Find<Control>("dataSourceControl").Visible);
                Assert.Equal("ReverseGeoTAXInfoLookup_Options_Geocoding.html", screen.Host.View.HelpTopic);
                screen.Show("Output");
                Assert.True(screen.Find<Control>("includeDataListBox").Visible);
                // Once Output is shown, the Geocoding page's data source control is gone from the
                // control tree, not just hidden.
                Assert.Empty(screen.Host.View.Control.Controls.Find("dataSourceControl", true));
                Assert.Equal("ReverseGeoTAXInfoLookup_Options_OutputData.html", screen.Host.View.HelpTopic);
                // Opening the stage and switching pages must not raise ContentChanged.
                Assert.Equal(0, screen.Changed);
            }
        }

        [Fact]
        public void GeocodingPageSavesAndReloadsItsChoices()
        {
            // This keeps the temporary path so the second Screen can reopen the options this one
            // saved.
            string file;
            // With no options and no file, Screen deletes the temporary file, so the stage starts
            // with nothing saved.
            using (Screen screen = new Screen(Stage))
            {
                file = screen.File;
                DataSourceControl databases = screen.Find<DataSourceControl>("dataSourceControl");
                // The database list holds the two sample databases, Full first.
                Assert.Equal(new[] { Samples.Full, Samples.Base }, databases.Controls.OfType<ComboBox>().Single().Items.Cast<string>());
                // Loading a database name counts as a change to the content.
                databases.LoadData(Samples.Base);
                Assert.True(screen.Changed > 0);
                HandyComboBox units = screen.Find<HandyComboBox>("distanceUnitsComboBox");
                units.Value = "Miles";
                // Both buffer labels follow the chosen units and keep their access keys.
                Assert.Equal("&Tax district buffer (Miles):", screen.Find<Label>("defaultBufferWidthLabel").Text);
                Assert.Equal("User-de&fined boundary file buffer (Miles):", screen.Find<Label>("userDefaultBufferWidthLabel").Text);
                screen.Find<NumericUpDown>("defaultBufferWidthTextBox").Value = 12;
                screen.Find<NumericUpDown>("userDefaultBufferWidthTextBox").Value = 34;
                // A null result means OK was accepted and the options were written to the file.
                Assert.Null(screen.Host.Ok());
                var saved = Host.ReadOptions(screen.Saved);
                Assert.Equal(Samples.Base, saved["Database.GTX"]);
                Assert.Equal("Miles", saved["DistanceUnits"]);
                Assert.Equal("12", saved["DefaultBufferWidth"]);
                Assert.Equal("34", saved["DefaultUserBufferWidth"]);
            }
            // A file with null options is reused as it is, so the stage reads what the first
            // Screen saved.
            using (Screen screen = new Screen(Stage, null, file))
            {
                Assert.Equal(Samples.Base, screen.Find<DataSourceControl>("dataSourceControl").SaveData());
                Assert.Equal("Miles", screen.Find<HandyComboBox>("distanceUnitsComboBox").CurrentLabel);
                Assert.Equal("12", screen.Find<NumericUpDown>("defaultBufferWidthTextBox").Text);
                Assert.Equal("34", screen.Find<NumericUpDown>("userDefaultBufferWidthTextBox").Text);
                // Reloading saved choices must not count as a change.
                Assert.Equal(0, screen.Changed);
            }
        }

        [Fact]
        public void OutputPageSavesAndReloadsItsChoices()
        {
            string file;
            // The options text starts the stage on the Full database, so every output choice is
            // allowed.
            using (Screen screen = new Screen(Stage, "Database.GTX=" + Samples.Full + "\n"))
            {
                file = screen.File;
                screen.Show("Output");
                // The second call makes the already active Output item active again before the
                // controls are used.
                screen.Show("Output");
                HandyCheckedListBox include = screen.Find<HandyCheckedListBox>("includeDataListBox");
                // The position of each item in this order is the index used by SetItemChecked and
                // the inline data below.
                Assert.Equal(new[] { "Auxiliary", "Census", "Payroll System", "Tax Jurisdiction", "User Boundary" },
                    include.Items.Cast<CheckedListItem>().Select(i => i.Label));
                Assert.Equal(new[] { "None", "Insurance Premium", "Payroll Tax", "Special Purpose" }, Screen.Labels(screen.Find<HandyComboBox>("districtsComboBox")));
                Assert.Equal(new[] { "None", "Taxware", "PBS Vertex" }, Screen.Labels(screen.Find<HandyComboBox>("taxKeyComboBox")));
                Assert.Equal(new[] { "None", "General", "Automotive", "Construction", "Medical" }, Screen.Labels(screen.Find<HandyComboBox>("taxRateComboBox")));

                screen.Find<RadioButton>("mixedRadioButton").Checked = true;
                Assert.True(screen.Changed > 0);
                // Indexes 1 and 3 check Census and Tax Jurisdiction.
                include.SetItemChecked(1, true);
                include.SetItemChecked(3, true);
                screen.Find<HandyComboBox>("districtsComboBox").Value = "R";
                screen.Find<HandyComboBox>("taxKeyComboBox").Value = "T";
                screen.Find<HandyComboBox>("taxRateComboBox").Value = "G";
                screen.Find<TextBox>("extraFieldsTextEditor").Text = "Extra1|Extra2";
                Assert.Null(screen.Host.Ok());
                var saved = Host.ReadOptions(screen.Saved);
                // The saved record types are the checked C and T followed by R and B. The reload
                // below shows only "C,T" in the list box, so R and B are not shown as checked
                // items.
                Assert.Equal("C,T,R,B", saved["GeoTAXOutputRecordType"]);
                Assert.Equal("Extra1|Extra2", saved["OutputFields"]);
                Assert.Equal("T", saved["TaxKey"]);
                Assert.Equal("G", saved["TaxRate"]);
                Assert.Equal("R", saved["TaxDistrict"]);
                // The mixed casing radio button is saved as "M".
                Assert.Equal("M", saved["OutputCasing"]);
            }
            using (Screen screen = new Screen(Stage, null, file))
            {
                Assert.Equal("C,T", screen.Find<HandyCheckedListBox>("includeDataListBox").Csv);
                // The saved codes come back as their labels: R shows as Payroll Tax, T as Taxware
                // and G as General.
                Assert.Equal("Payroll Tax", screen.Find<HandyComboBox>("districtsComboBox").CurrentLabel);
                Assert.Equal("Taxware", screen.Find<HandyComboBox>("taxKeyComboBox").CurrentLabel);
                Assert.Equal("General", screen.Find<HandyComboBox>("taxRateComboBox").CurrentLabel);
                Assert.Equal("Extra1|Extra2", screen.Find<TextBox>("extraFieldsTextEditor").Text);
                Assert.True(screen.Find<RadioButton>("mixedRadioButton").Checked);
                Assert.Equal(0, screen.Changed);
            }
        }

        /// <summary>
        /// Each case picks a value that the Base database cannot supply.
        /// </summary>
        [Theory]
        [InlineData("taxKeyComboBox", "T")]
        [InlineData("districtsComboBox", "I")]
        [InlineData("districtsComboBox", "R")]
        [InlineData("districtsComboBox", "S")]
        [InlineData("taxRateComboBox", "A")]
        public void ChoiceTheDatabaseLacksIsMarkedAndBlocksOk(string combo, string value)
        {
            using (Screen screen = new Screen(Stage, "Database.GTX=" + Samples.Base + "\n"))
            {
                screen.Show("Output");
                HandyComboBox choice = screen.Find<HandyComboBox>(combo);
                choice.Value = value;
                // This maps each combo to the page's error provider for it: tax key to
                // errorProvider1, districts to errorProvider2 and any other, here the tax rate, to
                // errorProvider4, as in Screen.OutputErrors.
                string provider = combo == "taxKeyComboBox" ? "errorProvider1" : combo == "districtsComboBox" ? "errorProvider2" : "errorProvider4";
                Assert.StartsWith("Select a database that contains", Screen.Error(choice, provider));
                // An error on the page switches the Output item to its error icon.
                Assert.True(screen.Shows("Output", "data_error"));
                // A refused OK returns its messages instead of null and does not save the choice.
                string[] refused = screen.Host.Ok();
                Assert.Equal(new[] { "Output data options are not available because no data sets use the US Address Formatting Options plugin." }, refused);
                Assert.DoesNotContain("TaxKey=T", screen.Saved);
            }
        }

        [Fact]
        public void NewDatabaseRechecksTheOutputPage()
        {
            // Districts S, tax key T and rate C are all valid on Full.
            const string choices = "\nTaxDistrict=S\nTaxKey=T\nTaxRate=C\n";
            using (Screen screen = new Screen(Stage, "Database.GTX=" + Samples.Full + choices))
            {
                // Picking Base after loading makes all three stored choices invalid at once.
                screen.Pick(Samples.Base);
                Assert.All(screen.OutputErrors(), error => Assert.StartsWith("Select a database that contains", error));
                Assert.True(screen.Shows("Output", "data_error"));
                Assert.Equal(new[] { "Output data options are not available because no data sets use the US Address Formatting Options plugin." }, screen.Host.Ok());
                // The refused OK leaves the file exactly as it was given.
                Assert.Equal("Database.GTX=" + Samples.Full + choices, screen.Saved);
            }
            // In the reverse case, the same choices start on Base, where they are invalid.
            using (Screen screen = new Screen(Stage, "Database.GTX=" + Samples.Base + choices))
            {
                screen.Pick(Samples.Full);
                // Picking Full clears all three errors to empty strings.
                Assert.Equal(new[] { "", "", "" }, screen.OutputErrors());
                Assert.True(screen.Shows("Geocoding", "geocoding") && screen.Shows("Output", "data"));
                Assert.Null(screen.Host.Ok());
                Assert.Equal(Samples.Full, Host.ReadOptions(screen.Saved)["Database.GTX"]);
            }
        }

        /// <summary>
        /// Indexes 0, 2 and 4 are Auxiliary, Payroll System and User Boundary, which Base lacks.
        /// </summary>
        [Theory]
        [InlineData(0, "User auxiliary and/or GeoTax auxiliary file")]
        [InlineData(2, "Payroll system tax codes")]
        [InlineData(4, "User-defined boundary")]
        public void IncludedDataTheDatabaseLacksIsMarked(int index, string name)
        {
            using (Screen screen = new Screen(Stage, "Database.GTX=" + Samples.Base + "\n"))
            {
                screen.Show("Output");
                HandyCheckedListBox include = screen.Find<HandyCheckedListBox>("includeDataListBox");
                include.SetItemChecked(index, true);
                Assert.Equal("Select a database that contains " + name + ".", Screen.Error(include, "errorProvider3"));
                Assert.True(screen.Shows("Output", "data_error"));
                // Unchecking the item clears its error, and OK then succeeds, so that item was the
                // only thing blocking OK.
                include.SetItemChecked(index, false);
                Assert.Equal("", Screen.Error(include, "errorProvider3"));
                Assert.Null(screen.Host.Ok());
            }
            using (Screen screen = new Screen(Stage, "Database.GTX=" + Samples.Full + "\n"))
            {
                screen.Show("Output");
                HandyCheckedListBox include = screen.Find<HandyCheckedListBox>("includeDataListBox");
                include.SetItemChecked(index, true);
                // Full contains all three data sets, so checking any of them raises no error.
                Assert.Equal("", Screen.Error(include, "errorProvider3"));
                Assert.True(screen.Shows("Output", "data"));
            }
        }

        [Fact]
        public void ModelGivesInputAndOutputFieldsAfterOk()
        {
            using (Screen screen = new Screen(Stage, "Database.GTX=" + Samples.Full + "\n"))
            {
                screen.Show("Output");
                // Csv sets the checked items by their codes rather than by index.
                screen.Find<HandyCheckedListBox>("includeDataListBox").Csv = "X,C";
                screen.Find<HandyComboBox>("districtsComboBox").Value = "S";
                // Extra1 is listed twice and CensusTract is also a census field. The expected tail
                // below has each of them only once.
                screen.Find<TextBox>("extraFieldsTextEditor").Text = "Extra1|CensusTract|Extra1";
                Assert.Null(screen.Host.Ok());
                // The metadata is read only after OK has applied the page's choices to the model.
                IDynamicMetadata metadata = (IDynamicMetadata)screen.Host.Model;
                // Latitude and Longitude are the only input fields.
                Assert.Equal("Latitude, Longitude", Host.FieldNames(metadata.GetInputMetadata(0)));
                string output = Host.FieldNames(metadata.GetOutputMetadata(0));
                Assert.StartsWith("Status, Status.Code, Status.Description, CensusMatchCode", output);
                Assert.EndsWith("LocationCode, AuxiliaryData, CensusBlock, CensusTract, CountyCode, SPDName, SPDCode, Extra1", output);
            }
        }
    }
}
