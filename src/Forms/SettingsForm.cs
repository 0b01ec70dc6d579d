using System;
using System.Windows.Forms;
using GroupLauncher.Config;

namespace GroupLauncher.Forms
{
    /// <summary>
    /// Settings dialog: whether the first view opens a group, and which group.
    /// </summary>
    public partial class SettingsForm : Form
    {
        private ConfigManager configManager = new ConfigManager();

        public SettingsForm()
        {
            this.InitializeComponent();

            // Shows the saved settings, or the defaults when there is no file yet.
            GroupLauncherConfig config = this.configManager.LoadConfig() ?? new GroupLauncherConfig();
            this.checkBoxEnable.Checked = config.EnableGroupLauncher;
            this.textBoxGroupId.Text = config.GroupId == Guid.Empty ? "" : config.GroupId.ToString();
        }

        /// <summary>
        /// Saves the settings and closes; text that is not an id, or a failed save, keeps the dialog open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string text = this.textBoxGroupId.Text.Trim();
            Guid groupId = Guid.Empty;
            // An empty box means no group chosen.
            if (text.Length > 0 && !Guid.TryParse(text, out groupId))
            {
                MessageBox.Show(this, "\"" + text + "\" is not a group id.");
                return;
            }

            try
            {
                this.configManager.SaveConfig(new GroupLauncherConfig { EnableGroupLauncher = this.checkBoxEnable.Checked, GroupId = groupId });
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
