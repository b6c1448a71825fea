/*
 * Receives the control's event calls and turns each one into a .NET delegate call. The control
 * sees each helper as one advised sink and calls every _IFGControlEvents method on it. The helper
 * invokes only the delegate field that is set, so calls for events it was not created for are
 * ignored. For example, in RemovingAHandlerDropsOnlyItsOwnConnection, JobCompleted(1) reaches all
 * three advised sinks. The two JobCompleted helpers add "first 1" and "second 1", and the
 * DeviceEventCallback helper has a null m_JobCompletedDelegate and stays silent.
 */
namespace FGControlLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sink advised for one subscription. The provider sets m_dwCookie and one delegate
    /// field; each event method calls its own delegate when that field is set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _IFGControlEvents_SinkHelper : _IFGControlEvents
    {
        /// <summary>
        /// This holds the cookie that Advise returned when this helper was advised, and Finalize
        /// passes it back to Unadvise. It must not change while the helper is advised, or the
        /// matching connection cannot be closed.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// These are public fields that code outside the class reads and writes. A null field means
        /// this helper ignores that event.
        /// </summary>
        public _IFGControlEvents_ImageReceivedEventHandler m_ImageReceivedDelegate;
        public _IFGControlEvents_CameraConnectedEventHandler m_CameraConnectedDelegate;
        public _IFGControlEvents_CameraDisconnectedEventHandler m_CameraDisconnectedDelegate;
        public _IFGControlEvents_JobCompletedEventHandler m_JobCompletedDelegate;
        public _IFGControlEvents_DeviceEventCallbackEventHandler m_DeviceEventCallbackDelegate;
        public _IFGControlEvents_LButtonDownEventHandler m_LButtonDownDelegate;
        public _IFGControlEvents_RButtonDownEventHandler m_RButtonDownDelegate;
        public _IFGControlEvents_LButtonUpEventHandler m_LButtonUpDelegate;
        public _IFGControlEvents_RButtonUpEventHandler m_RButtonUpDelegate;
        public _IFGControlEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _IFGControlEvents_ImageReceivedExtEventHandler m_ImageReceivedExtDelegate;
        public _IFGControlEvents_CameraConnectedExtEventHandler m_CameraConnectedExtDelegate;
        public _IFGControlEvents_CameraDisconnectedExtEventHandler m_CameraDisconnectedExtDelegate;
        public _IFGControlEvents_FrameDroppedEventHandler m_FrameDroppedDelegate;
        public _IFGControlEvents_LButtonDBClickEventHandler m_LButtonDBClickDelegate;
        public _IFGControlEvents_RButtonDBClickEventHandler m_RButtonDBClickDelegate;
        public _IFGControlEvents_FrameDroppedExtEventHandler m_FrameDroppedExtDelegate;

        public void ImageReceived(int Image)
        {
            // Without this check, every helper advised for a different event would throw
            // NullReferenceException here. FGControl.Fire does not catch, so that would stop the
            // raise before it reached the remaining sinks.
            if (m_ImageReceivedDelegate != null)
            {
                // An exception thrown by the handler is not caught here, so it propagates into the
                // control's call that raised the event.
                m_ImageReceivedDelegate(Image);
            }
        }

        public void CameraConnected()
        {
            if (m_CameraConnectedDelegate != null)
            {
                m_CameraConnectedDelegate();
            }
        }

        public void CameraDisconnected()
        {
            if (m_CameraDisconnectedDelegate != null)
            {
                m_CameraDisconnectedDelegate();
            }
        }

        public void JobCompleted(int Job)
        {
            if (m_JobCompletedDelegate != null)
            {
                m_JobCompletedDelegate(Job);
            }
        }

        public void DeviceEventCallback(int Event)
        {
            if (m_DeviceEventCallbackDelegate != null)
            {
                m_DeviceEventCallbackDelegate(Event);
            }
        }

        public void LButtonDown(int X, int Y)
        {
            if (m_LButtonDownDelegate != null)
            {
                m_LButtonDownDelegate(X, Y);
            }
        }

        public void RButtonDown(int X, int Y)
        {
            if (m_RButtonDownDelegate != null)
            {
                m_RButtonDownDelegate(X, Y);
            }
        }

        public void LButtonUp(int X, int Y)
        {
            if (m_LButtonUpDelegate != null)
            {
                m_LButtonUpDelegate(X, Y);
            }
        }

        public void RButtonUp(int X, int Y)
        {
            if (m_RButtonUpDelegate != null)
            {
                m_RButtonUpDelegate(X, Y);
            }
        }

        public void MouseMove(int X, int Y)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(X, Y);
            }
        }

        public void ImageReceivedExt(int Camera, int Image)
        {
            if (m_ImageReceivedExtDelegate != null)
            {
                // The arguments pass through unchanged and in order. FireAll with value 2 calls
                // ImageReceivedExt(2, 20), so the handler receives camera 2 and image 20.
                m_ImageReceivedExtDelegate(Camera, Image);
            }
        }

        public void CameraConnectedExt(int Camera)
        {
            if (m_CameraConnectedExtDelegate != null)
            {
                m_CameraConnectedExtDelegate(Camera);
            }
        }

        public void CameraDisconnectedExt(int Camera)
        {
            if (m_CameraDisconnectedExtDelegate != null)
            {
                m_CameraDisconnectedExtDelegate(Camera);
            }
        }

        public void FrameDropped(int Frames)
        {
            if (m_FrameDroppedDelegate != null)
            {
                m_FrameDroppedDelegate(Frames);
            }
        }

        public void LButtonDBClick(int X, int Y)
        {
            if (m_LButtonDBClickDelegate != null)
            {
                m_LButtonDBClickDelegate(X, Y);
            }
        }

        public void RButtonDBClick(int X, int Y)
        {
            if (m_RButtonDBClickDelegate != null)
            {
                m_RButtonDBClickDelegate(X, Y);
            }
        }

        public void FrameDroppedExt(int Camera, int Frames)
        {
            // A helper created for another event, even FrameDropped, has this field null and
            // ignores the call. FrameDropped and FrameDroppedExt reach separate handlers.
            if (m_FrameDroppedExtDelegate != null)
            {
                m_FrameDroppedExtDelegate(Camera, Frames);
            }
        }
    }
}
