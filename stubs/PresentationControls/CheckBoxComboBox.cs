// Stand-in for PresentationControls' CheckBoxComboBox: a small working checkable list. The combo is a
// CheckedListBox; ListSelectionWrapper<T> fills it with ObjectSelectionWrapper<T> items and reads their
// checks back. The property bags hold what the designer code sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PresentationControls
{
    public enum CheckSignStyles
    {
        FilledTick
    }

    public enum DropDownStyles
    {
        Custom
    }

    public class CheckBoxProperties
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color CheckedColor { get; set; }
        public CheckSignStyles CheckSignStyle { get; set; }
        public int SquareSize { get; set; }
    }

    public class DropDownProperties
    {
        public bool AutoUpdateHeight { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Size CustomItemSize { get; set; }
        public string DefaultText { get; set; }
        public int DropDownHeight { get; set; }
        public DropDownStyles DropDownStyle { get; set; }
        public Font Font { get; set; }
        public bool SelectCheckBoxOnItemClick { get; set; }
    }

    public class TextBoxProperties
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ButtonBackColor { get; set; }
        public string ButtonSymbol { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>
    /// This is a CheckedListBox, so the list is always visible; the library's CheckBoxComboBox is a
    /// combo box with a drop-down.
    /// </summary>
    public class CheckBoxComboBox : CheckedListBox
    {
        public CheckBoxProperties CheckBoxProperties { get; } = new CheckBoxProperties();
        public DropDownProperties DropDownProperties { get; } = new DropDownProperties();
        public TextBoxProperties TextBoxProperties { get; } = new TextBoxProperties();
        public string DisplayMemberSingleItem { get; set; }
    }

    public class ObjectSelectionWrapper<T>
    {
        private readonly CheckBoxComboBox combo;

        internal ObjectSelectionWrapper(T item, CheckBoxComboBox combo)
        {
            Item = item;
            this.combo = combo;
        }

        public T Item { get; }

        public bool Checked
        {
            get { return combo.CheckedItems.Contains(this); }
            set { combo.SetItemChecked(combo.Items.IndexOf(this), value); }
        }

        public bool Disabled { get; set; }

        public override string ToString()
        {
            return Convert.ToString(Item);
        }
    }

    public class ListSelectionWrapper<T> : IEnumerable<ObjectSelectionWrapper<T>>
    {
        private readonly CheckBoxComboBox combo;
        private readonly List<ObjectSelectionWrapper<T>> items = new List<ObjectSelectionWrapper<T>>();
        private Comparison<ObjectSelectionWrapper<T>> sortFunction;

        public ListSelectionWrapper(CheckBoxComboBox combo)
        {
            this.combo = combo;
        }

        /// <summary>
        /// Orders the list now and whenever it is filled again.
        /// </summary>
        public Comparison<ObjectSelectionWrapper<T>> SortFunction
        {
            get { return sortFunction; }
            set
            {
                sortFunction = value;
                Refill();
            }
        }

        public void PopulateList(IEnumerable<T> source, bool clear)
        {
            if (clear)
            {
                items.Clear();
            }
            items.AddRange(source.Select(item => new ObjectSelectionWrapper<T>(item, combo)));
            Refill();
        }

        /// <summary>
        /// Checks the entries whose items equal one of the given objects.
        /// </summary>
        public void CheckItems(IEnumerable checkedItems)
        {
            var wanted = checkedItems.Cast<object>().ToList();
            foreach (ObjectSelectionWrapper<T> entry in items)
            {
                if (wanted.Any(w => entry.Item.Equals(w)))
                {
                    entry.Checked = true;
                }
            }
        }

        private void Refill()
        {
            var checkedOnes = items.Where(i => combo.CheckedItems.Contains(i)).ToList();
            if (sortFunction != null)
            {
                items.Sort(sortFunction);
            }
            combo.Items.Clear();
            foreach (ObjectSelectionWrapper<T> entry in items)
            {
                combo.Items.Add(entry, checkedOnes.Contains(entry));
            }
        }

        public IEnumerator<ObjectSelectionWrapper<T>> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
