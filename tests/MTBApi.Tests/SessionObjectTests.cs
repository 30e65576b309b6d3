/*
 * Drives session objects from MTBConnection against the shared server process. The getters must
 * return remoting proxies, and a reflector changer is moved through MTBChangerEventSink once over
 * remoting and once in-process. MoveChangerAndCheckEvents holds the steps both cases share, and
 * its queued flag sets which thread the position events must arrive on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Threading;
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    [Collection("MTB server")]
    public class SessionObjectTests
    {
        private const string ChangerID = "MTBReflectorChanger";

        [Fact]
        public void SessionGettersReturnTheServersLiveObjects()
        {
            var connection = new MTBConnection();
            connection.Login("en-US", out string id);

            IMTBRoot root = connection.GetRoot(id);
            object[] sessionObjects = { root, connection.GetConfiguration(id), connection.GetFwSettings(id), connection.GetUtil(id), connection.GetMTBMonitor(id), connection.GetMaintenance(id) };
            var changer = Assert.IsAssignableFrom<IMTBChanger>(root.GetComponent(ChangerID));

            // Each getter must return a transparent proxy, so calls reach the server's own objects
            // rather than a local copy.
            Assert.All(sessionObjects, sessionObject => Assert.True(RemotingServices.IsTransparentProxy(sessionObject)));
            // Turning the unique name back into a short name must give the changer's Name.
            Assert.Equal(changer.Name, connection.GetUtil(id).GetNameFromUniqueName(changer.UniqueName));
            // An unknown component id gives null rather than an exception.
            Assert.Null(root.GetComponent("NoSuchComponent"));
            connection.Logout(id);
            connection.Close();
        }

        [Fact]
        public void ChangerEventsArriveQueuedOverRemoting()
        {
            MoveChangerAndCheckEvents(new MTBConnection(), queued: true);
        }

        [Fact]
        public void ChangerEventsArriveDirectlyInProcess()
        {
            MoveChangerAndCheckEvents(new MTBConnection(new object()), queued: false);
        }

        private static void MoveChangerAndCheckEvents(MTBConnection connection, bool queued)
        {
            connection.Login("en-US", out string id);
            var changer = (IMTBChanger)connection.GetRoot(id).GetComponent(ChangerID);
            var sink = new MTBChangerEventSink();
            var beforeAdvise = new List<short>();
            var afterAdvise = new List<short>();
            var threads = new List<string>();
            // This handler is attached before Advise and records both the position and the thread
            // it arrived on.
            sink.MTBPositionChangedEvent += position => { beforeAdvise.Add(position); threads.Add(Thread.CurrentThread.Name); };

            sink.Advise(changer);
            sink.MTBPositionChangedEvent += afterAdvise.Add;
            Assert.True(changer.SetPosition(4, MTBCmdSetModes.Synchronous));
            // The server refuses position 7: SetPosition returns false, and the position stays at
            // 4.
            Assert.False(changer.SetPosition(7, MTBCmdSetModes.Synchronous));
            // Getting the worker by the changer's unique name adds a reference to the sink's
            // worker, so the test can wait for its queue; releasing it right away restores the
            // count.
            EventQueueWorker worker = EventQueueWorkerFactory.Instance.GetEventQueueWorker(changer.UniqueName);
            worker.WaitUntilQueueIsEmpty(5000);
            EventQueueWorkerFactory.Instance.ReleaseEventQueueWorker(worker);

            Assert.Equal(4, changer.Position);
            // Distinct allows the event to arrive more than once per move; only the value 4 may
            // appear.
            Assert.Equal(new short[] { 4 }, beforeAdvise.Distinct());
            Assert.Equal(new short[] { 4 }, afterAdvise.Distinct());
            // Over remoting, events must run on the worker thread named after ChangerID;
            // in-process, they run on the test's own thread.
            Assert.All(threads, thread => Assert.Equal(queued ? "EventQueue_" + ChangerID : Thread.CurrentThread.Name, thread));

            // After Unadvise, a further move and a 300 ms wait must not add any event to either
            // list.
            sink.Unadvise(changer);
            int received = beforeAdvise.Count + afterAdvise.Count;
            Assert.True(changer.SetPosition(2, MTBCmdSetModes.Synchronous));
            Thread.Sleep(300);

            Assert.Equal(received, beforeAdvise.Count + afterAdvise.Count);
            connection.Logout(id);
            connection.Close();
        }
    }
}
