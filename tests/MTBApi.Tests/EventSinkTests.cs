/*
 * Checks each MTBEventSink subclass that declares a private m_ServerInstance field against a
 * RealProxy of that field's interface type, so no live server is needed. ServerProxy keeps the
 * delegates the sink attaches through add_ and remove_ calls. The first test fires each of them
 * with arguments made by Sample, waits for the sink's worker queue, and compares what Subscriber
 * handlers built from expression trees received. The second test checks that each method named in
 * a sink's ComSourceInterfaces attribute matches an event by name and parameter types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    /// <summary>
    /// Every event sink that keeps its server instance, advised to a remoting proxy of its server interface.
    /// </summary>
    public class EventSinkTests
    {
        /// <summary>
        /// A transparent proxy of a server interface that keeps the handlers added to its events.
        /// </summary>
        private class ServerProxy : RealProxy
        {
            /// <summary>
            /// Keyed by event name, which is the accessor name without its "add_" or "remove_"
            /// prefix; each value is the combined delegate the sink has attached so far.
            /// </summary>
            public readonly Dictionary<string, Delegate> Handlers = new Dictionary<string, Delegate>();

            public ServerProxy(Type serverInterface) : base(serverInterface) { }

            /// <summary>
            /// Every call on the transparent proxy arrives here. Event accessors update Handlers,
            /// string results return "ServerProxy", other value-type results return their default
            /// instance, and void or reference results return null. The ReturnMessage carries no
            /// out arguments.
            /// </summary>
            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var method = (MethodInfo)call.MethodBase;
                object result = null;
                if (method.Name.StartsWith("add_") || method.Name.StartsWith("remove_"))
                {
                    // Takes the text after the first underscore, so an accessor named add_X gives
                    // the key X even when X itself contains underscores.
                    string name = method.Name.Substring(method.Name.IndexOf('_') + 1);
                    Handlers.TryGetValue(name, out Delegate handlers);
                    // If the key is missing, TryGetValue leaves handlers null;
                    // Delegate.Combine(null, d) then gives d, and removing the last delegate gives
                    // null, which Count reads as 0.
                    Handlers[name] = method.Name.StartsWith("add_") ? Delegate.Combine(handlers, (Delegate)call.Args[0]) : Delegate.Remove(handlers, (Delegate)call.Args[0]);
                }
                else if (method.ReturnType == typeof(string))
                {
                    result = "ServerProxy";
                }
                else if (method.ReturnType != typeof(void) && method.ReturnType.IsValueType)
                {
                    result = Activator.CreateInstance(method.ReturnType);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }

            /// <summary>
            /// Gives the number of delegates in the invocation list, or 0 when the event has no
            /// entry or its entry is null.
            /// </summary>
            public int Count(string name) => Handlers.TryGetValue(name, out Delegate handlers) && handlers != null ? handlers.GetInvocationList().Length : 0;
        }

        /// <summary>
        /// Subscribes to every event of a sink and keeps what arrives: the event, its arguments and the thread.
        /// </summary>
        private class Subscriber
        {
            /// <summary>
            /// Guarded by a lock in Record because sink events can arrive on the worker thread
            /// while the test thread reads the list.
            /// </summary>
            public readonly List<string> Received = new List<string>();

            public void Record(string name, object[] args)
            {
                lock (Received)
                {
                    Received.Add(Describe(name, args) + " @" + Thread.CurrentThread.Name);
                }
            }

            public Delegate Handler(EventInfo sinkEvent)
            {
                // Builds a delegate of the event's exact handler type that boxes each parameter
                // into an object array and passes it, with the event name, to Record. This lets
                // one Subscriber attach to any event signature.
                var parameters = sinkEvent.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                var record = Expression.Call(Expression.Constant(this), GetType().GetMethod(nameof(Record)), Expression.Constant(sinkEvent.Name),
                    Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
                return Expression.Lambda(sinkEvent.EventHandlerType, record, parameters).Compile();
            }
        }

        /// <summary>
        /// Arrays appear as their identity hash, since arrays do not override GetHashCode, so the
        /// same array instance must reach the subscriber; a null argument appears as empty text.
        /// </summary>
        private static string Describe(string name, object[] args) => name + "(" + string.Join(",", args.Select(a => a is Array ? "array#" + a.GetHashCode() : a + "")) + ")";

        /// <summary>
        /// Makes a distinct value for each parameter type and index. For index 3, for example, a
        /// string becomes "value3", an int becomes 13 and a bool becomes false because 3 is odd. An
        /// enum takes its last declared value, and an array gets one element.
        /// </summary>
        private static object Sample(Type type, int index)
        {
            if (type == typeof(string) || type == typeof(object)) return "value" + index;
            if (type == typeof(bool)) return index % 2 == 0;
            if (type.IsEnum) return Enum.GetValues(type).GetValue(Enum.GetValues(type).Length - 1);
            if (type.IsPrimitive) return Convert.ChangeType(10 + index, type);
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 1);
            if (type == typeof(Hashtable)) return new Hashtable { { "index", index } };
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        /// <summary>
        /// Returns null when the sink has no such field, which keeps that sink out of Sinks.
        /// </summary>
        private static FieldInfo ServerInstance(Type sink) => sink.GetField("m_ServerInstance", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// One theory row per sink type, ordered by name so the rows always come in the same order.
        /// </summary>
        public static IEnumerable<object[]> Sinks() =>
            typeof(MTBEventSink).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MTBEventSink)) && ServerInstance(t) != null).OrderBy(t => t.Name).Select(t => new object[] { t });

        [Theory]
        [MemberData(nameof(Sinks))]
        public void SinkRelaysEachServerEventOnceToEverySubscriberAndDetachesOnUnadvise(Type sinkType)
        {
            Type serverInterface = ServerInstance(sinkType).FieldType;
            EventInfo[] events = sinkType.GetEvents();
            var server = new ServerProxy(serverInterface);
            object proxy = server.GetTransparentProxy();
            var sink = (MTBEventSink)Activator.CreateInstance(sinkType);
            var subscriber = new Subscriber();
            foreach (EventInfo sinkEvent in events)
            {
                // These handlers are attached before Advise, so the sink must forward subscribers
                // that existed before it connected.
                sinkEvent.AddEventHandler(sink, subscriber.Handler(sinkEvent));
            }

            // Advise attaches the sink to the proxy; lateSubscriber is added afterwards and must
            // receive the same events.
            sink.Advise(proxy);
            var lateSubscriber = new Subscriber();
            foreach (EventInfo sinkEvent in events)
            {
                sinkEvent.AddEventHandler(sink, lateSubscriber.Handler(sinkEvent));
            }

            // The sink must subscribe on the server to exactly the events it exposes: the names
            // must match one for one.
            Assert.Equal(events.Select(e => e.Name).OrderBy(n => n), server.Handlers.Keys.OrderBy(n => n));
            // Reads the sink's private worker so the test can wait for its queue and learn its ID.
            var worker = (EventQueueWorker)typeof(MTBEventSink).GetField("m_EventQueueWorker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sink);
            foreach (KeyValuePair<string, Delegate> registration in server.Handlers)
            {
                // The index is offset by the key length so that different events get different
                // samples; with a key of length 8, for example, the first parameter gets index 8.
                object[] args = registration.Value.Method.GetParameters().Select((p, i) => Sample(p.ParameterType, i + registration.Key.Length)).ToArray();
                // Invoking the attached delegate plays the part of the server raising that event.
                registration.Value.DynamicInvoke(args);
                worker.WaitUntilQueueIsEmpty(5000);

                // Each subscriber must get the event exactly once, with the same arguments, on the
                // thread named "EventQueue_" plus the worker's ID.
                string expected = Describe(registration.Key, args) + " @EventQueue_" + worker.ID;
                Assert.Equal(new[] { expected }, subscriber.Received);
                Assert.Equal(new[] { expected }, lateSubscriber.Received);
                subscriber.Received.Clear();
                lateSubscriber.Received.Clear();
            }

            sink.Unadvise(proxy);
            // After Unadvise, no delegate of the sink may stay attached to any server event.
            Assert.All(events, e => Assert.Equal(0, server.Count(e.Name)));

            var unadvised = (MTBEventSink)Activator.CreateInstance(sinkType);
            // Advise rejects null with ArgumentNullException and an object that is not the server
            // interface with ArgumentOutOfRangeException; a second Advise on an advised sink
            // throws InvalidOperationException.
            Assert.Throws<ArgumentNullException>(() => unadvised.Advise(null));
            Assert.Throws<ArgumentOutOfRangeException>(() => unadvised.Advise(new object()));
            unadvised.Advise(proxy);
            Assert.Throws<InvalidOperationException>(() => unadvised.Advise(proxy));
            // On an advised sink, the server handler count follows whether the sink has
            // subscribers: the first subscriber attaches one server handler, a second adds none,
            // and only removing the last one detaches it.
            foreach (EventInfo sinkEvent in events)
            {
                Delegate first = subscriber.Handler(sinkEvent);
                Delegate second = subscriber.Handler(sinkEvent);
                sinkEvent.AddEventHandler(unadvised, first);
                sinkEvent.AddEventHandler(unadvised, second);
                Assert.Equal(1, server.Count(sinkEvent.Name));
                sinkEvent.RemoveEventHandler(unadvised, first);
                Assert.Equal(1, server.Count(sinkEvent.Name));
                sinkEvent.RemoveEventHandler(unadvised, second);
                Assert.Equal(0, server.Count(sinkEvent.Name));
            }
            unadvised.Unadvise(proxy);
        }

        [Fact]
        public void ComSourceInterfacesNameTheRelayedEventsWithTheirParameters()
        {
            // Collects each "sink: interface.method" entry that has no matching event, so a
            // failure lists every mismatch at once.
            var unbound = new List<string>();
            foreach (Type sinkType in typeof(MTBEventSink).Assembly.GetTypes())
            {
                var source = sinkType.GetCustomAttribute<System.Runtime.InteropServices.ComSourceInterfacesAttribute>();
                // The attribute value separates interface names with '\0' and may end with an
                // empty piece, which the filter drops; the Split on ',' below removes any assembly
                // part of a name, and GetType with true makes a missing type fail the test.
                foreach (string name in source == null ? new string[0] : source.Value.Split('\0').Where(n => n.Length > 0))
                {
                    Type events = sinkType.Assembly.GetType(name.Split(',')[0], true);
                    foreach (MethodInfo method in events.GetMethods())
                    {
                        // COM binds a source method to the event of its name on the sink, or on its server interface
                        EventInfo sinkEvent = sinkType.GetEvent(method.Name) ?? ServerInstance(sinkType)?.FieldType.GetEvent(method.Name);
                        // Parameter types must match exactly and in the same order; a missing
                        // event gives null parameters, and that counts as unbound too.
                        Type[] parameters = sinkEvent?.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => p.ParameterType).ToArray();
                        if (parameters == null || !parameters.SequenceEqual(method.GetParameters().Select(p => p.ParameterType)))
                        {
                            unbound.Add(sinkType.Name + ": " + events.Name + "." + method.Name);
                        }
                    }
                }
            }

            Assert.Empty(unbound);
        }
    }
}
