using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Act.Framework.Groups;
using Act.UI;
using Act.UI.Core;
using GroupLauncher.Config;
using GroupLauncher.Forms;
using Xunit;

namespace GroupLauncher.Tests
{
    /// <summary>
    /// The plug-in loaded into the stand-in host. The licence refuses, so OnLoad attaches nothing, and
    /// the jobs behind it are run by calling the plug-in's handlers as the host's events would.
    /// The tests share the saved settings file, so they run one at a time in this one class.
    /// </summary>
    public class GroupLauncherPluginTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a fresh host and
        /// plug-in.
        /// </summary>
        private readonly ActApplication host = new ActApplication();
        private readonly GroupLauncherPlugin plugin = new GroupLauncherPlugin();
        /// <summary>
        /// This group is added second, so opening it proves the lookup goes by id and not by
        /// position.
        /// </summary>
        private readonly Group customers = new Group(Guid.NewGuid(), "Ann Smith", "Bob Jones");

        public GroupLauncherPluginTests()
        {
            this.host.ActFramework.Groups.Add(new Group(Guid.NewGuid(), "Carl Brown"));
            this.host.ActFramework.Groups.Add(this.customers);
            ((IPlugin)this.plugin).OnLoad(this.host);
        }

        private CommandBarControls ToolsMenuItems
        {
            get { return this.host.Explorer.CommandBarCollection["Menu Bar"].ControlCollection["Tools"].SubItems; }
        }

        /// <summary>
        /// This calls the private handlers by name through reflection. Renaming one makes GetMethod
        /// give null and the test throw.
        /// </summary>
        private void Call(string handler)
        {
            typeof(GroupLauncherPlugin).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.plugin, new object[] { this.host, EventArgs.Empty });
        }

        /// <summary>
        /// This writes the real settings file that the plug-in and SettingsForm read, so each test
        /// saves what it needs first.
        /// </summary>
        private static void Save(bool enable, Guid groupId)
        {
            new ConfigManager().SaveConfig(new GroupLauncherConfig { EnableGroupLauncher = enable, GroupId = groupId });
        }

        [Fact]
        public void LicenceRefused_LogOnAddsNoButtonAndFirstViewOpensNoGroup()
        {
            // The settings enable a known group, so an empty result can only come from the refused
            // licence.
            Save(true, this.customers.ID);

            this.host.RaiseAfterLogon();
            this.host.RaiseCurrentViewLoaded();

            Assert.Empty(this.ToolsMenuItems);
            Assert.Null(this.host.UILookupManager.CurrentLookup);
        }

        [Fact]
        public void LogOnTwice_AddsOneButton_LogOffRemovesItAndItsCommand()
        {
            this.Call("actApplication_AfterLogon");
            // A second log-on must not add a second button or command.
            this.Call("actApplication_AfterLogon");

            CommandBarControl button = Assert.Single(this.ToolsMenuItems);
            Assert.Equal(ResourceStrings.GetMenuCaption(), button.Text);
            // The command is registered under the button's Name, and only that command exists.
            Assert.Equal(new[] { button.Name }, this.host.Commands.Keys);

            this.Call("actApplication_BeforeLogoff");

            Assert.Empty(this.ToolsMenuItems);
            Assert.Empty(this.host.Commands);
        }

        [Fact]
        public void SettingsOk_SavesTheGroupThatTheFirstViewOpens()
        {
            Save(false, Guid.Empty);
            using (SettingsForm form = new SettingsForm())
            {
                // PerformClick does nothing unless the button can be selected, and that needs the
                // form shown.
                form.Show();
                ((CheckBox)form.Controls["checkBoxEnable"]).Checked = true;
                // Controls found by the Name that the designer sets.
                form.Controls["textBoxGroupId"].Text = this.customers.ID.ToString();
                ((Button)form.Controls["buttonOK"]).PerformClick();
            }

            // The handler reads the saved file, so this checks what OK wrote.
            this.Call("actApplication_CurrentViewLoaded");

            // Same instance: the group's own contact list becomes the lookup.
            Assert.Same(this.customers.Contacts, this.host.UILookupManager.CurrentLookup);
            Assert.Equal("Contact List", this.host.UIContactManager.CurrentView);
        }

        [Fact]
        public void SettingsCancel_SavesNothing()
        {
            Save(false, this.customers.ID);
            using (SettingsForm form = new SettingsForm())
            {
                form.Show();
                ((CheckBox)form.Controls["checkBoxEnable"]).Checked = true;
                // An empty box would save Guid.Empty, so a kept id shows that Cancel saved
                // nothing.
                form.Controls["textBoxGroupId"].Text = "";
                ((Button)form.Controls["buttonCancel"]).PerformClick();
            }

            GroupLauncherConfig config = new ConfigManager().LoadConfig();
            Assert.False(config.EnableGroupLauncher);
            Assert.Equal(this.customers.ID, config.GroupId);
        }

        [Fact]
        public void FirstView_DisabledOrUnknownGroup_OpensNothing_UnknownIsLogged()
        {
            // The group exists, but the setting is off, so nothing opens.
            Save(false, this.customers.ID);
            this.Call("actApplication_CurrentViewLoaded");
            Assert.Null(this.host.UILookupManager.CurrentLookup);

            Guid unknown = Guid.NewGuid();
            // Enabled, but no group has this id.
            Save(true, unknown);
            this.Call("actApplication_CurrentViewLoaded");

            Assert.Null(this.host.UILookupManager.CurrentLookup);
            Assert.Null(this.host.UIContactManager.CurrentView);
            // Reads Logger's private static _LOGFILE by reflection, so renaming that field breaks
            // this test.
            string logFile = (string)typeof(Logger).GetField("_LOGFILE", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The warning is expected to be the file's latest line.
            string entry = File.ReadAllLines(logFile).Last();
            Assert.Contains(LogLevel.WARNING.ToString(), entry);
            Assert.Contains(unknown.ToString(), entry);
        }
    }
}
