// Stands in for TD.SandBar (menus, tool bars, container bars and dock containers): thin
// subclasses of the Windows Forms tool strips and panels with only what the tool calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
    public class MenuPopupEventArgs : EventArgs
    {
    }

    public delegate void MenuPopupEventHandler(object sender, MenuPopupEventArgs e);

    /// <summary>The menu bar at the top of the window; its Items are MenuBarItems.</summary>
    public class MenuBar : MenuStrip
    {
    }

    /// <summary>A menu item that raises Activate when chosen; Visible is the item's own flag.</summary>
    public class MenuButtonItem : ToolStripMenuItem
    {
        public event EventHandler Activate;

        public MenuButtonItem() { }

        public MenuButtonItem(string text) : base(text) { }

        public ToolStripItemCollection Items
        {
            get { return DropDownItems; }
        }

        public new bool Visible
        {
            get { return Available; }
            set { Available = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!HasDropDownItems && Activate != null) Activate(this, e);
        }
    }

    /// <summary>A menu of the menu bar; BeforePopup is raised before it opens.</summary>
    public class MenuBarItem : MenuButtonItem
    {
        public event MenuPopupEventHandler BeforePopup;

        protected override void OnDropDownShow(EventArgs e)
        {
            if (BeforePopup != null) BeforePopup(this, new MenuPopupEventArgs());
            base.OnDropDownShow(e);
        }
    }

    /// <summary>A tool bar; its Items are ButtonItems whose ImageIndex points into ImageList.</summary>
    public class ToolBar : ToolStrip
    {
    }

    /// <summary>
    /// A tool bar button that raises Activate when clicked; it shows its tool tip as its text
    /// beside the image.
    /// </summary>
    public class ButtonItem : ToolStripButton
    {
        public event EventHandler Activate;

        public new string ToolTipText
        {
            get { return base.ToolTipText; }
            set { base.ToolTipText = Text = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Activate != null) Activate(this, e);
        }
    }

    /// <summary>The client area of a container bar.</summary>
    public class ContainerBarClientPanel : Panel
    {
    }

    /// <summary>
    /// A captioned bar that holds one client panel; its close button hides the dock it is in.
    /// </summary>
    public class ContainerBar : Panel
    {
        private Label mCaption = new Label();
        private Button mClose = new Button();
        private ContainerBarClientPanel mSelected;

        public ContainerBar()
        {
            mCaption.Dock = DockStyle.Top;
            mCaption.Height = 20;
            mCaption.BackColor = SystemColors.ActiveCaption;
            mCaption.ForeColor = SystemColors.ActiveCaptionText;
            mCaption.TextAlign = ContentAlignment.MiddleLeft;
            mClose.Text = "x";
            mClose.FlatStyle = FlatStyle.Flat;
            mClose.Size = new Size(18, 18);
            mClose.Dock = DockStyle.Right;
            mClose.Click += delegate { (Parent ?? this).Hide(); };
            mCaption.Controls.Add(mClose);
            Controls.Add(mCaption);
        }

        public override string Text
        {
            get { return mCaption.Text; }
            set { mCaption.Text = value; }
        }

        internal void RaiseVisibleChanged(EventArgs e)
        {
            OnVisibleChanged(e);
        }

        public ContainerBarClientPanel SelectedClientPanel
        {
            get { return mSelected; }
            set
            {
                mSelected = value;
                value.Dock = DockStyle.Fill;
                Controls.Add(value);
                value.BringToFront();
            }
        }
    }

    /// <summary>
    /// A docking area at a side of the window that holds container bars; its bars' VisibleChanged
    /// follows its own.
    /// </summary>
    public class DockContainer : Panel
    {
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            foreach (Control c in Controls)
            {
                if (c is ContainerBar && IsHandleCreated) ((ContainerBar)c).RaiseVisibleChanged(e);
            }
        }
    }
}
