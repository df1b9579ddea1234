namespace MelveTro
{
    /// <summary>
    /// The service's global events the EventWatcher waits for.
    /// </summary>
    public enum Event
    {
        SETTINGS_CHANGED,
        LANGUAGE_CHANGED
    }

    /// <summary>
    /// Called by the EventWatcher for each event it sees.
    /// </summary>
    public delegate void DelegateEventNotifier(Event e);
}
