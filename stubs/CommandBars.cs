// Stand-in for the host program's SDK (Act.UI.Core): command bars, their menus and the menus' items,
// in memory, with only the members that the plug-in and the example call.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Act.UI.Core
{
    /// <summary>
    /// A command bar, such as the menu bar.
    /// </summary>
    public class CommandBar
    {
        public CommandBarControls ControlCollection { get; } = new CommandBarControls();
    }

    /// <summary>
    /// Controls in order; by name it finds a control at any depth, or gives null.
    /// </summary>
    public class CommandBarControls : List<CommandBarControl>
    {
        public CommandBarControl this[string name]
        {
            get
            {
                foreach (CommandBarControl control in this)
                {
                    CommandBarControl found = control.Name == name ? control : control.SubItems[name];
                    if (found != null)
                    {
                        return found;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>
    /// A menu or a menu item.
    /// </summary>
    public class CommandBarControl
    {
        public enum ItemDisplayStyle
        {
            DefaultLook
        }

        public CommandBarControl(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        public string Name { get; }

        public string Text { get; }

        public CommandBarControls SubItems { get; } = new CommandBarControls();

        public ItemDisplayStyle DisplayStyle { get; set; }

        public Icon Icon { get; set; }

        public bool HasSeparator { get; set; }

        public void AddSubItem(CommandBarControl control)
        {
            this.SubItems.Add(control);
        }

        public void RemoveSubItem(CommandBarControl control)
        {
            this.SubItems.Remove(control);
        }
    }

    /// <summary>
    /// A button; clicking it runs the command registered under its name (ActApplication.Click).
    /// </summary>
    public class CommandBarButton : CommandBarControl
    {
        public CommandBarButton(string text, string toolTip, EventHandler click, string name, Image image, Image hotImage)
            : base(name, text)
        {
        }
    }
}
