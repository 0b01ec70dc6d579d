using System;
using System.Linq;
using Act.Framework.Groups;
using Act.UI;

namespace GroupLauncher.Example
{
    /// <summary>
    /// Does the host's part: loads the plug-in into the stand-in host, logs on, loads the first view,
    /// logs off and unloads, printing what the host shows after each step.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ActApplication host = new ActApplication();
            host.ActFramework.Groups.Add(new Group(Guid.NewGuid(), "Ann Smith", "Bob Jones"));
            host.ActFramework.Groups.Add(new Group(Guid.NewGuid(), "Carl Brown"));
            Show(host, "started");

            IPlugin plugin = new GroupLauncherPlugin();
            plugin.OnLoad(host);
            Show(host, "OnLoad");
            host.RaiseAfterLogon();
            Show(host, "log-on");
            host.RaiseCurrentViewLoaded();
            Show(host, "first view loaded");
            host.RaiseBeforeLogoff();
            Show(host, "log-off");
            plugin.OnUnLoad();
            Show(host, "OnUnLoad");
        }

        /// <summary>
        /// Prints the Tools menu's items, the current lookup's contacts and the current view.
        /// </summary>
        private static void Show(ActApplication host, string step)
        {
            Console.WriteLine("After " + step + ":");
            Console.WriteLine("  Tools menu: [" + string.Join(", ", host.Explorer.CommandBarCollection["Menu Bar"].ControlCollection["Tools"].SubItems.Select(item => item.Text)) + "]");
            Console.WriteLine("  Lookup: " + (host.UILookupManager.CurrentLookup == null ? "(none)" : "[" + string.Join(", ", host.UILookupManager.CurrentLookup.Select(contact => contact.FullName)) + "]"));
            Console.WriteLine("  View: " + (host.UIContactManager.CurrentView ?? "(none)"));
        }
    }
}
