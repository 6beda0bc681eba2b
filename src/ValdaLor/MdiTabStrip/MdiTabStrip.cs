using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    /// <summary>A strip of tabs over the MDI children of the form it stands on: one tab (the child's text) for each
    /// open child, in the order they were opened; the active child's tab is drawn raised and a click on a tab brings
    /// its child to the front.</summary>
    public class MdiTabStrip : Control, ISupportInitialize
    {
        public delegate void MdiTabAddedEventHandler(object sender, MdiTabStripTabEventArgs e);
        public delegate void MdiTabRemovedEventHandler(object sender, MdiTabStripTabEventArgs e);

        public event MdiTabAddedEventHandler MdiTabAdded;
        public event MdiTabRemovedEventHandler MdiTabRemoved;

        /// <summary>The children that have a tab, in tab order.</summary>
        public List<Form> Tabs { get; } = new List<Form>();
        public Font ActiveTabFont { get; set; }
        public Font InactiveTabFont { get; set; }
        public Font MouseOverTabFont { get; set; }
        public Image MdiNewTabImage { get; set; }
        public string NewTabToolTipText { get; set; }
        public MdiChildWindowState MdiWindowState { get; set; }

        private MdiClient client;
        private Form overTab;

        public MdiTabStrip()
        {
            DoubleBuffered = true;
            ActiveTabFont = InactiveTabFont = MouseOverTabFont = Font;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null)
                return;
            Parent.ControlAdded += (s, a) => Attach(a.Control as MdiClient);
            foreach (Control control in Parent.Controls)
                Attach(control as MdiClient);
        }

        // The MDI client comes when the form becomes an MDI container; its controls are the children.
        private void Attach(MdiClient mdiClient)
        {
            if (mdiClient == null || client != null)
                return;
            client = mdiClient;
            client.ControlAdded += (s, a) => AddTab((Form)a.Control);
            client.ControlRemoved += (s, a) => RemoveTab((Form)a.Control);
            ((Form)Parent).MdiChildActivate += (s, a) => Invalidate();
        }

        private void AddTab(Form form)
        {
            if (Tabs.Contains(form))
                return;
            Tabs.Add(form);
            form.TextChanged += (s, e) => Invalidate();
            if (MdiWindowState == MdiChildWindowState.Maximized)
                form.WindowState = FormWindowState.Maximized;
            Invalidate();
            MdiTabAdded?.Invoke(this, new MdiTabStripTabEventArgs(form));
        }

        private void RemoveTab(Form form)
        {
            if (!Tabs.Remove(form))
                return;
            if (overTab == form)
                overTab = null;
            Invalidate();
            MdiTabRemoved?.Invoke(this, new MdiTabStripTabEventArgs(form));
        }

        private Font TabFont(Form tab)
        {
            if (Parent is Form parent && parent.ActiveMdiChild == tab)
                return ActiveTabFont;
            return tab == overTab ? MouseOverTabFont : InactiveTabFont;
        }

        /// <summary>Each tab's rectangle: laid out from the right on a right-to-left form.</summary>
        internal Rectangle TabBounds(Form tab)
        {
            int x = Padding.Left;
            foreach (Form f in Tabs)
            {
                int width = TextRenderer.MeasureText(f.Text, TabFont(f)).Width + 16;
                if (f == tab)
                    return new Rectangle(RightToLeft == RightToLeft.Yes ? Width - x - width : x, Padding.Top, width, Height - Padding.Vertical);
                x += width + 2;
            }
            return Rectangle.Empty;
        }

        private Form TabAt(Point point)
        {
            return Tabs.Find(f => TabBounds(f).Contains(point));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Form active = Parent is Form parent ? parent.ActiveMdiChild : null;
            foreach (Form tab in Tabs)
            {
                Rectangle bounds = TabBounds(tab);
                e.Graphics.FillRectangle(tab == active ? SystemBrushes.Window : SystemBrushes.Control, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                TextRenderer.DrawText(e.Graphics, tab.Text, TabFont(tab), bounds, ForeColor);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TabAt(e.Location)?.Activate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form tab = TabAt(e.Location);
            if (tab != overTab)
            {
                overTab = tab;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            overTab = null;
            Invalidate();
        }
    }
}
