// Stand-in for the maker's licensing, which can't be had here: it always refuses. No key, setting or
// call makes IsActivated true.

/// <summary>
/// The plug-in's licence, which is never activated.
/// </summary>
public sealed class QLicenseManager
{
    public static QLicenseManager GetInstance { get; } = new QLicenseManager();

    public bool IsActivated
    {
        get { return false; }
    }

    public void Initialize()
    {
    }
}
