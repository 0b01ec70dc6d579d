using System;
using System.Windows.Forms;
using Act.UI;
using Act.UI.Core;
using Act.UI.Contacts;
using Act.Framework.Contacts;
using Act.Framework.Groups;
using Act.Shared.Collections;
using GroupLauncher.Forms;
using GroupLauncher.Config;

namespace GroupLauncher
{
    /// <summary>
    /// GroupLauncher Plugin - adds a toolbar button that opens the plugin's settings and opens a configured group in ACT!
    /// </summary>
    public class GroupLauncherPlugin : IPlugin
    {
        private ActApplication actApplication;
        
        /// <summary>
        /// OnLoad is called when the plugin is loaded into ACT!
        /// </summary>
        /// <param name="actApplication"></param>
        public void OnLoad(ActApplication actApplication)
        {
            try
            {
                this.actApplication = actApplication;
                
                QLicenseManager.GetInstance.Initialize();
                
                // Return without loading the plugin if the license isn't Activated
                if (QLicenseManager.GetInstance.IsActivated == false) return;
                
                
                // Add an event handler that's called when ACT! is finished logging in
                // (we need to display the button after a contact list is loaded)
                actApplication.AfterLogon += new EventHandler(actApplication_AfterLogon);
                // Handlers are attached only after the activation check passes, so an unactivated
                // licence leaves the app with no button and no auto-opened group.
                actApplication.BeforeLogoff += new EventHandler(actApplication_BeforeLogoff);
                actApplication.CurrentViewLoaded += new EventHandler(actApplication_CurrentViewLoaded);
            }
            catch (Exception Ex)
            {
                // Ignore null reference errors so we don't prevent the plugin from loading
                if (Ex is NullReferenceException) return;
                // Any other failure during load is shown to the user, but the handlers attached
                // before the failure stay registered.
                MessageBox.Show(Ex.Message);
            }
        }
        
        
        /// <summary>
        /// Event handler that's called once the first view is loaded. Opens the configured group
        /// and displays its contacts in the contact list view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        void actApplication_CurrentViewLoaded(object sender, EventArgs ea)
        {
        	// Unsubscribes at once so the group is opened only for the first view loaded, not on
        	// every later view change.
        	this.actApplication.CurrentViewLoaded -= new EventHandler(actApplication_CurrentViewLoaded);
        	
    		try
    		{	
                // Load config
                ConfigManager configManager = new ConfigManager();
                GroupLauncherConfig config = configManager.LoadConfig();
                // Falls back to defaults when no config could be loaded, so a fresh install, where
                // EnableGroupLauncher keeps its default, doesn't throw here.
                if (config == null)
                    config = new GroupLauncherConfig();
                
                // Get the configured group
                if (config.EnableGroupLauncher)
                {
                    // Passes a single id with no sort criteria; the result is checked for null
                    // before indexing.
                    GroupList groups = actApplication.ActFramework.Groups.GetGroupsByID(new SortCriteria[] {}, new Guid[] {config.GroupId});
                    
                    if (groups != null)
                    {
                        // Only the first returned group is used. An empty list that isn't null
                        // makes the indexer throw, and the outer catch logs it as an error.
                        ContactList contactList = groups[0].GetContacts(new SortCriteria[] {});
                        
                        // Force the contact list to be filtered on the new group
                        actApplication.UILookupManager.LookupContacts(contactList);
                        
                        // Display the contact list view
                        actApplication.UIContactManager.ShowListView();
                    }
                    else
                    {
                        Logger.GetInstance.Log("Couldn't find group \"" + config.GroupId.ToString(), LogLevel.WARNING);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Errors while opening the group are only logged, so startup continues with the
                // default view.
                Logger.GetInstance.Log("Error: " + Ex.ToString(), LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Event handler that's called after the user is logged in. Adds a toolbar button
        /// that pops up a window that manages the plugin's settings.
        /// </summary>
        void actApplication_AfterLogon(object sender, EventArgs e)
        {
            this.AddOrUpdateButton(ResourceStrings.GetMenuCommandName(), ResourceStrings.GetMenuCaption(), null , false, delegate(string cmd)
            {
                SettingsForm frm = new SettingsForm();
                // The dialog is modal; finally disposes it even when ShowDialog throws.
                try 
                {
                	frm.ShowDialog();
                }
                finally
                {
                	if (frm != null) frm.Dispose();
                }
            });
        }
        
        /// <summary>
        /// Event handler that's called before the user logs out of ACT!, we remove our toolbar button here.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        void actApplication_BeforeLogoff(object sender, EventArgs ea)
        {
            // Perform some cleanup before the user logs out
            this.DeleteButton(ResourceStrings.GetMenuCommandName());
        }
        
        /// <summary>
        /// OnUnLoad is called when the plugin is closed
        /// </summary>
        public void OnUnLoad()
        {
        }



        // Adds a button with the given name and text to the toolbar
        private void AddOrUpdateButton(string Name, string Text, System.Drawing.Icon Icon, bool BeginGroup, CommandHandler ToolbarButtonClick)
        {
            try
            {
                // Try deleting the button in case it already exists
                if (ButtonExists(Name))
                    DeleteButton(Name);
                
                CommandBarControls controls = this.actApplication.Explorer.CommandBarCollection[Properties.Resources.MenuCommands_MenuCommands_AfterLogon_Title].ControlCollection;

                CommandBarButton button = new CommandBarButton(Text, Text, null, Name, null, null);
                
                // Make it so the toolbar button doesn't look bad in ACT 8+...
                button.DisplayStyle = Act.UI.Core.CommandBarControl.ItemDisplayStyle.DefaultLook;
                
                // Specify an image for the button
                if (Icon != null)
                    button.Icon = Icon;
    
                // Specify if the button has a separator
                button.HasSeparator = BeginGroup;
                
                // Register our ToolbarButtonClick handler for the button
                this.actApplication.RegisterCommand(Name, ToolbarButtonClick, RegisterType.AddOn);
                
                // Add the button to ACT!'s toolbar
                controls[GetParentName(Name)].AddSubItem(button);
            }
            catch
            {
            	// Ignore errors
            }
        }
        
        // Search the button collection to see if our button already exists
        private bool ButtonExists(string Name)
        {
            CommandBarControls Controls = this.actApplication.Explorer.CommandBarCollection[Properties.Resources.MenuCommands_MenuCommands_AfterLogon_Title].ControlCollection;

            CommandBarControl control = Controls[Name];
            
            if (control != null)
            {
                return true;
            }
            
            return false;
        }

        // Returns the name of the menu that holds the button with the given name
        private string GetParentName(string Name)
        {
            // Takes everything before the last "(" in the command name as the parent menu's key,
            // so "Tools(Launcher)" gives "Tools". Throws ArgumentOutOfRangeException when the name
            // has no "(", which AddOrUpdateButton's catch swallows, so no button appears.
            return Name.Substring(0, Name.LastIndexOf("("));
        }

        // Deletes the button with the specified name
        private void DeleteButton(string Name)
        {
            // Revokes the command before removing the button. Unlike AddOrUpdateButton, this
            // method has no catch, so a failure here propagates to BeforeLogoff.
            this.actApplication.RevokeCommand(Name);

            CommandBarControls Controls = this.actApplication.Explorer.CommandBarCollection[Properties.Resources.MenuCommands_MenuCommands_AfterLogon_Title].ControlCollection;
            CommandBarControl control = Controls[Name];

            // If the button isn't found, control is null and is passed to RemoveSubItem as it is.
            Controls[GetParentName(Name)].RemoveSubItem(control);
        }
    }
}
