/*
 * Starts MTBKernel.exe from the test output folder under mono as a child process and reads its
 * standard output until a line containing "ready" appears. Stop, or disposal of the fixture by
 * xUnit, kills the process. MTBServerCollection binds the fixture to the "MTB server" collection,
 * so those test classes share it. WaitFor polls a condition for tests that watch events arriving
 * on other threads.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    /// <summary>
    /// Runs the MTB server stand-in (MTBKernel.exe, copied beside the tests) as its own process.
    /// </summary>
    public sealed class MTBServerFixture : IDisposable
    {
        private Process m_Server;

        public MTBServerFixture()
        {
            Start();
        }

        public void Start()
        {
            var ready = new ManualResetEventSlim();
            // The executable path is quoted so a base directory with spaces reaches mono as one
            // argument.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MTBKernel.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            m_Server = new Process { StartInfo = info };
            // Runs on the output-reading thread for each line; a null Data marks the end of the
            // stream and is skipped.
            m_Server.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null && e.Data.Contains("ready"))
                {
                    ready.Set();
                }
            };
            m_Server.Start();
            // Without this call, OutputDataReceived would never fire, and Start would time out.
            m_Server.BeginOutputReadLine();
            // After 30 seconds without "ready", the process is killed before the exception, so a
            // failed start leaves no process running.
            if (!ready.Wait(30000))
            {
                Stop();
                throw new TimeoutException("The MTB server stand-in did not get ready.");
            }
        }

        public void Stop()
        {
            // Kill is only called while the process runs; WaitForExit then blocks until it has
            // gone, so a following Start does not overlap it.
            if (!m_Server.HasExited)
            {
                m_Server.Kill();
            }
            m_Server.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Waits until the condition holds, for at most the given time.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            // Checks the condition at least once and then every 20 ms, returning true as soon as
            // it holds; with the default 5000 ms that is roughly 250 checks before it gives up
            // with false.
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }
    }

    [CollectionDefinition("MTB server")]
    public class MTBServerCollection : ICollectionFixture<MTBServerFixture>
    {
    }
}
