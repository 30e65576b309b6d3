/*
 * Checks the two MTB channel sink providers and the unique IPC channel. A single Transport object
 * ends both the client and the server chain and records every message that reaches it. A Monitor
 * records what the MTB sinks report. The first test pushes one message through each chain and
 * compares the recorded lists by reference. The second test checks that constructing a
 * UniqueRemotingIpcChannel with port "0" writes a GUID back into the caller's properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    public class ChannelSinkTests
    {
        /// <summary>
        /// The smallest IMessage. It does not override Equals, so the assertions compare instances
        /// by reference.
        /// </summary>
        private class Message : IMessage
        {
            public IDictionary Properties { get; } = new Hashtable();
        }

        /// <summary>
        /// Stands in for the monitor that the MTB sinks report to. The server side adds the request
        /// and then the response, so their order is part of what the test checks.
        /// </summary>
        private class Monitor : IMTBRemotingMonitor
        {
            public readonly List<IMessage> Client = new List<IMessage>();
            public readonly List<IMessage> Server = new List<IMessage>();

            public void SendRemotingServerMessage(IMessage requestMessage, IMessage responseMessage)
            {
                Server.Add(requestMessage);
                Server.Add(responseMessage);
            }

            public void SendRemotingClientMessage(IMessage message)
            {
                Client.Add(message);
            }
        }

        /// <summary>
        /// The transport at the end of both chains: it records what reaches it and answers with a response message.
        /// </summary>
        private class Transport : IClientChannelSinkProvider, IClientChannelSink, IServerChannelSinkProvider, IServerChannelSink
        {
            /// <summary>
            /// Both the client and the server chain add to this one list, so one message sent
            /// through both appears twice.
            /// </summary>
            public readonly List<IMessage> Received = new List<IMessage>();
            /// <summary>
            /// Returned by the server path, so the test can check with Assert.Same that the MTB
            /// server sink passes it back unchanged.
            /// </summary>
            public readonly IMessage Response = new Message();

            public IClientChannelSinkProvider Next { get; set; }
            /// <summary>
            /// Implemented explicitly because both provider interfaces declare Next with different
            /// types. The same applies to NextChannelSink below, whose null value marks this object
            /// as the end of the chain.
            /// </summary>
            IServerChannelSinkProvider IServerChannelSinkProvider.Next { get; set; }
            public IDictionary Properties => new Hashtable();
            public IClientChannelSink NextChannelSink => null;
            IServerChannelSink IServerChannelSink.NextChannelSink => null;

            /// <summary>
            /// Returns this object itself, so the provider under test wraps exactly this transport.
            /// </summary>
            public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData) => this;
            public IServerChannelSink CreateSink(IChannelReceiver channel) => this;
            public void GetChannelData(IChannelDataStore channelData) { }

            public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                Received.Add(msg);
                responseHeaders = null;
                responseStream = null;
            }

            public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
            {
                Received.Add(requestMsg);
                responseMsg = Response;
                responseHeaders = null;
                responseStream = null;
                return ServerProcessing.Complete;
            }

            /// <summary>
            /// The asynchronous members do nothing, because the tests use only the synchronous
            /// ProcessMessage paths.
            /// </summary>
            public Stream GetRequestStream(IMessage msg, ITransportHeaders headers) => null;
            public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream) { }
            public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream) { }
            public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream) { }
            public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers) => null;
        }

        [Fact]
        public void ProvidedSinksPassMessagesOnAndReportThemToTheMonitor()
        {
            var properties = new Hashtable { ["portName"] = "client-port" };
            var transport = new Transport();
            var monitor = new Monitor();
            var clientProvider = new MTBClientChannelSinkProvider(properties, null) { Next = transport };
            var serverProvider = new MTBServerChannelSinkProvider(properties, null) { Next = transport };

            IClientChannelSink clientSink = clientProvider.CreateSink(null, "ipc://MTBServer_3.5.10/MTBServer", null);
            // The server provider reads portName "client-port" from the shared properties, which
            // gives \\.\pipe\client-port.
            IServerChannelSink serverSink = serverProvider.CreateSink(null);
            // Looks up the MTB sink through the property keyed by typeof(MyKey). The test then
            // asserts that a key of another type gives null.
            var mtbClientSink = Assert.IsType<MTBClientChannelSink>(clientSink.Properties[typeof(MyKey)]);
            var mtbServerSink = Assert.IsType<MTBServerChannelSink>(serverSink.Properties[typeof(MyKey)]);
            Assert.Null(clientSink.Properties[typeof(string)]);
            mtbClientSink.MTBMonitor = monitor;
            mtbServerSink.MTBMonitor = monitor;

            var request = new Message();
            clientSink.ProcessMessage(request, null, null, out _, out _);
            // The same request is sent in again, now through the server chain, with a fresh sink
            // stack.
            ServerProcessing processing = serverSink.ProcessMessage(new ServerChannelSinkStack(), request, null, null, out IMessage response, out _, out _);

            // The message reached the transport once through each chain.
            Assert.Equal(new[] { request, request }, transport.Received);
            Assert.Equal(ServerProcessing.Complete, processing);
            Assert.Same(transport.Response, response);
            Assert.Equal(new[] { request }, monitor.Client);
            // The client sink reports only the request. The server sink reports the request
            // together with the transport's response.
            Assert.Equal(new[] { request, transport.Response }, monitor.Server);
        }

        [Fact]
        public void UniqueChannelReplacesPortZeroByAGuid()
        {
            // A portName of "0" is the value that UniqueRemotingIpcChannel replaces.
            var properties = new Hashtable { ["name"] = "uniqueTest", ["portName"] = "0", ["authorizedGroup"] = "Everyone" };

            var channel = new UniqueRemotingIpcChannel(properties, null, null);
            // The test needs only what the constructor does to the properties, so the channel
            // stops listening at once.
            channel.StopListening(null);

            // The replacement is written into the dictionary that the caller passed in, which is
            // why the test can read it back from there.
            Assert.True(Guid.TryParse((string)properties["portName"], out _));
        }
    }
}
