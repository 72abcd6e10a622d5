// Stand-in for the menus of the third-party Crownwood DotNetMagic library, which no package
// registry serves. A MenuCommand keeps its own state; menus are shown as WinForms tool strips,
// and each command's Update event is raised just before the menu holding it is shown.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Menus
{
    public class MenuCommand
    {
        public MenuCommand(string text) { Text = text; }
        public MenuCommand(string text, EventHandler click) : this(text) { Click += click; }

        public string Text { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;
        public MenuCommandCollection MenuCommands { get; } = new MenuCommandCollection();
        public event EventHandler Click, Update;

        public void PerformClick() { if (Enabled) Click?.Invoke(this, EventArgs.Empty); }
        public void OnUpdate(EventArgs e) => Update?.Invoke(this, e);

        // Refreshes the commands through their Update handlers, then shows them as items.
        // Headers (the menu bar's own items) always open a drop-down, as they get commands later.
        internal static void Fill(ToolStripItemCollection items, MenuCommandCollection commands, bool headers = false)
        {
            foreach (var c in commands.ToArray()) c.OnUpdate(EventArgs.Empty); // a handler may remove its command
            items.Clear();
            foreach (var c in commands) items.Add(c.ToItem(headers));
        }

        ToolStripItem ToItem(bool header)
        {
            if (Text == "-") return new ToolStripSeparator { Available = Visible };
            var item = new ToolStripMenuItem(Text) { Enabled = Enabled, Checked = Checked, Available = Visible };
            item.Click += (s, e) => { if (MenuCommands.Count == 0) PerformClick(); };
            if (!header && MenuCommands.Count == 0) return item;
            // Sub-commands are built when their drop-down opens; the placeholder lets it open.
            item.DropDownItems.Add(new ToolStripSeparator());
            item.DropDownOpening += (s, e) => Fill(item.DropDownItems, MenuCommands);
            return item;
        }
    }

    public class MenuCommandCollection : Collection<MenuCommand>
    {
        internal event EventHandler Changed;

        public void AddRange(MenuCommand[] commands) { foreach (var c in commands) Add(c); }

        protected override void InsertItem(int index, MenuCommand item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class MenuControl : MenuStrip
    {
        public MenuControl() { MenuCommands.Changed += (s, e) => MenuCommand.Fill(Items, MenuCommands, true); }

        public MenuCommandCollection MenuCommands { get; } = new MenuCommandCollection();
    }

    public class PopupMenu
    {
        readonly ContextMenuStrip strip = new ContextMenuStrip();

        public MenuCommandCollection MenuCommands { get; } = new MenuCommandCollection();

        public void TrackPopup(Point screenPos)
        {
            MenuCommand.Fill(strip.Items, MenuCommands);
            strip.Show(screenPos);
        }
    }
}
