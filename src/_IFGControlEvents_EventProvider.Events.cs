/*
 * Gives the provider its .NET events and its teardown. Each += or -= on an _IFGControlEvents_Event
 * event goes through the explicit accessor here to the matching add_ or remove_ method. The tests
 * show these advising one sink helper on the control per add and unadvising one per matching
 * remove. Finalize closes whatever is still open under the provider's lock: it unadvises each
 * helper's cookie, releases the connection point and clears both fields.
 */
namespace FGControlLib
{
    using System.Runtime.InteropServices;

    internal sealed partial class _IFGControlEvents_EventProvider
    {
        // C# does not let the public add_/remove_ methods implement the events of
        // _IFGControlEvents_Event, so each event is implemented explicitly and hands on to them.

        event _IFGControlEvents_ImageReceivedEventHandler _IFGControlEvents_Event.ImageReceived
        {
            // The tests expect every += to open one more connection, even for a delegate already
            // added. Adding the same handler twice therefore makes it run twice per event.
            add { add_ImageReceived(value); }
            // The tests expect each -= to drop one connection holding an equal delegate. A
            // delegate that was never added changes nothing, and removing the last handler leaves
            // the control with no connections.
            remove { remove_ImageReceived(value); }
        }

        event _IFGControlEvents_CameraConnectedEventHandler _IFGControlEvents_Event.CameraConnected
        {
            add { add_CameraConnected(value); }
            remove { remove_CameraConnected(value); }
        }

        event _IFGControlEvents_CameraDisconnectedEventHandler _IFGControlEvents_Event.CameraDisconnected
        {
            add { add_CameraDisconnected(value); }
            remove { remove_CameraDisconnected(value); }
        }

        event _IFGControlEvents_JobCompletedEventHandler _IFGControlEvents_Event.JobCompleted
        {
            add { add_JobCompleted(value); }
            remove { remove_JobCompleted(value); }
        }

        event _IFGControlEvents_DeviceEventCallbackEventHandler _IFGControlEvents_Event.DeviceEventCallback
        {
            add { add_DeviceEventCallback(value); }
            remove { remove_DeviceEventCallback(value); }
        }

        event _IFGControlEvents_LButtonDownEventHandler _IFGControlEvents_Event.LButtonDown
        {
            add { add_LButtonDown(value); }
            remove { remove_LButtonDown(value); }
        }

        event _IFGControlEvents_RButtonDownEventHandler _IFGControlEvents_Event.RButtonDown
        {
            add { add_RButtonDown(value); }
            remove { remove_RButtonDown(value); }
        }

        event _IFGControlEvents_LButtonUpEventHandler _IFGControlEvents_Event.LButtonUp
        {
            add { add_LButtonUp(value); }
            remove { remove_LButtonUp(value); }
        }

        event _IFGControlEvents_RButtonUpEventHandler _IFGControlEvents_Event.RButtonUp
        {
            add { add_RButtonUp(value); }
            remove { remove_RButtonUp(value); }
        }

        event _IFGControlEvents_MouseMoveEventHandler _IFGControlEvents_Event.MouseMove
        {
            add { add_MouseMove(value); }
            remove { remove_MouseMove(value); }
        }

        event _IFGControlEvents_ImageReceivedExtEventHandler _IFGControlEvents_Event.ImageReceivedExt
        {
            // The tests assert that this accessor, like the others, touches only connections for
            // its own event.
            add { add_ImageReceivedExt(value); }
            remove { remove_ImageReceivedExt(value); }
        }

        event _IFGControlEvents_CameraConnectedExtEventHandler _IFGControlEvents_Event.CameraConnectedExt
        {
            add { add_CameraConnectedExt(value); }
            remove { remove_CameraConnectedExt(value); }
        }

        event _IFGControlEvents_CameraDisconnectedExtEventHandler _IFGControlEvents_Event.CameraDisconnectedExt
        {
            add { add_CameraDisconnectedExt(value); }
            remove { remove_CameraDisconnectedExt(value); }
        }

        event _IFGControlEvents_FrameDroppedEventHandler _IFGControlEvents_Event.FrameDropped
        {
            add { add_FrameDropped(value); }
            remove { remove_FrameDropped(value); }
        }

        event _IFGControlEvents_LButtonDBClickEventHandler _IFGControlEvents_Event.LButtonDBClick
        {
            add { add_LButtonDBClick(value); }
            remove { remove_LButtonDBClick(value); }
        }

        event _IFGControlEvents_RButtonDBClickEventHandler _IFGControlEvents_Event.RButtonDBClick
        {
            add { add_RButtonDBClick(value); }
            remove { remove_RButtonDBClick(value); }
        }

        event _IFGControlEvents_FrameDroppedExtEventHandler _IFGControlEvents_Event.FrameDroppedExt
        {
            add { add_FrameDroppedExt(value); }
            remove { remove_FrameDroppedExt(value); }
        }

        /// <summary>
        /// The cleanup that Dispose runs: unadvises every helper's cookie, releases the connection
        /// point and nulls both fields, the same end state as the last remove_. A plain method,
        /// since C# forbids calling a destructor (warning CS0465).
        /// </summary>
        public void Finalize()
        {
            // Holding the provider's own monitor means two threads calling this at once cannot
            // unadvise the same cookies twice.
            lock (this)
            {
                // After one teardown the field is null, so a repeated call does nothing.
                if (m_ConnectionPoint != null)
                {
                    foreach (_IFGControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        // This hands back the cookie that Advise returned for this helper.
                        // FGControl's Unadvise throws COMException for a cookie it does not hold,
                        // and that would leave the loop part way through.
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // Marshal.ReleaseComObject accepts only a runtime callable wrapper, so the
                    // control must hand out its connection point as a COM object.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Both fields are cleared together, so a later call finds the guard false.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
