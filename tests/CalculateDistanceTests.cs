/*
 * Tests for the CalculateDistance stage screen, built through the Screen helper. They check the
 * task pane label, tooltip and image and the string table texts and unit list. They check that
 * stored options load into the radio buttons and combo, that edits mark the screen changed, and
 * that Ok writes the options text. A last test toggles read-only on the view.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.PlugIn.ProductGUI;
using Xunit;

namespace Tests
{
    public class CalculateDistanceTests
    {
        private const string Stage = "CalculateDistance";

        [Fact]
        public void TaskPaneEntryHasLabelTooltipAndImage()
        {
            using (Screen screen = new Screen(Stage))
            {
                Assert.Equal("&Calculate Distance...", screen.Host.Localizer.Label);
                Assert.Equal("Calculates a distance using Latitude and Longitude", screen.Host.Localizer.Tooltip);
                Assert.Equal(new Size(32, 32), screen.Host.Localizer.Image.Size);
            }
        }

        [Fact]
        public void ScreenShowsTheStringTableAndTheReturnUnits()
        {
            using (Screen screen = new Screen(Stage))
            {
                Assert.Equal("&Decimal degrees", screen.Find<RadioButton>("latlongDecimalRadioBtn").Text);
                Assert.Equal("Use directional &indicator (N,S,E,W)", screen.Find<RadioButton>("latlongPreZeroRadioBtn").Text);
                Assert.Equal("Re&turn distance in:", screen.Find<Label>("label1").Text);
                HandyComboBox units = screen.Find<HandyComboBox>("comboBox1");
                // The unit combo is expected to list exactly these four labels in this order.
                Assert.Equal(new[] { "Feet", "Kilometers", "Meters", "Miles" }, units.Items.Cast<LegalValue>().Select(v => v.Label));
                Assert.Equal(0, screen.Changed);
            }
        }

        [Fact]
        public void StoredOptionsLoadIntoTheScreen()
        {
            // The stored lower-case "km" selects the Kilometers entry. DegMinSec disables the
            // pre-zero panel, as on the GeoTAX screen.
            using (Screen screen = new Screen(Stage, "LatLongFormat=DegMinSec\nReturnUnits=km\nLatLongOffset=40\n"))
            {
                Assert.True(screen.Find<RadioButton>("latlongDMSRadioBtn").Checked);
                Assert.False(screen.Find<Panel>("preZeroDecimalPanel").Enabled);
                Assert.Equal("Kilometers", screen.Find<HandyComboBox>("comboBox1").CurrentLabel);
            }
            // DecimalAssumed loads as the decimal radio plus the pre-zero decimal radio, with the
            // assumed box left unticked.
            using (Screen screen = new Screen(Stage, "LatLongFormat=DecimalAssumed\n"))
            {
                Assert.True(screen.Find<RadioButton>("latlongDecimalRadioBtn").Checked);
                Assert.False(screen.Find<CheckBox>("latlongDecimalAssumedCheckBox").Checked);
                Assert.True(screen.Find<RadioButton>("latlongPreZeroDecimalRadioBtn").Checked);
                Assert.Equal(0, screen.Changed);
            }
        }

        [Fact]
        public void EditsMarkTheScreenChangedAndOkSavesThem()
        {
            string file;
            using (Screen screen = new Screen(Stage, "LatLongFormat=DegMinSec\nReturnUnits=km\n"))
            {
                file = screen.File;
                Assert.Equal(0, screen.Changed);
                // PerformClick drives the radio the way a user click would, and that alone raises
                // the change count above zero.
                screen.Find<RadioButton>("latlongDecimalRadioBtn").PerformClick();
                Assert.True(screen.Changed > 0);
                screen.Find<CheckBox>("latlongDecimalAssumedCheckBox").Checked = true;
                screen.Find<RadioButton>("latlongPreZeroRadioBtn").Checked = true;
                screen.Find<HandyComboBox>("comboBox1").Value = "miles";
                Assert.Null(screen.Host.Ok());
                // The whole saved text is compared, so only these two keys, their order and the
                // trailing newlines are expected.
                Assert.Equal("LatLongFormat=PreZeroDecimal\nReturnUnits=miles\n", screen.Saved);
            }
            using (Screen screen = new Screen(Stage, null, file))
            {
                Assert.True(screen.Find<CheckBox>("latlongDecimalAssumedCheckBox").Checked);
                Assert.True(screen.Find<RadioButton>("latlongPreZeroRadioBtn").Checked);
                Assert.Equal("Miles", screen.Find<HandyComboBox>("comboBox1").CurrentLabel);
            }
        }

        [Fact]
        public void ReadOnlyScreenIsDisabledAndOkGoesThrough()
        {
            using (Screen screen = new Screen(Stage, "ReturnUnits=meters\n"))
            {
                // Read-only disables the whole view control, yet Ok still returns null and saves
                // the loaded value.
                screen.Host.View.ReadOnly = true;
                Assert.False(screen.Host.View.Control.Enabled);
                Assert.Null(screen.Host.Ok());
                Assert.Contains("ReturnUnits=meters", screen.Saved);
                screen.Host.View.ReadOnly = false;
                Assert.True(screen.Host.View.Control.Enabled);
            }
        }
    }
}
