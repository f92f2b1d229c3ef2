namespace GaldeNo
{
    /// <summary>
    /// These values match the ODBC installer's configuration mode codes: 0 for both, 1 for user,
    /// 2 for system. They are passed to native code, so they must not be renumbered.
    /// </summary>
    enum ConfigModeType : short
    {
        ODBC_USER_DSN = 1,
        ODBC_SYSTEM_DSN = 2,
        ODBC_BOTH_DSN = 0
    }
    /// <summary>
    /// These values match the ODBC request codes used when adding, configuring or removing data
    /// sources. They must stay unchanged.
    /// </summary>
    public enum DmRequestType : int
    {
        ODBC_ADD_DSN = 1,
        ODBC_CONFIG_DSN = 2,
        ODBC_REMOVE_DSN = 3,
        ODBC_ADD_SYS_DSN = 4,
        ODBC_CONFIG_SYS_DSN = 5,
        ODBC_REMOVE_SYS_DSN = 6,
        ODBC_REMOVE_DEFAULT_DSN = 7
    }

}
