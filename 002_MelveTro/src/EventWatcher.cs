/*
 * Watches two named global events, one for settings and one for language changes, and passes each
 * change to a delegate the caller supplies. The constructor opens both events by name. Run then
 * blocks in a loop that waits on those two events and a private stop event, so it belongs on its
 * own thread, and Stop, called from another thread, ends the loop. After each wake-up every event
 * is tested without waiting, reported and then reset by hand, so a signal stays pending until Run
 * has handled it.
 */
using System;
using System.Threading;
using prineren;

namespace MelveTro
{
    public class EventWatcher
    {
        private DelegateEventNotifier eventNotifier;
        private volatile bool stop;
        /// <summary>
        /// Used as the third wait handle so that Stop can wake a WaitAny that would otherwise wait
        /// on the global events with no end.
        /// </summary>
        private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);

        //handle on settings changed event
        private EventWaitHandle hSettingsChangedEvent;

        //handle on language changed event
        private EventWaitHandle hLanguageChangedEvent;


        public EventWatcher(DelegateEventNotifier eventNotifier)
        {
            this.eventNotifier = eventNotifier;
            stop = false;

            // Both opens share one try, so if the first fails the second is never tried and both
            // handles stay null.
            try
            {
                //get a handle to an existing global event
                hSettingsChangedEvent = EventWaitHandle.OpenExisting(
                    @"Global\SETTINGS_CHANGED",
                    System.Security.AccessControl.EventWaitHandleRights.Modify |
                    System.Security.AccessControl.EventWaitHandleRights.Synchronize);

                hLanguageChangedEvent = EventWaitHandle.OpenExisting(
                    @"Global\LANGUAGE_CHANGED",
                    System.Security.AccessControl.EventWaitHandleRights.Modify |
                    System.Security.AccessControl.EventWaitHandleRights.Synchronize);

            }
            catch (WaitHandleCannotBeOpenedException)
            {
                Scanner.Log(CMLogType._LOG_CRITICAL_ERROR, "Failed to connect to guardxservice");
            }
        }

        public void Run()
        {
            WaitHandle[] waitHandles = new WaitHandle[] { hSettingsChangedEvent, hLanguageChangedEvent, stopEvent };

            if (hSettingsChangedEvent == null || hLanguageChangedEvent == null)
            {
                Scanner.Log(CMLogType.Critical, "Failed to register for settings change notifications");
            }
            else
            {
                Scanner.Log(CMLogType._LOG_INFO | CMLogType._LOG_DEBUG, "Registered for settings change events");

                // stop is checked on each pass, and Stop also signals stopEvent so that WaitAny
                // wakes at once.
                while (!stop)
                {
                    try
                    {
                        //wait until one of the handles receive a signal
                        WaitHandle.WaitAny(waitHandles);

                        // WaitOne(0) only tests the state, so both events are checked after any
                        // wake-up, including one caused by stopEvent. Reset comes after the
                        // delegate call, so the event stays signalled while the delegate runs.
                        if (hSettingsChangedEvent.WaitOne(0))
                        {
                            eventNotifier(Event.SETTINGS_CHANGED);
                            hSettingsChangedEvent.Reset();
                        }
                        if (hLanguageChangedEvent.WaitOne(0))
                        {
                            eventNotifier(Event.LANGUAGE_CHANGED);
                            hLanguageChangedEvent.Reset();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception from the wait or from the delegate is logged and the loop
                        // goes on, so one failing handler does not end the watcher.
                        Scanner.Log(CMLogType.Critical, "Error in Event Watcher. Error: " + ex.ToString());
                    }
                }
            }
        }

        public void Stop()
        {
            stop = true;
            stopEvent.Set();
        }
    }
}
