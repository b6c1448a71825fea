namespace FGControlLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's event interface. The provider asks the control for the connection point of
    /// this IID, the sink helper implements it, and the control calls it to raise each event.
    /// int stands for the control's long.
    /// </summary>
    [ComImport]
    [Guid("A86AF689-76E2-416B-8609-C580C0737A7F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IFGControlEvents
    {
        [DispId(1)]
        void ImageReceived(int Image);
        [DispId(2)]
        void CameraConnected();
        [DispId(3)]
        void CameraDisconnected();
        [DispId(4)]
        void JobCompleted(int Job);
        [DispId(5)]
        void DeviceEventCallback(int Event);
        [DispId(6)]
        void LButtonDown(int X, int Y);
        [DispId(7)]
        void RButtonDown(int X, int Y);
        [DispId(8)]
        void LButtonUp(int X, int Y);
        [DispId(9)]
        void RButtonUp(int X, int Y);
        [DispId(10)]
        void MouseMove(int X, int Y);
        [DispId(11)]
        void ImageReceivedExt(int Camera, int Image);
        [DispId(12)]
        void CameraConnectedExt(int Camera);
        [DispId(13)]
        void CameraDisconnectedExt(int Camera);
        [DispId(14)]
        void FrameDropped(int Frames);
        [DispId(15)]
        void LButtonDBClick(int X, int Y);
        [DispId(16)]
        void RButtonDBClick(int X, int Y);
        [DispId(17)]
        void FrameDroppedExt(int Camera, int Frames);
    }
}
