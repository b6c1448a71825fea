/*
 * Maps .NET event subscriptions for the control's event interface onto COM connection-point
 * advisories. Each add_ method finds the connection point on the container the first time it is
 * needed, creates a new sink helper, advises it and records it in one list shared by every event.
 * Each remove_ method finds the first helper holding an equal delegate for its event, unadvises
 * that helper's cookie and drops it from the list. The connection point and the list are created
 * together on the first subscription and released together when the last helper of any event goes,
 * so the next add starts over. Every add and remove locks on the instance, so these calls never
 * interleave.
 */
namespace FGControlLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IFGControlEvents_EventProvider : _IFGControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared. Init asks it for the connection point
        /// each time the provider goes from no subscriptions to one.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscription, whatever the event. Its total count, not a
        /// per-event count, decides when the connection point is released. It is null before the
        /// first add and again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null whenever nothing is subscribed. Each add_ method uses that null as its signal to
        /// call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add_ methods, inside their lock, when m_ConnectionPoint is null. It
        /// always builds a new list, so helpers from an earlier, released connection never carry
        /// over.
        /// </summary>
        private void Init()
        {
            // The interface ID passed to FindConnectionPoint.
            Guid eventsGuid = typeof(_IFGControlEvents).GUID;
            // The connection point found here serves every event type, because all of them share
            // one events interface.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
            // Replaces the null left behind by Init never having run, or by the last removal.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call creates its own helper and makes its own Advise, even if the same handler is
        /// already subscribed. Adding a handler twice therefore gives two helpers with two cookies,
        /// and it takes two removes to undo both.
        /// </summary>
        public void add_ImageReceived(_IFGControlEvents_ImageReceivedEventHandler handler)
        {
            // Locking on the instance serializes this call with every other add and remove here.
            // That keeps the null tests on the fields and the changes to the shared list
            // consistent with each other.
            lock (this)
            {
                // Add tests the connection point while remove tests the list. Init sets both
                // fields and the last removal clears both, so the two tests always agree.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Each helper gets exactly one delegate field set. The rest stay null, and that
                // lets the remove_ methods skip helpers made for other events.
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                // If Advise throws, the helper has not yet been added to the list, so nothing
                // needs undoing. When this is the first subscription, Init has already run and its
                // result stays in place.
                // The cookie is the only handle Unadvise accepts; the matching remove_ passes it
                // back to drop exactly this connection.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                // The handler is stored only after Advise returns, so the helper already holds its
                // cookie when it enters the list.
                sinkHelper.m_ImageReceivedDelegate = handler;
                // From here on this subscription counts toward the total that decides when the
                // connection point is released.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Walks the shared list in order and acts only on the first helper whose ImageReceived
        /// delegate equals the handler. A handler that was never added, or a call made before any
        /// add, changes nothing. Delegate equality compares target and method, so a new delegate
        /// built for the same method and object still matches.
        /// </summary>
        public void remove_ImageReceived(_IFGControlEvents_ImageReceivedEventHandler handler)
        {
            lock (this)
            {
                // The list is null when nothing is subscribed, for example before the first add or
                // after the last removal has released the connection.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before the removal, so it includes the helper about to
                    // go. Example: with ImageReceived and MouseMove subscribed it is 2, and the
                    // connection stays. Once only one helper remains it is 1, and the connection
                    // point is released.
                    int helperCount = m_aEventSinkHelpers.Count;
                    // Every match ends the loop with a break. RemoveAt therefore never shifts the
                    // list under an index still in use, and the count read before the removal is
                    // never used after it.
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null check skips helpers created for other events, whose
                        // ImageReceived field was never set.
                        if (sinkHelper.m_ImageReceivedDelegate != null && sinkHelper.m_ImageReceivedDelegate.Equals(handler))
                        {
                            // The helper leaves the list before Unadvise is called. If Unadvise
                            // throws, the list no longer holds this helper.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count above one means at least one helper, of this or any other
                            // event, still depends on the connection point.
                            if (helperCount > 1)
                            {
                                break;
                            }
                            // This was the only helper left. ReleaseComObject drops the runtime
                            // callable wrapper's reference to the connection point now, instead of
                            // waiting for garbage collection.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Clearing both fields returns the provider to its unsubscribed state.
                            // The next add_ call will run Init, look up the connection point again
                            // and start a new list.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Follows the same steps as add_ImageReceived. Only the helper field that takes the
        /// handler differs, and that field is what ties the helper to CameraConnected.
        /// </summary>
        public void add_CameraConnected(_IFGControlEvents_CameraConnectedEventHandler handler)
        {
            lock (this)
            {
                // Init runs only if no event of any type is subscribed yet. Example: after
                // add_ImageReceived, this call reuses that connection point, and the list grows
                // from 1 to 2.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_CameraConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches on the CameraConnected field only. A helper made by another add_ method is never
        /// removed here, even when the list holds it.
        /// </summary>
        public void remove_CameraConnected(_IFGControlEvents_CameraConnectedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // Here the count likewise covers helpers of every event type, not only
                    // CameraConnected ones.
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_CameraConnectedDelegate != null && sinkHelper.m_CameraConnectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers a CameraDisconnected handler through a new helper with its own cookie, on the
        /// shared connection point.
        /// </summary>
        public void add_CameraDisconnected(_IFGControlEvents_CameraDisconnectedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                // The cookie comes back through the out argument straight into the helper's field,
                // so no other copy of it exists.
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_CameraDisconnectedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Searches and releases in the same way as remove_ImageReceived, matching on the
        /// CameraDisconnected field.
        /// </summary>
        public void remove_CameraDisconnected(_IFGControlEvents_CameraDisconnectedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_CameraDisconnectedDelegate != null && sinkHelper.m_CameraDisconnectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            // Reached only when the count taken at the start was 1, meaning the
                            // list is now empty.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Example: adding the same JobCompleted handler twice leaves two helpers in the list, and
        /// the count is 2.
        /// </summary>
        public void add_JobCompleted(_IFGControlEvents_JobCompletedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_JobCompletedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Continuing that example, the first remove sees a count of 2, unadvises one helper and
        /// keeps the connection. The second sees 1, unadvises the other and releases the connection
        /// point.
        /// </summary>
        public void remove_JobCompleted(_IFGControlEvents_JobCompletedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Because the loop stops at the first match, each call removes at most one
                        // subscription, even when several helpers hold equal delegates.
                        if (sinkHelper.m_JobCompletedDelegate != null && sinkHelper.m_JobCompletedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers a DeviceEventCallback handler. The helper is advised before it is stored in
        /// the list.
        /// </summary>
        public void add_DeviceEventCallback(_IFGControlEvents_DeviceEventCallbackEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_DeviceEventCallbackDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches on the DeviceEventCallback field, with the same release rule as the other
        /// remove_ methods.
        /// </summary>
        public void remove_DeviceEventCallback(_IFGControlEvents_DeviceEventCallbackEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        // The cast holds because only the add_ methods insert into this list, and
                        // every one of them inserts a sink helper.
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_DeviceEventCallbackDelegate != null && sinkHelper.m_DeviceEventCallbackDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers an LButtonDown handler on the shared connection point and creates that
        /// connection point first if none exists yet.
        /// </summary>
        public void add_LButtonDown(_IFGControlEvents_LButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_LButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes one LButtonDown subscription. If it was the last subscription of any kind, the
        /// connection point is released too.
        /// </summary>
        public void remove_LButtonDown(_IFGControlEvents_LButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_LButtonDownDelegate != null && sinkHelper.m_LButtonDownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                // Leaving through this break keeps the connection point and the
                                // list in place for the helpers that remain.
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers an RButtonDown handler through a new helper and cookie.
        /// </summary>
        public void add_RButtonDown(_IFGControlEvents_RButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_RButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches on the RButtonDown field and releases the connection only when the count before
        /// removal was 1.
        /// </summary>
        public void remove_RButtonDown(_IFGControlEvents_RButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RButtonDownDelegate != null && sinkHelper.m_RButtonDownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers an LButtonUp handler through a new helper and cookie.
        /// </summary>
        public void add_LButtonUp(_IFGControlEvents_LButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_LButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches on the LButtonUp field and releases the connection only when the count before
        /// removal was 1.
        /// </summary>
        public void remove_LButtonUp(_IFGControlEvents_LButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_LButtonUpDelegate != null && sinkHelper.m_LButtonUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers an RButtonUp handler through a new helper and cookie.
        /// </summary>
        public void add_RButtonUp(_IFGControlEvents_RButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_RButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches on the RButtonUp field and releases the connection only when the count before
        /// removal was 1.
        /// </summary>
        public void remove_RButtonUp(_IFGControlEvents_RButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RButtonUpDelegate != null && sinkHelper.m_RButtonUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers a MouseMove handler through a new helper and cookie.
        /// </summary>
        public void add_MouseMove(_IFGControlEvents_MouseMoveEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Matches on the MouseMove field and releases the connection only when the count before
        /// removal was 1.
        /// </summary>
        public void remove_MouseMove(_IFGControlEvents_MouseMoveEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_MouseMoveDelegate != null && sinkHelper.m_MouseMoveDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers an ImageReceivedExt handler. It gets a helper separate from any ImageReceived
        /// subscription.
        /// </summary>
        public void add_ImageReceivedExt(_IFGControlEvents_ImageReceivedExtEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_ImageReceivedExtDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Compares only the ImageReceivedExt field, so ImageReceived helpers in the list are left
        /// alone.
        /// </summary>
        public void remove_ImageReceivedExt(_IFGControlEvents_ImageReceivedExtEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_ImageReceivedExtDelegate != null && sinkHelper.m_ImageReceivedExtDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers a CameraConnectedExt handler through a new helper and cookie, kept apart from
        /// CameraConnected helpers.
        /// </summary>
        public void add_CameraConnectedExt(_IFGControlEvents_CameraConnectedExtEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_CameraConnectedExtDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Compares only the CameraConnectedExt field and releases the connection when the count
        /// before removal was 1.
        /// </summary>
        public void remove_CameraConnectedExt(_IFGControlEvents_CameraConnectedExtEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_CameraConnectedExtDelegate != null && sinkHelper.m_CameraConnectedExtDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers a CameraDisconnectedExt handler through a new helper and cookie.
        /// </summary>
        public void add_CameraDisconnectedExt(_IFGControlEvents_CameraDisconnectedExtEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_CameraDisconnectedExtDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Compares only the CameraDisconnectedExt field and releases the connection when the count
        /// before removal was 1.
        /// </summary>
        public void remove_CameraDisconnectedExt(_IFGControlEvents_CameraDisconnectedExtEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_CameraDisconnectedExtDelegate != null && sinkHelper.m_CameraDisconnectedExtDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers a FrameDropped handler through a new helper and cookie.
        /// </summary>
        public void add_FrameDropped(_IFGControlEvents_FrameDroppedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FrameDroppedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Compares only the FrameDropped field and releases the connection when the count before
        /// removal was 1.
        /// </summary>
        public void remove_FrameDropped(_IFGControlEvents_FrameDroppedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_FrameDroppedDelegate != null && sinkHelper.m_FrameDroppedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers an LButtonDBClick handler through a new helper and cookie.
        /// </summary>
        public void add_LButtonDBClick(_IFGControlEvents_LButtonDBClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_LButtonDBClickDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Compares only the LButtonDBClick field and releases the connection when the count before
        /// removal was 1.
        /// </summary>
        public void remove_LButtonDBClick(_IFGControlEvents_LButtonDBClickEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_LButtonDBClickDelegate != null && sinkHelper.m_LButtonDBClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers an RButtonDBClick handler through a new helper and cookie.
        /// </summary>
        public void add_RButtonDBClick(_IFGControlEvents_RButtonDBClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_RButtonDBClickDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Compares only the RButtonDBClick field and releases the connection when the count before
        /// removal was 1.
        /// </summary>
        public void remove_RButtonDBClick(_IFGControlEvents_RButtonDBClickEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_RButtonDBClickDelegate != null && sinkHelper.m_RButtonDBClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// Registers a FrameDroppedExt handler through a new helper and cookie.
        /// </summary>
        public void add_FrameDroppedExt(_IFGControlEvents_FrameDroppedExtEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IFGControlEvents_SinkHelper sinkHelper = new _IFGControlEvents_SinkHelper();
                m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_FrameDroppedExtDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Compares only the FrameDroppedExt field and releases the connection when the count
        /// before removal was 1.
        /// </summary>
        public void remove_FrameDroppedExt(_IFGControlEvents_FrameDroppedExtEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i ++)
                    {
                        _IFGControlEvents_SinkHelper sinkHelper = (_IFGControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_FrameDroppedExtDelegate != null && sinkHelper.m_FrameDroppedExtDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (helperCount > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container. No connection point is looked up and no list is built until
        /// the first add_ call.
        /// </summary>
        public _IFGControlEvents_EventProvider (object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer. For a COM object, the runtime asks the object itself for
            // that interface.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the finalizer's work directly, then tells the runtime not to run it again during
        /// garbage collection.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            // This comes after Finalize returns, so if Finalize throws, the object stays
            // registered for finalization.
            GC.SuppressFinalize(this);
        }
    }

}
