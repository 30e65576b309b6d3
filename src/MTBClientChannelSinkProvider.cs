using System;
using System.Collections;
using System.Runtime.Remoting.Channels;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Client channel sink provider which puts an <see cref="MTBClientChannelSink"/> in front of the sink of the next provider.
	/// </summary>
	public class MTBClientChannelSinkProvider : IClientChannelSinkProvider
	{
		public MTBClientChannelSinkProvider(IDictionary properties, ICollection providerData)
		{
		}

		public IClientChannelSinkProvider Next { get; set; }

		public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
		{
			IClientChannelSink nextSink = Next.CreateSink(channel, url, remoteChannelData);

			// The pipe of the server is named by the port of the url: ipc://port/objectUri
			string pipeName = null;
			if (url != null && url.StartsWith("ipc://", StringComparison.OrdinalIgnoreCase))
			{
				pipeName = @"\\.\pipe\" + url.Substring(6).Split('/')[0];
			}

			return new MTBClientChannelSink(nextSink) { PipeName = pipeName, UseMonitor = true };
		}
	}
}
