namespace ValvoVan
{
    /// <summary>
    /// Device family a driver install is for; only OCT has an INF to install.
    /// </summary>
    public enum INSTALL_TYPES
    {
        INSTALL_TYPE_OCT,
        INSTALL_TYPE_INTEGRASPEC
    }
}
