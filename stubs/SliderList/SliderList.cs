// Stand-in for the third-party ARBOControls.PPC.SliderList control, which no registry serves.
// It has only the members that WMPokusy.Form1 calls, written from those calls, plus what it needs
// to lay out, draw and hit-test its rows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ARBOControls.PPC.SliderList
{
    public delegate void ItemFocused(IItem Item);
    public delegate void BeforeSlideToChildren(ref bool Cancel);
    public delegate void BeforeSlideToParent(ref bool Cancel);
    public delegate void AfterSlideToParent();

    /// <summary>
    /// One row. Group is the group whose sub-item it is, so a collapsed group can hide it.
    /// </summary>
    public interface IItem
    {
        GroupItem Group { get; set; }
        int Height { get; }
        void Draw(Graphics g, Rectangle bounds);
    }

    public abstract class ListItem : IItem
    {
        protected SliderList List;
        public Bitmap Background;
        public string Text = "";
        public Font Font;
        public Color TextColor = Color.White;

        protected ListItem(SliderList list)
        {
            List = list;
        }

        public GroupItem Group { get; set; }

        /// <summary>
        /// A row is as high as its background bitmap.
        /// </summary>
        public int Height
        {
            get { return Background != null ? Background.Height : 40; }
        }

        public virtual void Draw(Graphics g, Rectangle r)
        {
            if (Background != null)
                g.DrawImage(Background, r);
        }

        protected void DrawText(Graphics g, string text, Font font, Color color, int x, int y)
        {
            using (SolidBrush brush = new SolidBrush(color))
                g.DrawString(text, font ?? List.Font, brush, x, y);
        }

        protected static void DrawIcon(Graphics g, Bitmap icon, Rectangle r)
        {
            if (icon != null)
                g.DrawImage(icon, r.Right - icon.Width - 8, r.Top + (r.Height - icon.Height) / 2, icon.Width, icon.Height);
        }
    }

    public class GroupItem : ListItem
    {
        private readonly List<IItem> owner;
        private bool expanded = true;
        public Bitmap IconCollapsed;
        public Bitmap IconExpanded;

        public GroupItem(SliderList list, List<IItem> owner) : base(list)
        {
            this.owner = owner;
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; List.Changed(); }
        }

        /// <summary>
        /// Puts the item into the owner list after the group's last sub-item.
        /// </summary>
        public void AddSubItem(IItem item)
        {
            item.Group = this;
            int i = owner.IndexOf(this) + 1;
            while (i < owner.Count && owner[i].Group == this)
                i++;
            owner.Insert(i, item);
        }

        public override void Draw(Graphics g, Rectangle r)
        {
            base.Draw(g, r);
            DrawText(g, Text, Font, TextColor, r.Left + 8, r.Top + r.Height / 4);
            DrawIcon(g, expanded ? IconExpanded : IconCollapsed, r);
        }
    }

    public class HeadlineCheckItem : ListItem
    {
        public Bitmap Thumbnail;
        public Bitmap IconChecked;
        public Bitmap IconUnchecked;
        public string HeadlineText;
        public Font HeadlineFont;
        public Color HeadlineColor = Color.White;
        public bool Checked;
        public List<IItem> ChildItems;

        public HeadlineCheckItem(SliderList list) : base(list)
        {
        }

        public override void Draw(Graphics g, Rectangle r)
        {
            base.Draw(g, r);
            int x = r.Left + 8;
            if (Thumbnail != null)
            {
                g.DrawImage(Thumbnail, x, r.Top + 4, r.Height - 8, r.Height - 8);
                x += r.Height;
            }
            if (HeadlineText != null)
            {
                DrawText(g, HeadlineText, HeadlineFont, HeadlineColor, x, r.Top + 4);
                DrawText(g, Text, Font, TextColor, x, r.Top + r.Height / 2 + 2);
            }
            else
                DrawText(g, Text, Font, TextColor, x, r.Top + r.Height / 3);
            DrawIcon(g, Checked ? IconChecked : IconUnchecked, r);
        }
    }

    /// <summary>
    /// Shows the rows of one level from TopIndex down. SlideToChildren shows the focused item's
    /// ChildItems, SlideToParent the level above again.
    /// </summary>
    public class SliderList : Control
    {
        private readonly Stack<List<IItem>> parents = new Stack<List<IItem>>();
        private IItem focused;
        private bool updating;
        private int dragY;
        private bool dragged;
        public Color IndicatorColor = Color.Yellow;
        public int TopIndex;

        public event ItemFocused OnItemFocused;
        public event BeforeSlideToChildren OnBeforeSlideToChildren;
        public event BeforeSlideToParent OnBeforeSlideToParent;
        public event AfterSlideToParent OnAfterSlideToParent;

        public SliderList()
        {
            Items = new List<IItem>();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        public List<IItem> Items { get; private set; }

        public void AddItem(IItem item)
        {
            Items.Add(item);
            Changed();
        }

        public void BeginUpdate()
        {
            updating = true;
        }

        public void EndUpdate()
        {
            updating = false;
            Refresh();
        }

        internal void Changed()
        {
            if (!updating)
                Invalidate();
        }

        public void SlideToChildren()
        {
            bool cancel = false;
            if (OnBeforeSlideToChildren != null)
                OnBeforeSlideToChildren(ref cancel);
            HeadlineCheckItem parent = focused as HeadlineCheckItem;
            if (cancel || parent == null || parent.ChildItems == null)
                return;
            parents.Push(Items);
            Items = parent.ChildItems;
            TopIndex = 0;
            Changed();
        }

        public void SlideToParent()
        {
            bool cancel = false;
            if (OnBeforeSlideToParent != null)
                OnBeforeSlideToParent(ref cancel);
            if (cancel || parents.Count == 0)
                return;
            Items = parents.Pop();
            TopIndex = 0;
            Changed();
            if (OnAfterSlideToParent != null)
                OnAfterSlideToParent();
        }

        /// <summary>
        /// The rows of this level, leaving out the sub-items of collapsed groups.
        /// </summary>
        private List<IItem> Shown()
        {
            return Items.FindAll(i => i.Group == null || i.Group.Expanded);
        }

        /// <summary>
        /// The rows on screen with their bounds, from TopIndex down.
        /// </summary>
        private List<KeyValuePair<IItem, Rectangle>> Rows()
        {
            List<IItem> shown = Shown();
            List<KeyValuePair<IItem, Rectangle>> rows = new List<KeyValuePair<IItem, Rectangle>>();
            int y = 0;
            for (int i = Math.Min(TopIndex, shown.Count - 1); i >= 0 && i < shown.Count && y < Height; i++)
            {
                rows.Add(new KeyValuePair<IItem, Rectangle>(shown[i], new Rectangle(0, y, Width, shown[i].Height)));
                y += shown[i].Height;
            }
            return rows;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (updating)
                return;
            foreach (KeyValuePair<IItem, Rectangle> row in Rows())
            {
                row.Key.Draw(e.Graphics, row.Value);
                if (row.Key == focused)
                    using (Pen pen = new Pen(IndicatorColor, 3))
                        e.Graphics.DrawRectangle(pen, 1, row.Value.Top + 1, Width - 3, row.Value.Height - 3);
            }
        }

        private void ScrollRows(int rows)
        {
            TopIndex = Math.Max(0, Math.Min(TopIndex + rows, Shown().Count - 1));
            Changed();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            ScrollRows(e.Delta > 0 ? -1 : 1);
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            dragY = e.Y;
            dragged = false;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Dragging by 30 px scrolls one row, up or down with the finger.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Math.Abs(e.Y - dragY) >= 30)
            {
                ScrollRows(dragY > e.Y ? 1 : -1);
                dragY = e.Y;
                dragged = true;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A tap on a group toggles it. A tap on another row focuses it, toggles its check mark
        /// when it has check icons, and raises OnItemFocused.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragged)
                return;
            foreach (KeyValuePair<IItem, Rectangle> row in Rows())
            {
                if (!row.Value.Contains(e.Location))
                    continue;
                GroupItem group = row.Key as GroupItem;
                HeadlineCheckItem check = row.Key as HeadlineCheckItem;
                if (group != null)
                    group.Expanded = !group.Expanded;
                else
                {
                    if (check != null && check.IconChecked != null)
                        check.Checked = !check.Checked;
                    focused = row.Key;
                    Changed();
                    if (OnItemFocused != null)
                        OnItemFocused(row.Key);
                }
                break;
            }
        }
    }
}
