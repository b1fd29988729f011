/*
 * Tests ICompletedEvents_EventProvider against a managed Server that is both the connection point
 * container and the Completed connection point, so each advise, unadvise and event call can be
 * inspected. Adding a handler must register one sink that the server can fire. When the same
 * handler is added twice, each removal must unadvise one sink, in the order the sinks were added.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using COMServerLib;
using Dorbevel.GarneVex.COMInterop.Server;
using Xunit;

namespace Tests
{
    public class EventProviderTests
    {
        /// <summary>
        /// The server's side of the Completed connection point, in managed code.
        /// </summary>
        class Server : IConnectionPointContainer, IConnectionPoint
        {
            /// <summary>
            /// Holds the live sinks, keyed by the cookie that Advise handed out; Unadvise moves a
            /// cookie from here to Unadvised.
            /// </summary>
            public readonly Dictionary<int, ICompletedEvents> Sinks = new Dictionary<int, ICompletedEvents>();
            public readonly List<int> Unadvised = new List<int>();

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                // Only the Completed events interface is served; any other interface ID gets null.
                ppCP = riid == typeof(ICompletedEvents).GUID ? this : null;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                // Advise raises Sinks.Count plus Unadvised.Count by one and Unadvise leaves that
                // sum unchanged, so cookies never repeat: the first advise gets 100 and the second
                // 101, and one made after unadvising 100 gets 102.
                pdwCookie = 100 + Sinks.Count + Unadvised.Count;
                // The cast throws InvalidCastException if the sink does not implement
                // ICompletedEvents.
                Sinks.Add(pdwCookie, (ICompletedEvents) pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                Sinks.Remove(dwCookie);
                Unadvised.Add(dwCookie);
            }

            public void FireCompleted()
            {
                foreach (ICompletedEvents sink in Sinks.Values)
                    sink.Completed();
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void AddedHandlerIsAdvisedAndReachedByTheServer()
        {
            var server = new Server();
            ICompletedEvents_Event events = new ICompletedEvents_EventProvider(server);
            int calls = 0;
            events.Completed += () => calls++;
            Assert.Single(server.Sinks);
            server.FireCompleted();
            Assert.Equal(1, calls);
        }

        [Fact]
        public void HandlerAddedTwiceNeedsTwoRemovals()
        {
            var server = new Server();
            ICompletedEvents_Event events = new ICompletedEvents_EventProvider(server);
            int calls = 0;
            ICompletedEvents_CompletedEventHandler handler = () => calls++;
            events.Completed += handler;
            events.Completed += handler;
            events.Completed -= handler;
            // Each addition advised its own sink, 100 and then 101, and the removal unadvised only
            // the first, so firing still reaches one handler.
            Assert.Equal(new[] { 100 }, server.Unadvised);
            server.FireCompleted();
            Assert.Equal(1, calls);
            // The last removal releases the connection point, which only a COM object allows.
            Assert.Throws<ArgumentException>(() => events.Completed -= handler);
            Assert.Equal(new[] { 100, 101 }, server.Unadvised);
            Assert.Empty(server.Sinks);
        }
    }
}
