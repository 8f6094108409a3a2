// Stand-in for the Infragistics WinForms controls (no registry here serves them): the members the
// parts call, drawn and run with plain WinForms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid }
    public enum UIElementButtonStyle { Default, Popup, FlatBorderless }
    public enum ButtonDisplayStyle { Always, Never }

    /// <summary>Colours and image of an element; a change is reported to whoever shows it.</summary>
    public class Appearance
    {
        private Image image;
        internal event EventHandler Changed;
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                if (Changed != null)
                    Changed(this, EventArgs.Empty);
            }
        }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeBoth }
}

namespace Infragistics.Win.UltraWinEditors
{
    using System.Globalization;
    using Infragistics.Win.UltraWinMaskedEdit;

    /// <summary>A number editor kept within MinValue and MaxValue; Value takes a number or its text.</summary>
    public class UltraNumericEditor : NumericUpDown
    {
        public bool AlwaysInEditMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public char PromptChar { get; set; }
        /// <summary>
        /// SpinButtonDisplayStyle, MaskDisplayMode and PromptChar are only stored and never read,
        /// so the NumericUpDown underneath shows its spin buttons whatever they hold, unlike
        /// Infragistics, where SpinButtonDisplayStyle Never hides the spin buttons.
        /// </summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public new object Value
        {
            get { return (int)base.Value; }
            set
            {
                decimal number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                base.Value = Math.Max(Minimum, Math.Min(Maximum, number));
            }
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum TipStyle { Default, ShowAlways }
    public enum UltraComboStyle { DropDown, DropDownList }

    public class UltraGridOverride
    {
        public Appearance CellAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public TipStyle TipStyleCell { get; set; }
        public TipStyle TipStyleScroll { get; set; }
    }

    public class UltraGridLayout
    {
        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { ExplorerBar, Listbar }
    public enum UltraExplorerBarViewStyle { Standard, Office2003 }

    public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; }
    }

    public class ItemAppearances
    {
        private Appearance appearance;
        internal EventHandler Owner;

        public Appearance ActiveAppearance { get; set; }

        public Appearance Appearance
        {
            get { return appearance ?? (Appearance = new Appearance()); }
            set
            {
                appearance = value;
                appearance.Changed += (s, e) => { if (Owner != null) Owner(s, e); };
            }
        }
    }

    public class ItemSettings
    {
        public ItemAppearances AppearancesLarge { get; } = new ItemAppearances();
        public int MaxLines { get; set; }
    }

    public class UltraExplorerBarItem
    {
        internal UltraExplorerBarGroup Group;

        public UltraExplorerBarItem()
        {
            Settings.AppearancesLarge.Owner = (s, e) => { if (Group != null && Group.Bar != null) Group.Bar.Invalidate(); };
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public ItemSettings Settings { get; } = new ItemSettings();
    }

    public class ItemsCollection : CollectionBase
    {
        private readonly UltraExplorerBarGroup group;
        internal ItemsCollection(UltraExplorerBarGroup group) { this.group = group; }

        public UltraExplorerBarItem this[int index] => (UltraExplorerBarItem)List[index];

        /// <summary>The item with that key; an unknown key throws, as a missing list entry does.</summary>
        public UltraExplorerBarItem this[string key]
        {
            get
            {
                foreach (UltraExplorerBarItem item in List)
                    if (item.Key == key)
                        return item;
                throw new ArgumentException("No item with key " + key);
            }
        }

        public void AddRange(UltraExplorerBarItem[] items)
        {
            foreach (UltraExplorerBarItem item in items)
            {
                item.Group = group;
                List.Add(item);
            }
        }
    }

    public class UltraExplorerBarGroup
    {
        internal UltraExplorerBar Bar;
        public UltraExplorerBarGroup() { Items = new ItemsCollection(this); }
        public ItemsCollection Items { get; }
        public string Key { get; set; }
        public string Text { get; set; }
    }

    public class GroupsCollection : CollectionBase
    {
        private readonly UltraExplorerBar bar;
        internal GroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

        public UltraExplorerBarGroup this[int index] => (UltraExplorerBarGroup)List[index];

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (UltraExplorerBarGroup group in groups)
            {
                group.Bar = bar;
                List.Add(group);
            }
            bar.Invalidate();
        }
    }

    public class GroupSettings
    {
        public UIElementBorderStyle BorderStyleItemArea { get; set; }
        public UIElementButtonStyle HeaderButtonStyle { get; set; }
    }

    /// <summary>
    /// A listbar: the items of its groups one under another, each with its image above its text.
    /// A click makes an item active; ActiveItemChanged follows every change of the active item.
    /// </summary>
    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private const int ItemHeight = 70;
        private UltraExplorerBarItem activeItem;

        public UltraExplorerBar()
        {
            Groups = new GroupsCollection(this);
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public event ActiveItemChangedEventHandler ActiveItemChanged;

        public GroupsCollection Groups { get; }
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        /// <summary>
        /// GroupSpacing, ImageTransparentColor, Style and ViewStyle are stored but never read, so
        /// this bar draws the same single listbar column whatever they hold and paints no image
        /// colour transparent, unlike Infragistics, where Style switches between the explorer-bar
        /// and listbar layouts and ImageTransparentColor is drawn as transparent.
        /// </summary>
        public int GroupSpacing { get; set; }
        public Color ImageTransparentColor { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public UltraExplorerBarItem ActiveItem
        {
            get { return activeItem; }
            set
            {
                if (activeItem == value)
                    return;
                activeItem = value;
                Invalidate();
                if (ActiveItemChanged != null && value != null)
                    ActiveItemChanged(this, new ItemEventArgs(value));
            }
        }

        private IList AllItems()
        {
            ArrayList items = new ArrayList();
            foreach (UltraExplorerBarGroup group in Groups)
                items.AddRange(group.Items);
            return items;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            IList items = AllItems();
            int index = e.Y / ItemHeight;
            if (index < items.Count)
                ActiveItem = (UltraExplorerBarItem)items[index];
        }

        /// <summary>
        /// Only the items are painted, stacked from the top in one column, and no group header or
        /// group Text is drawn, unlike Infragistics, which shows a header for each group.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            IList items = AllItems();
            for (int i = 0; i < items.Count; i++)
            {
                UltraExplorerBarItem item = (UltraExplorerBarItem)items[i];
                Rectangle bounds = new Rectangle(0, i * ItemHeight, Width - 1, ItemHeight - 1);
                Appearance active = item.Settings.AppearancesLarge.ActiveAppearance;
                if (item == activeItem)
                    using (Brush brush = new SolidBrush(active != null ? active.BackColor : SystemColors.Highlight))
                        e.Graphics.FillRectangle(brush, bounds);
                Image image = item.Settings.AppearancesLarge.Appearance.Image;
                if (image != null)
                    e.Graphics.DrawImage(image, (Width - 32) / 2, bounds.Top + 6, 32, 32);
                TextRenderer.DrawText(e.Graphics, item.Text, Font, new Rectangle(0, bounds.Top + 42, Width, 24),
                    ForeColor, TextFormatFlags.HorizontalCenter);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
            }
        }

        void ISupportInitialize.BeginInit() { SuspendLayout(); }
        void ISupportInitialize.EndInit() { ResumeLayout(); }
    }
}
