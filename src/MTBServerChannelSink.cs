/*
 * Wraps the next server sink: each incoming message is passed on after this sink pushes itself
 * onto the sink stack. A RemotingException caused by a busy or timed-out named pipe leads to
 * waiting for the pipe and processing the message one more time. Only after processing succeeds
 * are the request and its response reported to the monitor, when monitoring is on. As on the
 * client side, PipeName must be set for any retry to happen, and the indexer and Keys publish the
 * sink under the MyKey type.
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
	/// Server channel sink which retries processing a message once when the named pipe is busy
	/// and reports processed messages to the remoting monitor.
	/// </summary>
	public class MTBServerChannelSink : BaseChannelSinkWithProperties, IServerChannelSink
	{
		/// <summary>
		/// Logger for this class
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private IServerChannelSink m_NextSink;

		internal string PipeName { get; set; }

		internal bool UseMonitor { get; set; }

		public IMTBRemotingMonitor MTBMonitor { get; set; }

		[SecurityPermission(SecurityAction.LinkDemand)]
		public MTBServerChannelSink(IServerChannelSink sink)
		{
			m_NextSink = sink ?? throw new ArgumentNullException("sink");
		}

		public IServerChannelSink NextChannelSink
		{
			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
			get { return m_NextSink; }
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage message, ITransportHeaders responseHeaders)
		{
			// Returning null means this sink supplies no response stream of its own.
			return null;
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMessage, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMessage, out ITransportHeaders responseHeaders, out Stream responseStream)
		{
			// Pushing with null state registers this sink on the stack before the next sink runs.
			sinkStack.Push(this, null);
			// The Async default is replaced by the next sink's result whenever its call returns;
			// on failure the exception leaves before this value is used.
			ServerProcessing processing = ServerProcessing.Async;
			responseMessage = null;
			responseHeaders = null;
			responseStream = null;
			// The flag allows a single retry: the first transient failure sets it and loops again,
			// and a second one throws.
			bool retry = false;

			do
			{
				try
				{
					processing = m_NextSink.ProcessMessage(sinkStack, requestMessage, requestHeaders, requestStream, out responseMessage, out responseHeaders, out responseStream);
					retry = false;
				}
				catch (RemotingException ex)
				{
					int lastError = Marshal.GetLastWin32Error();
					log.Warn("Exception on processing remoting message: " + ex.Message + ", LastError: 0x" + lastError.ToString("X8"), ex);

					// This is the same transient test as in the client sink: only a busy pipe or a
					// semaphore timeout, with a pipe name set, gets another try.
					if (string.IsNullOrEmpty(PipeName) || (lastError != PipeHelper.ERROR_PIPE_BUSY && lastError != PipeHelper.ERROR_SEM_TIMEOUT))
					{
						throw ex;
					}

					if (retry)
					{
						log.Error("Remoting message could not be processed in second try.");
						throw ex;
					}

					retry = true;
					bool pipeAvailable = false;
					log.Info("Try to wait for the pipe...");
					// Ten waits with 100 ms sleeps give about one second before the second
					// attempt; if the pipe never becomes available, the original exception is
					// rethrown.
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
							log.Info("Pipe available again, so try to process remoting message a second time.");
							break;
						}
					}

					if (!pipeAvailable)
					{
						log.Error("Pipe not available after one second additional wait.");
						throw ex;
					}
				}
			}
			while (retry);

			// Monitoring runs after the loop, so failed requests are never reported, and errors
			// from the monitor are ignored.
			if (UseMonitor && MTBMonitor != null)
			{
				try
				{
					MTBMonitor.SendRemotingServerMessage(requestMessage, responseMessage);
				}
				catch
				{
					// Monitoring must never break the message processing
				}
			}

			return processing;
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage message, ITransportHeaders responseHeaders, Stream responseStream)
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
