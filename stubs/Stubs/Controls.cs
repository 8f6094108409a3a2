// Stand-in for the host's controls library (Elvizo.IXNEDEX.Controls): plain WinForms controls with
// the members the parts call.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>The host's user control; designers call its ISupportInitialize members.</summary>
    public class UserControl : System.Windows.Forms.UserControl, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
    }

    public class Label : System.Windows.Forms.Label { }

    public class RadioButton : System.Windows.Forms.RadioButton { }

    public class Panel : System.Windows.Forms.Panel { }

    /// <summary>A heading label with a rule under its text.</summary>
    public class GroupLabel : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(System.Drawing.SystemPens.ControlDark, 0, Height - 2, Width, Height - 2);
        }
    }

    public class BevelLabel : GroupLabel { }

    public class ExplorerBar : UltraExplorerBar { }

    public class CheckBoxValueChangedEventArgs : EventArgs { }

    /// <summary>
    /// A drop-down list of value/label pairs that shows the labels. Value selects by value and
    /// rejects a value the list does not hold.
    /// </summary>
    public class ComboBox : System.Windows.Forms.ComboBox, ISupportInitialize
    {
        private class Entry
        {
            public string Value;
            public string Label;
            public override string ToString() { return Label; }
        }

        public ComboBox()
        {
            base.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public event EventHandler ValueChanged;

        public bool DisplayGridLines { get; set; }
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public new UltraComboStyle DropDownStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public int ItemCount => Items.Count;

        public object Value
        {
            get { return SelectedItem == null ? null : ((Entry)SelectedItem).Value; }
            set
            {
                foreach (Entry entry in Items)
                {
                    if (entry.Value == (value == null ? null : value.ToString()))
                    {
                        SelectedItem = entry;
                        return;
                    }
                }
                throw new ArgumentException("The list holds no value " + value);
            }
        }

        public void AddItem(string value, string label)
        {
            Items.Add(new Entry { Value = value, Label = label });
        }

        public void Sort(SortOrder order)
        {
            ArrayList entries = new ArrayList(Items);
            entries.Sort(Comparer.Create(order));
            Items.Clear();
            Items.AddRange(entries.ToArray());
        }

        private class Comparer : IComparer
        {
            private int sign;
            public static Comparer Create(SortOrder order) { return new Comparer { sign = order == SortOrder.Descending ? -1 : 1 }; }
            public int Compare(object x, object y) { return sign * string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class NumericEditor : UltraNumericEditor { }
}
