// Stand-in for the host program's SDK (Act.UI): not the host, only the members that the plug-in and
// the example call, kept in memory so that the plug-in's jobs can run outside the host.
using System;
using System.Collections.Generic;
using System.Linq;
using Act.Framework;
using Act.Framework.Contacts;
using Act.UI.Contacts;
using Act.UI.Core;

namespace Act.UI
{
    /// <summary>
    /// What the host calls on a plug-in that it loads.
    /// </summary>
    public interface IPlugin
    {
        void OnLoad(ActApplication actApplication);

        void OnUnLoad();
    }

    /// <summary>
    /// Runs a registered command; it is handed the command's name.
    /// </summary>
    public delegate void CommandHandler(string command);

    public enum RegisterType
    {
        AddOn
    }

    /// <summary>
    /// The running host: its events, its menus, its data and its commands.
    /// </summary>
    public class ActApplication
    {
        public event EventHandler AfterLogon;

        public event EventHandler BeforeLogoff;

        public event EventHandler CurrentViewLoaded;

        public ActFramework ActFramework { get; } = new ActFramework();

        public Explorer Explorer { get; } = new Explorer();

        public UILookupManager UILookupManager { get; } = new UILookupManager();

        public UIContactManager UIContactManager { get; } = new UIContactManager();

        /// <summary>
        /// The registered commands, by name.
        /// </summary>
        public Dictionary<string, CommandHandler> Commands { get; } = new Dictionary<string, CommandHandler>();

        public void RegisterCommand(string name, CommandHandler handler, RegisterType type)
        {
            this.Commands[name] = handler;
        }

        public void RevokeCommand(string name)
        {
            this.Commands.Remove(name);
        }

        /// <summary>
        /// Clicks the menu item with the given name: runs the command registered under that name.
        /// </summary>
        public void Click(string name)
        {
            CommandHandler handler;
            if (this.Explorer.CommandBarCollection.Values.Any(bar => bar.ControlCollection[name] != null) && this.Commands.TryGetValue(name, out handler))
            {
                handler(name);
            }
        }

        public void RaiseAfterLogon()
        {
            this.AfterLogon?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseCurrentViewLoaded()
        {
            this.CurrentViewLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void RaiseBeforeLogoff()
        {
            this.BeforeLogoff?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The host's main window: its command bars by name. It starts with a menu bar holding a Tools menu.
    /// </summary>
    public class Explorer
    {
        public Explorer()
        {
            CommandBar menuBar = new CommandBar();
            menuBar.ControlCollection.Add(new CommandBarControl("Tools", "Tools"));
            this.CommandBarCollection.Add("Menu Bar", menuBar);
        }

        public Dictionary<string, CommandBar> CommandBarCollection { get; } = new Dictionary<string, CommandBar>();
    }

    /// <summary>
    /// Holds the current lookup, the contacts that the contact list shows.
    /// </summary>
    public class UILookupManager
    {
        public ContactList CurrentLookup { get; private set; }

        public void LookupContacts(ContactList contacts)
        {
            this.CurrentLookup = contacts;
        }
    }
}

namespace Act.UI.Contacts
{
    /// <summary>
    /// Holds the current view.
    /// </summary>
    public class UIContactManager
    {
        public string CurrentView { get; private set; }

        public void ShowListView()
        {
            this.CurrentView = "Contact List";
        }
    }
}
