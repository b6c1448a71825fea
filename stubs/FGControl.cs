// Stand-in for the frame-grabber ActiveX control, which is a Windows control with a camera behind
// it and can't run here. It is only the control's event source: a connection point container with
// one connection point for _IFGControlEvents, and Fire to raise an event as the control does.
namespace FGControlStub
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using FGControlLib;

    public class FGControl : IConnectionPointContainer
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly ConnectionPoint m_ConnectionPoint = new ConnectionPoint();

        /// <summary>The number of sinks advised now.</summary>
        public int Connections
        {
            get { return m_ConnectionPoint.m_Sinks.Count; }
        }

        /// <summary>Raises an event by calling raise on each advised sink.</summary>
        public void Fire(Action<_IFGControlEvents> raise)
        {
            foreach (object sink in new List<object>(m_ConnectionPoint.m_Sinks.Values))
            {
                raise((_IFGControlEvents)sink);
            }
        }

        /// <summary>
        /// Hands the connection point out as a COM object, since the provider releases it with
        /// Marshal.ReleaseComObject.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_IFGControlEvents).GUID)
            {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            IntPtr unknown = Marshal.GetIUnknownForObject(m_ConnectionPoint);
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, Type.GetType("System.__ComObject"));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        private class ConnectionPoint : IConnectionPoint
        {
            public readonly Dictionary<int, object> m_Sinks = new Dictionary<int, object>();
            private int m_LastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++m_LastCookie;
                m_Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!m_Sinks.Remove(dwCookie))
                {
                    throw new COMException("No connection for this cookie.", CONNECT_E_NOCONNECTION);
                }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotImplementedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotImplementedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
