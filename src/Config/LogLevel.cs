namespace GroupLauncher.Config
{
    /// <summary>
    /// Members use default values 0 through 4, ordered by increasing severity.
    /// </summary>
    public enum LogLevel
    {
        DEBUG,
        INFO,
        WARNING,
        ERROR,
        FATAL
    }
}
