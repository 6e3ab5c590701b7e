/*
 * Implements the six IChemNotifySink_Event events explicitly, each add and remove accessor passing
 * the delegate to its add_ or remove_ method, and tears down the server connection in Finalize.
 * Finalize works under the lock on the instance: it unadvises every sink helper by its cookie,
 * then releases the connection point and clears both fields.
 */
using System.Runtime.InteropServices;
#pragma warning disable CS0465 // Finalize is a plain method that Dispose calls by name, not a destructor.

namespace WelbeVo
{
    internal sealed partial class IChemNotifySink_EventProvider
    {
        /// <summary>
        /// Because the implementation is explicit, these events are reachable only through an
        /// IChemNotifySink_Event reference, which is how the example and tests use the bound
        /// provider.
        /// </summary>
        event IChemNotifySink_InitConnectionEventHandler IChemNotifySink_Event.InitConnection
        {
            add { add_InitConnection(value); }
            remove { remove_InitConnection(value); }
        }

        event IChemNotifySink_NotifyCreatedEventHandler IChemNotifySink_Event.NotifyCreated
        {
            add { add_NotifyCreated(value); }
            remove { remove_NotifyCreated(value); }
        }

        event IChemNotifySink_NotifyDeletedEventHandler IChemNotifySink_Event.NotifyDeleted
        {
            add { add_NotifyDeleted(value); }
            remove { remove_NotifyDeleted(value); }
        }

        event IChemNotifySink_NotifyChangedEventHandler IChemNotifySink_Event.NotifyChanged
        {
            add { add_NotifyChanged(value); }
            remove { remove_NotifyChanged(value); }
        }

        event IChemNotifySink_NotifyMovedEventHandler IChemNotifySink_Event.NotifyMoved
        {
            add { add_NotifyMoved(value); }
            remove { remove_NotifyMoved(value); }
        }

        event IChemNotifySink_NotifyExchangedEventHandler IChemNotifySink_Event.NotifyExchanged
        {
            add { add_NotifyExchanged(value); }
            remove { remove_NotifyExchanged(value); }
        }

        public void Finalize()
        {
            lock (this)
            {
                // With no connection point there is nothing to unadvise or release, so the method
                // returns without touching the server.
                if (m_ConnectionPoint == null)
                    return;

                // Unadvising comes before the release, so the server drops every sink even when
                // Marshal.ReleaseComObject then throws PlatformNotSupportedException off Windows.
                // The tests see this as zero advised sinks after the exception.
                foreach (IChemNotifySink_SinkHelper helper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
