namespace GroupLauncher
{
    /// <summary>
    /// The plug-in's menu texts, from Properties/Resources.resx.
    /// </summary>
    public static class ResourceStrings
    {
        /// <summary>
        /// The menu command's name, in the form Parent(Name) that GetParentName reads.
        /// </summary>
        public static string GetMenuCommandName()
        {
            return Properties.Resources.MenuCommandName;
        }

        /// <summary>
        /// The menu button's text.
        /// </summary>
        public static string GetMenuCaption()
        {
            return Properties.Resources.MenuCaption;
        }
    }
}
