namespace RenmeVia
{
    /// <summary>
    /// Severity of an auto-update message. Zero means the severity was not set.
    /// </summary>
    public enum AutoUpdateMessageSeverity
    {
        AUMS_UNKNOWN = 0,
        AUMS_INFO = 1,	// containing information only
        AUMS_ALERT = 2,	// showing an alert only
        AUMS_ERROR = 3		// showing an error only
    }
}
