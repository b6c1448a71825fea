/*
 * Runs the control's events end to end, much as a host program would. It builds the control and
 * its event provider, then adds and removes handlers on _IFGControlEvents_Event. After each step
 * it prints the control's Connections, and FireAll raises three events through every advised sink.
 * The expected counts are 3 after the three subscriptions, still 3 after removing a delegate that
 * was never added, then 2, then 0, then 1 after re-subscribing CameraConnected, and 0 after
 * Dispose.
 */
namespace FGControlExample
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using FGControlLib;
    using FGControlStub;

    /// <summary>
    /// Subscribes to the stand-in control's events through the library, as a program using the
    /// control would, and prints what each handler receives and how many connections are open.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            FGControl control = new FGControl();
            // What the runtime does for a COM object: the event interface names its provider,
            // which is created with the control.
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)typeof(_IFGControlEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            // NonPublic lets Activator reach the provider's constructor even if it is not public.
            // The control is its only constructor argument, and the provider casts it to a
            // connection point container.
            _IFGControlEvents_Event events = (_IFGControlEvents_Event)Activator.CreateInstance(attribute.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { control }, null);
            Print(control, "created");

            // The handlers are kept in variables so that the later -= calls pass these same
            // delegates; a new lambda there would match nothing.
            _IFGControlEvents_ImageReceivedExtEventHandler onImage = (camera, image) => Console.WriteLine("  ImageReceivedExt: camera {0}, image {1}", camera, image);
            _IFGControlEvents_CameraConnectedEventHandler onConnected = () => Console.WriteLine("  CameraConnected");
            _IFGControlEvents_MouseMoveEventHandler onMove = (x, y) => Console.WriteLine("  MouseMove: x {0}, y {1}", x, y);
            events.ImageReceivedExt += onImage;
            events.CameraConnected += onConnected;
            events.MouseMove += onMove;
            Print(control, "subscribed three handlers");
            // With value 1 this prints ImageReceivedExt camera 1, image 10, then CameraConnected,
            // then MouseMove x 100, y 200.
            FireAll(control, 1);

            // This lambda is a new delegate that was never added, so no connection is dropped and
            // Connections stays at 3.
            events.FrameDropped -= frames => Console.WriteLine("  FrameDropped: {0}", frames);
            Print(control, "removed a FrameDropped handler that was never added");

            events.CameraConnected -= onConnected;
            Print(control, "removed the CameraConnected handler");
            // After the removal only two sinks remain advised, so this prints ImageReceivedExt 2,
            // 20 and MouseMove 200, 400, and no CameraConnected line.
            FireAll(control, 2);

            events.ImageReceivedExt -= onImage;
            events.MouseMove -= onMove;
            Print(control, "removed the rest");

            events.CameraConnected += onConnected;
            Print(control, "subscribed CameraConnected again");
            // Only the re-added CameraConnected handler is advised, so only its line is printed
            // for value 3.
            FireAll(control, 3);

            ((IDisposable)events).Dispose();
            // Dispose unadvises every sink still open, so Connections drops from 1 to 0.
            Print(control, "disposed");
        }

        /// <summary>
        /// Derives each event's arguments from value: image = value*10, x = value*100, y =
        /// value*200.
        /// </summary>
        private static void FireAll(FGControl control, int value)
        {
            Console.WriteLine("fire with {0}:", value);
            // Fire hands each advised sink to the lambda in turn. A sink whose delegate for this
            // event is null does nothing, so only handlers of that event print.
            control.Fire(sink => sink.ImageReceivedExt(value, value * 10));
            control.Fire(sink => sink.CameraConnected());
            control.Fire(sink => sink.MouseMove(value * 100, value * 200));
        }

        private static void Print(FGControl control, string step)
        {
            Console.WriteLine("{0}: Connections = {1}", step, control.Connections);
        }
    }
}
