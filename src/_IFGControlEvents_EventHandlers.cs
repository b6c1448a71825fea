/*
 * Gives each event its delegate type. The parameter lists must match the _IFGControlEvents methods
 * in count, type and order, because the sink helper passes the arguments it receives straight
 * through. Each int is 32 bits wide, the same width as the control's long.
 */
namespace FGControlLib
{
    // One delegate per event of _IFGControlEvents, with the parameters of its method there.
    public delegate void _IFGControlEvents_ImageReceivedEventHandler(int Image);
    /// <summary>
    /// The parameterless delegates match the events that carry no data. Their handlers learn only
    /// that the event happened.
    /// </summary>
    public delegate void _IFGControlEvents_CameraConnectedEventHandler();
    public delegate void _IFGControlEvents_CameraDisconnectedEventHandler();
    public delegate void _IFGControlEvents_JobCompletedEventHandler(int Job);
    public delegate void _IFGControlEvents_DeviceEventCallbackEventHandler(int Event);
    public delegate void _IFGControlEvents_LButtonDownEventHandler(int X, int Y);
    public delegate void _IFGControlEvents_RButtonDownEventHandler(int X, int Y);
    public delegate void _IFGControlEvents_LButtonUpEventHandler(int X, int Y);
    public delegate void _IFGControlEvents_RButtonUpEventHandler(int X, int Y);
    public delegate void _IFGControlEvents_MouseMoveEventHandler(int X, int Y);
    /// <summary>
    /// Camera comes before Image, so a handler written (image, camera) would see the two values
    /// swapped.
    /// </summary>
    public delegate void _IFGControlEvents_ImageReceivedExtEventHandler(int Camera, int Image);
    public delegate void _IFGControlEvents_CameraConnectedExtEventHandler(int Camera);
    public delegate void _IFGControlEvents_CameraDisconnectedExtEventHandler(int Camera);
    public delegate void _IFGControlEvents_FrameDroppedEventHandler(int Frames);
    public delegate void _IFGControlEvents_LButtonDBClickEventHandler(int X, int Y);
    public delegate void _IFGControlEvents_RButtonDBClickEventHandler(int X, int Y);
    public delegate void _IFGControlEvents_FrameDroppedExtEventHandler(int Camera, int Frames);
}
