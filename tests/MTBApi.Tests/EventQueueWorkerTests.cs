/*
 * Exercises EventQueueWorker and EventQueueWorkerFactory. A worker is built with an id and started
 * with Initialize. Events go in through Add, either as a delegate with its arguments or as an
 * EventDescription. The tests check order, the name of the thread that runs each event, pausing,
 * removal of queued events, isolation from handler exceptions and the factory's reference
 * counting. Each test disposes its worker or releases it to the factory when done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    public class EventQueueWorkerTests
    {
        /// <summary>
        /// Time to wait when showing that something did not happen: a Wait(Short) that returns true
        /// would mean an event ran when it should have stayed queued.
        /// </summary>
        private static readonly TimeSpan Short = TimeSpan.FromMilliseconds(200);

        /// <summary>
        /// Calls Initialize right after construction, so each test that uses this helper gets a
        /// running worker.
        /// </summary>
        private static EventQueueWorker StartWorker(string id)
        {
            var worker = new EventQueueWorker(id);
            worker.Initialize();
            return worker;
        }

        [Fact]
        public void QueuedEventsRunInOrderOnTheWorkerThread()
        {
            var seen = new List<string>();
            // Records the value together with the running thread's name, so one assertion covers
            // both the order and the thread, which is named "EventQueue_" plus the worker id.
            Action<int> record = i => seen.Add(i + "@" + Thread.CurrentThread.Name);

            using (var worker = StartWorker("order"))
            {
                for (int i = 0; i < 30; i++)
                {
                    worker.Add(record, i);
                }
                // Waiting here makes the list complete before the using block disposes the worker;
                // for example, the first entry must read "0@EventQueue_order".
                worker.WaitUntilQueueIsEmpty(5000);
            }

            Assert.Equal(Enumerable.Range(0, 30).Select(i => i + "@EventQueue_order"), seen);
        }

        [Fact]
        public void PausedWorkerHoldsEventsUntilResumed()
        {
            var ran = new ManualResetEventSlim();
            using (var worker = StartWorker("paused"))
            {
                // The worker is paused before Add so the event stays queued instead of running at
                // once.
                worker.IsPaused = true;
                worker.Add((Action)ran.Set);

                // The short wait must time out, which shows the event is held, and IsPaused must
                // still report true while events are pending.
                Assert.False(ran.Wait(Short));
                Assert.True(worker.IsPaused);

                worker.IsPaused = false;
                Assert.True(ran.Wait(5000));
            }
        }

        [Fact]
        public void ClearQueueAndRemoveEventsConditionalDropQueuedEvents()
        {
            var seen = new List<string>();
            Action<string> record = seen.Add;
            using (var worker = StartWorker("remove"))
            {
                // Paused so that all three descriptions are still queued when
                // RemoveEventsConditional searches the queue.
                worker.IsPaused = true;
                var a = new EventDescription(record, new object[] { "a" });
                var b = new EventDescription(record, new object[] { "b" });
                var c = new EventDescription(record, new object[] { "c" });
                worker.Add(a);
                worker.Add(b);
                worker.Add(c);

                // The predicate compares descriptions by reference, so only b matches; ToList
                // takes the removed events before the worker resumes.
                var removed = worker.RemoveEventsConditional(e => e == b).ToList();
                worker.IsPaused = false;
                worker.WaitUntilQueueIsEmpty(5000);

                Assert.Equal(new[] { b }, removed);
                Assert.Equal(new[] { "a", "c" }, seen);

                worker.IsPaused = true;
                worker.Add(record, "d");
                worker.ClearQueue();
                // After ClearQueue the queue is expected to be empty already, hence the zero
                // timeout.
                worker.WaitUntilQueueIsEmpty(0);
                worker.IsPaused = false;
                // The short sleep after resuming gives a "d" that survived ClearQueue time to run;
                // the list must still hold only "a" and "c".
                Thread.Sleep(Short);

                Assert.Equal(new[] { "a", "c" }, seen);
            }
        }

        [Fact]
        public void ThrowingHandlerDoesNotStopTheOtherHandlers()
        {
            var seen = new List<int>();
            // A multicast delegate whose first handler throws: seen receiving both 1 and 2 shows
            // that the worker still calls the later handler and keeps processing the next event.
            Action<int> handlers = i => throw new InvalidOperationException("handler fails");
            handlers += seen.Add;

            using (var worker = StartWorker("throwing"))
            {
                worker.Add(handlers, 1);
                worker.Add(handlers, 2);
                worker.WaitUntilQueueIsEmpty(5000);
            }

            Assert.Equal(new[] { 1, 2 }, seen);
        }

        [Fact]
        public void FactorySharesOneWorkerPerIdAndDisposesItAtTheLastRelease()
        {
            // Instance is process-wide, so the ids used here must not clash with workers held
            // elsewhere at the same time.
            var factory = EventQueueWorkerFactory.Instance;
            var first = factory.GetEventQueueWorker("shared");
            var second = factory.GetEventQueueWorker("shared");

            Assert.Same(first, second);
            Assert.NotSame(first, factory.GetEventQueueWorker("other"));
            // Release works by id as well as by worker instance.
            factory.ReleaseEventQueueWorker("other");

            // One reference to "shared" is still held after this release, so the worker must keep
            // running events.
            factory.ReleaseEventQueueWorker(first);
            var ran = new ManualResetEventSlim();
            first.Add((Action)ran.Set);
            Assert.True(ran.Wait(5000));

            // This drops the last reference: the worker stops, and an event added afterwards is
            // not run within Short.
            factory.ReleaseEventQueueWorker(second);
            var stopped = new ManualResetEventSlim();
            first.Add((Action)stopped.Set);
            Assert.False(stopped.Wait(Short));

            // Once the last reference is gone, the next Get for the same id builds a new worker.
            var renewed = factory.GetEventQueueWorker("shared");
            Assert.NotSame(first, renewed);
            factory.ReleaseEventQueueWorker(renewed);
        }
    }
}
