using System.Collections;
using System.Runtime.Remoting.Channels;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Server channel sink provider which puts an <see cref="MTBServerChannelSink"/> in front of the sink of the next provider.
	/// </summary>
	public class MTBServerChannelSinkProvider : IServerChannelSinkProvider
	{
		/// <summary>
		/// The channel's properties; the channel may still replace its portName after this provider is created.
		/// </summary>
		private readonly IDictionary m_Properties;

		public MTBServerChannelSinkProvider(IDictionary properties, ICollection providerData)
		{
			m_Properties = properties;
		}

		public IServerChannelSinkProvider Next { get; set; }

		public void GetChannelData(IChannelDataStore channelData)
		{
			Next?.GetChannelData(channelData);
		}

		public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
			IServerChannelSink nextSink = Next.CreateSink(channel);
			string portName = m_Properties?["portName"] as string;

			return new MTBServerChannelSink(nextSink) { PipeName = string.IsNullOrEmpty(portName) ? null : @"\\.\pipe\" + portName, UseMonitor = true };
		}
	}
}
