// Stand-in for the hidden string table. The original build decrypts its strings by number at run
// time; nothing here decodes them: each call returns "#" followed by the id it was given.
internal static class Messages
{
    public static string Get(int id)
    {
        return "#" + id;
    }

    public static string GetString(int id)
    {
        return Get(id);
    }

    public static string Yd5SNgTMq6U(int id)
    {
        return Get(id);
    }
}

// Stand-in for the hidden resource strings, by the same rule as Messages.
internal static class ResourceStrings
{
    public static string Get(int id)
    {
        return Messages.Get(id);
    }
}
