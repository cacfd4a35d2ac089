namespace makePCB
{
    /// <summary>
    /// The menu language kept in the lange setting.
    /// </summary>
    public enum Languages
    {
        ENGLISH = 0,
        JAPANESE = 1
    }
}
