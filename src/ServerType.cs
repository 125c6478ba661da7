namespace LUBrowser
{
    // which of the three lists a server belongs to
    enum ServerType
    {
        /// <summary>
        /// TYPE_NONE comes first, so a default ServerType belongs to no list.
        /// </summary>
        TYPE_NONE,
        TYPE_FAV,
        TYPE_INTERNET,
        TYPE_OFFICIAL
    };
}
