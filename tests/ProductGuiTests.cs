/*
 * Standalone tests for three ProductGUI controls. OnForm places each control on a form first, and
 * then the test fills it and checks what it reports. DataSourceControl is tested for the
 * capability flags of the loaded database. The list and combo boxes are tested for how they map
 * values to ticks, selection and labels.
 */
using System.Windows.Forms;
using Elvizo.IXNEDEX.PlugIn.GeoTax.DatabaseResources;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Xunit;

namespace Tests
{
    public class ProductGuiTests
    {
        /// <summary>
        /// Puts the control on a form and creates both, so the control has a parent and a handle
        /// before items are bound or read.
        /// </summary>
        private static T OnForm<T>(T control) where T : Control
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.CreateControl();
            control.CreateControl();
            return control;
        }

        [Fact]
        public void DataSourceControlReportsTheSelectedDatabasesDataSets()
        {
            var context = Samples.Context();
            DataSourceControl control = OnForm(new DataSourceControl());
            control.DatabaseService = new GeotaxDatabaseService(context);
            // The database service is set before Initialize receives the context.
            control.Initialize(context);

            control.LoadData(Samples.Full);
            Assert.Equal(Samples.Full, control.SaveData());
            Assert.True(control.TAXWSupported && control.VERTXSupported && control.PBSVERTXSupported && control.PAYSupported
                && control.IPDSupported && control.SPDSupported && control.USRSupported && control.PTCSupported
                && control.FloridaSupported && control.TS158Supported && control.AUXSupported && control.AX2Supported);

            control.LoadData(Samples.Base);
            Assert.False(control.TAXWSupported || control.AUXSupported || control.FloridaSupported);

            // Loading null clears the selection and turns every capability flag off.
            control.LoadData(null);
            Assert.Null(control.SelectedDatabase);
            Assert.False(control.TAXWSupported || control.VERTXSupported || control.PBSVERTXSupported || control.PAYSupported
                || control.IPDSupported || control.SPDSupported || control.USRSupported || control.PTCSupported
                || control.FloridaSupported || control.TS158Supported || control.AUXSupported || control.AX2Supported);
        }

        [Fact]
        public void HandyCheckedListBoxCsvTicksAndReadsBackCodes()
        {
            HandyCheckedListBox list = OnForm(new HandyCheckedListBox());
            // The overloads take different argument orders: AddItem takes the code then the label,
            // while LegalValue and CheckedListItem take the label then the code.
            list.AddItem("A", "Alpha");
            list.AddItem(new LegalValue("Beta", "B"));
            list.AddItem(new CheckedListItem("Gamma", "C"));
            list.RebindControl();
            Assert.Equal(3, list.Items.Count);

            // "C,A,Z" reads back as "A,C": the unknown Z is dropped and the codes follow list
            // order, not input order.
            list.Csv = "C,A,Z";
            Assert.Equal("A,C", list.Csv);
            list.Csv = "B";
            Assert.Equal("B", list.Csv);
            // An empty string unticks everything, and Csv reads back empty.
            list.Csv = "";
            Assert.Equal("", list.Csv);
        }

        [Fact]
        public void HandyComboBoxSelectsByValueAndShowsTheLabel()
        {
            HandyComboBox combo = OnForm(new HandyComboBox());
            combo.AddItem("ft", "Feet");
            combo.AddItem(new LegalValue("Miles", "miles"));
            combo.RebindControl();

            combo.Value = "miles";
            Assert.Equal("miles", combo.Value);
            Assert.Equal("Miles", combo.CurrentLabel);
            combo.Value = "ft";
            Assert.Equal("Feet", combo.CurrentLabel);
            // Clear leaves no selection, so the label reads empty and Value is null.
            combo.Clear();
            Assert.Equal("", combo.CurrentLabel);
            Assert.Null(combo.Value);
        }
    }
}
