// Stand-in for PresentationControls.CheckBoxComboBox (a check-list drop-down control), as Mail_Config.cs and
// HardwareManagement1 use it: items added with Items.Add, and Text read as the checked items joined by ','
// (Mail_Config.cs:385, HardwareManagement1.cs:776 split it on ','). A ComboBox whose items are drawn with a check
// box; picking an item in the list checks or unchecks it, and the box shows the checked items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PresentationControls
{
    public class CheckBoxComboBox : ComboBox
    {
        private readonly List<object> mChecked = new List<object>();
        private bool mResetting;

        public CheckBoxComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// The checked items, in list order, joined by ','. Setting it checks the items named in the list.
        /// </summary>
        public override string Text
        {
            get
            {
                List<string> names = new List<string>();
                foreach (object item in Items)
                {
                    if (mChecked.Contains(item))
                    {
                        names.Add(GetItemText(item));
                    }
                }
                return string.Join(",", names.ToArray());
            }
            set
            {
                mChecked.Clear();
                List<string> names = new List<string>((value ?? "").Split(','));
                foreach (object item in Items)
                {
                    if (names.Contains(GetItemText(item)))
                    {
                        mChecked.Add(item);
                    }
                }
                Invalidate();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (mResetting)
            {
                return;
            }
            if (SelectedIndex >= 0)
            {
                object item = Items[SelectedIndex];
                if (mChecked.Contains(item))
                {
                    mChecked.Remove(item);
                }
                else
                {
                    mChecked.Add(item);
                }
                // No item stays selected, so picking the same item again unchecks it.
                mResetting = true;
                SelectedIndex = -1;
                mResetting = false;
                Invalidate();
            }
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, e.Bounds, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                return;
            }
            object item = Items[e.Index];
            Rectangle box = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - 13) / 2, 13, 13);
            CheckBoxRenderer.DrawCheckBox(e.Graphics, box.Location, mChecked.Contains(item) ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
            Rectangle textBounds = new Rectangle(box.Right + 4, e.Bounds.Top, e.Bounds.Width - box.Width - 6, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, GetItemText(item), Font, textBounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
