/*
 * Tests for ExampleWindow, which hosts four option controls over one options file. Open writes the
 * options to a temporary file and shows a window on it. OkAndReopen saves with Ok, disposes that
 * window and opens a fresh one on the same file, then returns the file parsed by Host.ReadOptions.
 * Tests also set values in window.Options and call a control's LoadData to reload it from changed
 * values without touching the file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using PlugInHost;
using ProductGUIExample;
using Xunit;

namespace Tests
{
    public class ProductGuiExampleTests
    {
        private static ExampleWindow Open(string options, out string file)
        {
            // GetTempFileName creates a unique empty file, which is then overwritten with the
            // options text.
            file = Path.GetTempFileName();
            File.WriteAllText(file, options);
            ExampleWindow window = new ExampleWindow(file);
            window.Show();
            return window;
        }

        private static T Find<T>(Control control, string name) where T : Control
        {
            // The search covers nested controls, and Single requires exactly one match for the
            // name.
            return (T)control.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The window passed in is disposed here, so callers replace their own variable with the
        /// reopened window from the out parameter.
        /// </summary>
        private static System.Collections.Specialized.NameValueCollection OkAndReopen(ExampleWindow window, string file, out ExampleWindow again)
        {
            window.Ok();
            window.Dispose();
            again = new ExampleWindow(file);
            again.Show();
            return Host.ReadOptions(File.ReadAllText(file));
        }

        [Fact]
        public void OptionsBaseControlLoadsAndSavesFormatAndProvider()
        {
            string file;
            ExampleWindow window = Open("LatLonFormat=Integer\nDataset=TIGER\nLonDistance=35\nLatDistance=45\nReturnMax=7\n", out file);
            Elvizo.IXNEDEX.Controls.ComboBox providers = Find<Elvizo.IXNEDEX.Controls.ComboBox>(window.OptionsBase, "dataSetComboBox");
            // The provider combo is expected to hold these eight names in this order.
            Assert.Equal(new[] { "DMTI", "GDT", "NAVTEQ", "None", "TeleAtlas", "TeleAtlas Point Data", "TIGER", "USPS" }, providers.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal("TIGER", providers.Value);
            Assert.True(Find<RadioButton>(window.OptionsBase, "integerRadioButton").Checked);
            Assert.Equal(35, Find<NumericUpDown>(window.OptionsBase, "numericEditor1").Value);
            Assert.Equal(45, Find<NumericUpDown>(window.OptionsBase, "numericEditor2").Value);
            Assert.Equal(7, Find<NumericUpDown>(window.OptionsBase, "multipleMatchMaximumNumericEditor").Value);

            Find<RadioButton>(window.OptionsBase, "decimalRadioButton").Checked = true;
            providers.Value = "NAVTEQ";
            var saved = OkAndReopen(window, file, out window);
            Assert.Equal("Decimal", saved["LatLonFormat"]);
            Assert.Equal("", saved["Dataset"]);
            Assert.Equal("NAVTEQ", Find<Elvizo.IXNEDEX.Controls.ComboBox>(window.OptionsBase, "dataSetComboBox").Value);
            Assert.True(Find<RadioButton>(window.OptionsBase, "decimalRadioButton").Checked);
            window.Dispose();
        }

        [Fact]
        public void OptionsConfigControlLoadsAndSavesTheFiveFormats()
        {
            foreach (string format in new[] { "DegMinSec", "PreZero", "PreZeroDecimal", "Decimal", "DecimalAssumed" })
            {
                string file;
                ExampleWindow window = Open("LatLongFormat=" + format + "\n", out file);
                // The pre-zero panel is enabled for every format except DegMinSec.
                Assert.Equal(format != "DegMinSec", Find<Panel>(window.OptionsConfig, "preZeroDecimalPanel").Enabled);
                Assert.Equal(format, OkAndReopen(window, file, out window)["LatLongFormat"]);
                window.Dispose();
            }
            string other;
            ExampleWindow locked = Open("LatLongFormat=Decimal\n", out other);
            Find<RadioButton>(locked.OptionsConfig, "latlongDMSRadioBtn").Checked = true;
            Assert.False(Find<Panel>(locked.OptionsConfig, "preZeroDecimalPanel").Enabled);
            // Choosing DMS keeps the pre-zero radio ticked though its panel is disabled.
            Assert.True(Find<RadioButton>(locked.OptionsConfig, "latlongPreZeroRadioBtn").Checked);
            Assert.Equal("DegMinSec", OkAndReopen(locked, other, out locked)["LatLongFormat"]);
            // A null stored format makes LoadData tick the assumed box and the pre-zero radio.
            locked.Options["LatLongFormat"] = null;
            locked.OptionsConfig.LoadData();
            Assert.True(Find<CheckBox>(locked.OptionsConfig, "latlongDecimalAssumedCheckBox").Checked && Find<RadioButton>(locked.OptionsConfig, "latlongPreZeroRadioBtn").Checked);
            locked.Dispose();
        }

        [Fact]
        public void OutputDataBaseControlSavesFieldsAsTypedAndTheTickedRecordTypes()
        {
            string file;
            ExampleWindow window = Open("OutputFields=City|PostalCode\n", out file);
            TextBox fields = Find<TextBox>(window.OutputData, "outputFieldsTextEditor");
            Assert.Equal("City|PostalCode", fields.Text);
            Assert.Empty(Find<HandyCheckedListBox>(window.OutputData, "outputRecordTypeListBox").Items);
            // Leading and trailing spaces and the empty segment are kept as typed, both in the
            // file and after reopening.
            fields.Text = " Extra1||Extra2 ";
            var saved = OkAndReopen(window, file, out window);
            Assert.Equal(" Extra1||Extra2 ", saved["OutputFields"]);
            Assert.Equal("", saved["OutputRecordType"]);
            Assert.Equal(" Extra1||Extra2 ", Find<TextBox>(window.OutputData, "outputFieldsTextEditor").Text);
            HandyCheckedListBox types = Find<HandyCheckedListBox>(window.OutputData, "outputRecordTypeListBox");
            // The data source is cleared so plain strings can be added straight to Items. Stored
            // code C then ticks only Census.
            types.DataSource = null;
            types.Items.AddRange(new object[] { "Auxiliary", "Census" });
            window.Options["OutputRecordType"] = "C";
            window.OutputData.LoadData();
            Assert.Equal(new object[] { "Census" }, types.CheckedItems.Cast<object>());
            window.Dispose();
        }

        [Fact]
        public void CasingControlShowsMixedOnlyForM()
        {
            foreach (string stored in new[] { "M", "U", "x" })
            {
                string file;
                ExampleWindow window = Open(ExampleWindow.CasingKey + "=" + stored + "\n", out file);
                // Only M selects mixed casing; any other stored value, even an unknown one like x,
                // is saved back as U.
                Assert.Equal(stored == "M", Find<RadioButton>(window.Casing, "mixedRadioButton").Checked);
                Assert.Equal(stored == "M" ? "M" : "U", OkAndReopen(window, file, out window)[ExampleWindow.CasingKey]);
                window.Dispose();
            }
        }

        [Fact]
        public void EachControlReportsAnEdit()
        {
            string file;
            ExampleWindow window = Open("LatLongFormat=Decimal\nOutputFields=City\nOutputCasing=U\n", out file);
            List<string> edited = new List<string>();
            // Edited passes the name of the control that changed. Distinct is used because one
            // edit may raise the event more than once.
            window.Edited += edited.Add;
            Find<RadioButton>(window.OptionsBase, "integerRadioButton").Checked = true;
            Find<RadioButton>(window.OptionsConfig, "latlongDMSRadioBtn").Checked = true;
            Find<TextBox>(window.OutputData, "outputFieldsTextEditor").Text = "Street";
            Find<RadioButton>(window.Casing, "mixedRadioButton").Checked = true;
            Assert.Equal(new[] { "OptionsBaseControl", "OptionsConfigControl", "OutputDataBaseControl", "CasingControl" }, edited.Distinct());
            window.Dispose();
        }
    }
}
