using System;

namespace GroupLauncher.Config
{
    /// <summary>
    /// Config class to store User configurations
    /// </summary>
    public class GroupLauncherConfig
    {
        public bool EnableGroupLauncher { get; set; }

        /// <summary>
        /// Guid.Empty when no group has been chosen or the JSON omits it.
        /// </summary>
        public Guid GroupId { get; set; }
    }
}
