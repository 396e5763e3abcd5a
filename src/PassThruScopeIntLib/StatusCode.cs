namespace PassThruScopeIntLib
{
    /// <summary>
    /// Result of an entry point called by the host.
    /// </summary>
    public enum StatusCode
    {
        Success = 0,
        Error_InvalidDashboard = 1,
    }
}
