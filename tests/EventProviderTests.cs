/*
 * Tests the event provider against FGControl. Each test builds the provider the way the runtime
 * would, through the ComEventInterface attribute, and then subscribes handlers that append text to
 * m_Received. It raises events through Fire, which clears the list, calls every advised sink and
 * compares the list with the expected entries. Connections counts the sinks that are advised at
 * that moment. The tests check one connection per subscription, that each event reaches only its
 * own handlers, that removal, Dispose and re-adding behave correctly, and that a wrong container
 * is refused.
 */
namespace FGControlLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using FGControlStub;
    using Xunit;

    public class EventProviderTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test starts with a control that has
        /// no connections and an empty list.
        /// </summary>
        private readonly FGControl m_Control = new FGControl();
        private readonly List<string> m_Received = new List<string>();

        /// <summary>Creates the provider as the runtime does, through [ComEventInterface].</summary>
        private static _IFGControlEvents_Event CreateProvider(object container)
        {
            ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)typeof(_IFGControlEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            // Activator wraps any exception thrown by the constructor in
            // TargetInvocationException, which the last test unwraps.
            return (_IFGControlEvents_Event)Activator.CreateInstance(attribute.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { container }, null);
        }

        /// <summary>
        /// Passing no expected strings asserts that no handler ran at all, which the Dispose test
        /// relies on.
        /// </summary>
        private void Fire(Action<_IFGControlEvents> raise, params string[] expected)
        {
            m_Received.Clear();
            m_Control.Fire(raise);
            // Assert.Equal compares the sequences element by element in order. An extra entry from
            // a wrong delegate or a duplicate handler fails the test.
            Assert.Equal(expected, m_Received);
        }

        [Fact]
        public void EachEventReachesOnlyItsOwnHandler()
        {
            _IFGControlEvents_Event events = CreateProvider(m_Control);
            events.ImageReceived += image => m_Received.Add("ImageReceived " + image);
            events.CameraConnected += () => m_Received.Add("CameraConnected");
            events.CameraDisconnected += () => m_Received.Add("CameraDisconnected");
            events.JobCompleted += job => m_Received.Add("JobCompleted " + job);
            events.DeviceEventCallback += e => m_Received.Add("DeviceEventCallback " + e);
            events.LButtonDown += (x, y) => m_Received.Add("LButtonDown " + x + " " + y);
            events.RButtonDown += (x, y) => m_Received.Add("RButtonDown " + x + " " + y);
            events.LButtonUp += (x, y) => m_Received.Add("LButtonUp " + x + " " + y);
            events.RButtonUp += (x, y) => m_Received.Add("RButtonUp " + x + " " + y);
            events.MouseMove += (x, y) => m_Received.Add("MouseMove " + x + " " + y);
            events.ImageReceivedExt += (camera, image) => m_Received.Add("ImageReceivedExt " + camera + " " + image);
            events.CameraConnectedExt += camera => m_Received.Add("CameraConnectedExt " + camera);
            events.CameraDisconnectedExt += camera => m_Received.Add("CameraDisconnectedExt " + camera);
            events.FrameDropped += frames => m_Received.Add("FrameDropped " + frames);
            events.LButtonDBClick += (x, y) => m_Received.Add("LButtonDBClick " + x + " " + y);
            events.RButtonDBClick += (x, y) => m_Received.Add("RButtonDBClick " + x + " " + y);
            events.FrameDroppedExt += (camera, frames) => m_Received.Add("FrameDroppedExt " + camera + " " + frames);
            // There are 17 connections because each of the 17 subscriptions advises its own sink.
            Assert.Equal(17, m_Control.Connections);

            // Each raise must produce exactly one entry. A helper calling the wrong delegate would
            // add a second entry or the wrong text.
            Fire(sink => sink.ImageReceived(1), "ImageReceived 1");
            Fire(sink => sink.CameraConnected(), "CameraConnected");
            Fire(sink => sink.CameraDisconnected(), "CameraDisconnected");
            Fire(sink => sink.JobCompleted(4), "JobCompleted 4");
            Fire(sink => sink.DeviceEventCallback(5), "DeviceEventCallback 5");
            Fire(sink => sink.LButtonDown(6, 7), "LButtonDown 6 7");
            Fire(sink => sink.RButtonDown(8, 9), "RButtonDown 8 9");
            Fire(sink => sink.LButtonUp(10, 11), "LButtonUp 10 11");
            Fire(sink => sink.RButtonUp(12, 13), "RButtonUp 12 13");
            Fire(sink => sink.MouseMove(14, 15), "MouseMove 14 15");
            Fire(sink => sink.ImageReceivedExt(16, 17), "ImageReceivedExt 16 17");
            Fire(sink => sink.CameraConnectedExt(18), "CameraConnectedExt 18");
            Fire(sink => sink.CameraDisconnectedExt(19), "CameraDisconnectedExt 19");
            Fire(sink => sink.FrameDropped(20), "FrameDropped 20");
            Fire(sink => sink.LButtonDBClick(21, 22), "LButtonDBClick 21 22");
            Fire(sink => sink.RButtonDBClick(23, 24), "RButtonDBClick 23 24");
            Fire(sink => sink.FrameDroppedExt(25, 26), "FrameDroppedExt 25 26");
        }

        [Fact]
        public void RemovingAHandlerDropsOnlyItsOwnConnection()
        {
            _IFGControlEvents_Event events = CreateProvider(m_Control);
            _IFGControlEvents_JobCompletedEventHandler first = job => m_Received.Add("first " + job);
            _IFGControlEvents_JobCompletedEventHandler second = job => m_Received.Add("second " + job);
            events.JobCompleted += first;
            // Adding first twice opens two connections, so up to here first would run twice.
            events.JobCompleted += first;
            events.JobCompleted += second;
            events.DeviceEventCallback += e => m_Received.Add("device " + e);

            // A new lambda matches no connection, so the count stays at 4: first twice, second
            // once, and device once.
            events.JobCompleted -= job => m_Received.Add("never added " + job);
            Assert.Equal(4, m_Control.Connections);
            events.JobCompleted -= first;
            Assert.Equal(3, m_Control.Connections);
            // One connection for first is still open, so first runs once and second runs once.
            Fire(sink => sink.JobCompleted(1), "first 1", "second 1");
            // This removes the other connection for first, leaving only the second and device
            // sinks.
            events.JobCompleted -= first;
            Fire(sink => sink.JobCompleted(2), "second 2");
            // DeviceEventCallback is unaffected by the JobCompleted removals.
            Fire(sink => sink.DeviceEventCallback(3), "device 3");
        }

        [Fact]
        public void RemovingTheLastHandlerClosesTheConnectionAndAddingOpensItAgain()
        {
            _IFGControlEvents_Event events = CreateProvider(m_Control);
            _IFGControlEvents_FrameDroppedEventHandler handler = frames => m_Received.Add("FrameDropped " + frames);
            events.FrameDropped += handler;
            events.FrameDropped -= handler;
            // Removing the only handler brings Connections to 0.
            Assert.Equal(0, m_Control.Connections);

            events.FrameDropped += handler;
            // Adding after the last removal must open a fresh connection, and firing shows it
            // delivers.
            Assert.Equal(1, m_Control.Connections);
            Fire(sink => sink.FrameDropped(1), "FrameDropped 1");
        }

        [Fact]
        public void DisposeUnadvisesEveryHandler()
        {
            _IFGControlEvents_Event events = CreateProvider(m_Control);
            events.MouseMove += (x, y) => m_Received.Add("MouseMove");
            // These are two distinct lambda instances, so there are two MouseMove connections and
            // three connections in total.
            events.MouseMove += (x, y) => m_Received.Add("MouseMove");
            events.CameraConnected += () => m_Received.Add("CameraConnected");

            ((IDisposable)events).Dispose();
            Assert.Equal(0, m_Control.Connections);
            // Nothing is expected, because no sink remains advised to receive the call.
            Fire(sink => sink.MouseMove(1, 2));
            Fire(sink => sink.CameraConnected());
        }

        [Fact]
        public void AContainerThatIsNoConnectionPointContainerIsRefused()
        {
            // A plain object is not a connection point container. The test expects the
            // constructor's failure to be an InvalidCastException wrapped by Activator.
            TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => CreateProvider(new object()));
            Assert.IsType<InvalidCastException>(e.InnerException);
        }
    }
}
