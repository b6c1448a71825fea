/*
 * Declares the .NET events that a program subscribes to instead of implementing _IFGControlEvents
 * itself. The ComEventInterface attribute names the provider class that the runtime, or Activator
 * in the example and tests, creates with the control. Each event here has the same name as a
 * method of _IFGControlEvents and a delegate with that method's parameters. The sink helper calls
 * that delegate when the control calls the method. ComVisible(false) keeps the interface out of
 * what COM sees.
 */
namespace FGControlLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET events of the control. ComEventInterface tells the runtime which provider to
    /// create for a control and hand the control to.
    /// </summary>
    [ComEventInterface(typeof(_IFGControlEvents), typeof(_IFGControlEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IFGControlEvents_Event
    {
        /// <summary>
        /// ImageReceived and ImageReceivedExt are separate events with separate delegate fields in
        /// the sink helper. Raising one never reaches the other's handlers, as
        /// EachEventReachesOnlyItsOwnHandler checks.
        /// </summary>
        event _IFGControlEvents_ImageReceivedEventHandler ImageReceived;
        event _IFGControlEvents_CameraConnectedEventHandler CameraConnected;
        event _IFGControlEvents_CameraDisconnectedEventHandler CameraDisconnected;
        event _IFGControlEvents_JobCompletedEventHandler JobCompleted;
        event _IFGControlEvents_DeviceEventCallbackEventHandler DeviceEventCallback;
        event _IFGControlEvents_LButtonDownEventHandler LButtonDown;
        event _IFGControlEvents_RButtonDownEventHandler RButtonDown;
        event _IFGControlEvents_LButtonUpEventHandler LButtonUp;
        event _IFGControlEvents_RButtonUpEventHandler RButtonUp;
        event _IFGControlEvents_MouseMoveEventHandler MouseMove;
        event _IFGControlEvents_ImageReceivedExtEventHandler ImageReceivedExt;
        event _IFGControlEvents_CameraConnectedExtEventHandler CameraConnectedExt;
        event _IFGControlEvents_CameraDisconnectedExtEventHandler CameraDisconnectedExt;
        event _IFGControlEvents_FrameDroppedEventHandler FrameDropped;
        event _IFGControlEvents_LButtonDBClickEventHandler LButtonDBClick;
        event _IFGControlEvents_RButtonDBClickEventHandler RButtonDBClick;
        /// <summary>
        /// FrameDroppedExt takes the camera first and the frame count second, in the same order as
        /// the interface method.
        /// </summary>
        event _IFGControlEvents_FrameDroppedExtEventHandler FrameDroppedExt;
    }
}
