/*
 * Runs MTBConnection against the separate server process kept by the shared "MTB server" fixture.
 * The tests cover a remoting session with Login, Init, Logout and Close, and an in-process
 * connection built with an object argument. They also cover logging-level and heartbeat events,
 * and the error raised when no server runs. The collection attribute gives these classes one
 * MTBServerFixture, and xUnit does not run tests of one collection in parallel, which the Stop and
 * Start in the last test rely on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    [Collection("MTB server")]
    public class MTBConnectionTests
    {
        /// <summary>
        /// Injected by xUnit; only the no-server test uses it, to stop and restart the process.
        /// </summary>
        private readonly MTBServerFixture m_Server;

        public MTBConnectionTests(MTBServerFixture server)
        {
            m_Server = server;
        }

        [Fact]
        public void SessionOverRemotingReadsTheServersValues()
        {
            var connection = new MTBConnection();
            // Login returns the session id, which Init, Logout and the log checks all use.
            connection.Login("en-US", out string id);
            connection.Init(id);

            Assert.Equal(id, connection.ID);
            Assert.Equal("3.5.10.0", connection.MTBVersion);
            Assert.Equal("V03-05-10", connection.MTBBuildVersion);
            Assert.Contains("MTBKernel", connection.AvailableAssemblies.Split(';'));
            Assert.False(connection.ConfigurationHasChanged);
            Assert.Contains(connection.ServerLoggerEntries, entry => entry.Contains("Init of session " + id));

            connection.Logout(id);
            connection.Close();
            // The logout entry is expected in ServerLoggerEntries even after Close.
            Assert.Contains(connection.ServerLoggerEntries, entry => entry.Contains("Logout of session " + id));
        }

        [Fact]
        public void InProcessSessionRaisesEventsDirectly()
        {
            // The object argument selects the in-process connection. The handler records the
            // managed thread id, so the assertion below shows that the log event was raised on the
            // test's own thread rather than queued.
            var connection = new MTBConnection(new object());
            var logged = new List<string>();
            connection.MTBServerLoggerEvent += message => logged.Add(message + " @" + Thread.CurrentThread.ManagedThreadId);

            connection.Login("de-DE", out string id);
            connection.Init(id);

            Assert.Equal("3.5.10.0", connection.MTBVersion);
            Assert.Contains(logged, entry => entry.EndsWith("Init of session " + id + ". @" + Thread.CurrentThread.ManagedThreadId));
            connection.Logout(id);
            connection.Close();
        }

        [Fact]
        public void LoggingLevelChangeAndHeartbeatReachTheClient()
        {
            var connection = new MTBConnection();
            var levels = new List<string>();
            var logged = new List<string>();
            connection.MTBLoggingLevelChangedEvent += level => levels.Add(level + " @" + Thread.CurrentThread.Name);
            // The handler runs on another thread while WaitFor reads the list, so writes are
            // locked here and reads go through Snapshot.
            connection.MTBServerLoggerEvent += message => { lock (logged) { logged.Add(message); } };
            connection.Login("en-US", out string id);
            string answered = "The heartbeat is answered by: ";

            // Setting the level must raise MTBLoggingLevelChangedEvent on the worker named
            // EventQueue_RemoteMTBConnection, carrying the new level as text, for example
            // "Warning".
            connection.LoggingLevel = MTBLoggingLevel.Warning;

            Assert.True(MTBServerFixture.WaitFor(() => levels.Count == 1));
            Assert.Equal("Warning @EventQueue_RemoteMTBConnection", levels[0]);
            Assert.True(MTBServerFixture.WaitFor(() => Snapshot(logged).Any(entry => entry.Contains(answered) && entry.Contains(id))));

            connection.Logout(id);
            // Only entries logged after Logout are examined: heartbeats continue, but they must no
            // longer name the session.
            int loggedOut = Snapshot(logged).Count;
            Assert.True(MTBServerFixture.WaitFor(() => Snapshot(logged).Skip(loggedOut).Any(entry => entry.Contains("heartbeat") && !entry.Contains(id))));
            connection.Close();
        }

        [Fact]
        public void ConnectingWithoutServerFailsWithServerConnectionFailed()
        {
            // With the server stopped, the constructor must fail with ErrServerConnectionFailed;
            // finally restarts the process for the later tests in the collection.
            m_Server.Stop();
            try
            {
                var exception = Assert.Throws<MTBException>(() => new MTBConnection());
                Assert.Equal((int)MTBExceptionCode.ErrServerConnectionFailed, exception.ErrorCode);
            }
            finally
            {
                m_Server.Start();
            }
        }

        /// <summary>
        /// Copies the list under the same lock the event handler takes, so LINQ never enumerates
        /// while the list is being added to.
        /// </summary>
        private static List<string> Snapshot(List<string> entries)
        {
            lock (entries)
            {
                return entries.ToList();
            }
        }
    }
}
