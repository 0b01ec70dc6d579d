// Stand-in for the lookup of the plug-in's hidden strings: it decodes nothing and gives each id as
// its own text.
namespace d
{
    public static class ResourceLookup
    {
        public static object no(int id)
        {
            return id.ToString();
        }
    }
}
