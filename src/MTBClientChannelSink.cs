/*
 * Wraps the next client sink in a remoting chain. Each outgoing message is first reported to the
 * monitor when monitoring is on, then handed down. A RemotingException caused by a busy or
 * timed-out named pipe leads to waiting for the pipe and resending. PipeName and UseMonitor are
 * set from outside and decide whether that wait can happen at all; without a pipe name every
 * remoting failure is rethrown at once. The indexer and Keys expose the sink itself under the
 * MyKey type so it can be found in the sink properties.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;
using System.Threading;
using log4net;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Client channel sink which retries sending a message while the named pipe is busy
	/// and reports sent messages to the remoting monitor.
	/// </summary>
	public class MTBClientChannelSink : BaseChannelSinkWithProperties, IClientChannelSink
	{
		/// <summary>
		/// Logger for this class
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private IClientChannelSink m_NextSink;

		internal string PipeName { get; set; }

		internal bool UseMonitor { get; set; }

		public IMTBRemotingMonitor MTBMonitor { get; set; }

		[SecurityPermission(SecurityAction.LinkDemand)]
		public MTBClientChannelSink(IClientChannelSink sink)
		{
			m_NextSink = sink ?? throw new ArgumentNullException("sink");
		}

		public IClientChannelSink NextChannelSink
		{
			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
			get { return m_NextSink; }
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public Stream GetRequestStream(IMessage message, ITransportHeaders requestHeaders)
		{
			return m_NextSink.GetRequestStream(message, requestHeaders);
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public void ProcessMessage(IMessage message, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			// Reporting happens once per call, before the first attempt, so resends are not
			// reported again, and any monitor failure is swallowed.
			if (UseMonitor && MTBMonitor != null)
			{
				try
				{
					MTBMonitor.SendRemotingClientMessage(message);
				}
				catch
				{
					// Monitoring must never break the message processing
				}
			}

			responseHeaders = null;
			responseStream = null;
			// A nonzero retryCount keeps the do-while running; a successful send resets it to zero
			// and ends the loop.
			byte retryCount = 0;

			do
			{
				DateTime timestamp = DateTime.UtcNow;
				try
				{
					m_NextSink.ProcessMessage(message, requestHeaders, requestStream, out responseHeaders, out responseStream);
					retryCount = 0;
				}
				catch (RemotingException ex)
				{
					int lastError = Marshal.GetLastWin32Error();
					log.Warn("Exception on processing remoting message: " + ex.Message + ", Timestamp: " + timestamp.ToString("HH:mm:ss.fff") + ", LastError: 0x" + lastError.ToString("X8") + ".", ex);

					// Only the pipe-busy and semaphore-timeout codes count as transient; any other
					// last Win32 error, or a missing pipe name, rethrows the original exception.
					if (string.IsNullOrEmpty(PipeName) || (lastError != PipeHelper.ERROR_PIPE_BUSY && lastError != PipeHelper.ERROR_SEM_TIMEOUT))
					{
						log.Error("Remoting message could not be processed (PipeName: " + PipeName + ").", ex);
						throw;
					}

					// The first failure sees 0 and becomes 1, and the failure that sees 6 throws,
					// so at most seven sends are attempted.
					if (retryCount > 5)
					{
						log.Error(string.Format("Remoting message could not be processed after {0} retries.", retryCount), ex);
						throw;
					}

					retryCount++;
					bool pipeAvailable = false;
					log.Info(string.Format("Waiting for the pipe, try #{0}...", retryCount));
					// Up to ten WaitNamedPipe calls with 100 ms sleeps after each failure give
					// roughly one second of extra waiting before the resend.
					for (int i = 0; i < 10; i++)
					{
						int start = Environment.TickCount;
						pipeAvailable = PipeHelper.WaitNamedPipe(PipeName, 0u);
						if (!pipeAvailable)
						{
							lastError = Marshal.GetLastWin32Error();
							log.Info(string.Format("Waited for pipe for {0} ms with no success. LastError: 0x{1}.", Environment.TickCount - start, lastError.ToString("X8")));
							Thread.Sleep(100);
						}
						else
						{
							log.Info("Pipe available, so try to process remoting message again.");
							break;
						}
					}

					if (!pipeAvailable)
					{
						log.Error("Pipe not available after one second additional wait.", ex);
						throw;
					}
				}
				catch (Exception ex)
				{
					// A throw from the RemotingException handler above is not caught here; this
					// clause only logs and rethrows other exception types coming from the next
					// sink.
					log.Error("Exception on processing remoting message: " + ex.Message + ".", ex);
					throw;
				}
			}
			while (retryCount != 0);
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage message, ITransportHeaders requestHeaders, Stream requestStream)
		{
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders responseHeaders, Stream responseStream)
		{
		}

		public override object this[object key]
		{
			get
			{
				if ((Type)key == typeof(MyKey))
				{
					return this;
				}
				return null;
			}
			set { throw new NotSupportedException(); }
		}

		public override ICollection Keys
		{
			get { return new ArrayList(1) { typeof(MyKey) }; }
		}
	}
}
