// Stand-in for the MTB server: the real one commands microscope hardware and is not rebuilt here.
// It publishes one MTBConnectionCenter over IPC remoting, so that the library's code runs against it.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.ClientLayer
{
	public static class Program
	{
		public static void Main()
		{
			Version version = typeof(IMTBConnection).Assembly.GetName().Version;
			string portName = string.Format("MTBServer_{0}.{1}.{2}", version.Major, version.Minor, version.Build);

			var properties = new Hashtable();
			properties["portName"] = portName;
			var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
			ChannelServices.RegisterChannel(new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider), false);

			var center = new MTBConnectionCenter(null);
			center.MTBServerLoggerEvent += Console.WriteLine;
			RemotingServices.Marshal(center, "MTBServer");
			Console.WriteLine("MTB server stand-in ready at ipc://{0}/MTBServer", portName);

			// Runs until the process is stopped; standard input is not read, so it can run in the background.
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
