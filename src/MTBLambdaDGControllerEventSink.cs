/*
 * Relays the turbo-blanking on/off notification of an IMTBLambdaDGController server to local
 * subscribers. A relay is attached on the server only while the sink is advised and the local list
 * is non-empty. Notifications go through the inherited queue worker when there is one, or else
 * straight to the handlers.
 */
namespace ZENLELIO.MTB.Api
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBLambdaDGControllerEvents))]
    [Guid("E520281E-98DD-45AE-ADE4-28826E877274")]
    [ProgId("ZENLELIO.MTB2011.Api.MTBLambdaDGControllerEventSink")]
    public class MTBLambdaDGControllerEventSink : MTBEventSink
    {
        public event MTBLambdaDGTurboBlankingChangedHandler MTBTurboBlankingChangedEvent
        {
            add
            {
                this.m_MTBTurboBlankingChangedEvent = (MTBLambdaDGTurboBlankingChangedHandler)Delegate.Combine(this.m_MTBTurboBlankingChangedEvent, value);
                // While advised, the first add attaches the server subscription.
                if (this.m_ServerInstance != null && m_MTBTurboBlankingChangedEvent == value)
                {
                    this.m_ServerInstance.MTBTurboBlankingChangedEvent += new MTBLambdaDGTurboBlankingChangedHandler(this.OnTurboBlankingChanged);
                }
            }
            // Detaches the relay only when the remove leaves the list null; if the handler was
            // added twice, one copy remains and the relay stays attached.
            remove
            {
                this.m_MTBTurboBlankingChangedEvent = (MTBLambdaDGTurboBlankingChangedHandler)Delegate.Remove(this.m_MTBTurboBlankingChangedEvent, value);
                if (this.m_ServerInstance != null && m_MTBTurboBlankingChangedEvent == null)
                {
                    this.m_ServerInstance.MTBTurboBlankingChangedEvent -= new MTBLambdaDGTurboBlankingChangedHandler(this.OnTurboBlankingChanged);
                }
            }
        }

        /// <summary>
        /// Reads the handler list once, so a queued item keeps the handlers present at this moment;
        /// without a worker they run on the raising thread.
        /// </summary>
        public void OnTurboBlankingChanged(MTBOnOff onOff)
        {
            if (m_EventQueueWorker != null)
            {
                m_EventQueueWorker.Add(m_MTBTurboBlankingChangedEvent, new object[] { onOff });
            }
            else
            {
                this.m_MTBTurboBlankingChangedEvent?.Invoke(onOff);
            }

        }

        /// <summary>
        /// The checks run in order: already advised, then null, then the wrong type (rethrown as
        /// ArgumentOutOfRangeException). The server is stored only after a successful cast.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (m_ServerInstance != null)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (toAdvise == null)
                throw new ArgumentNullException("toAdvise");
            try
            {
                m_ServerInstance = (IMTBLambdaDGController)toAdvise;
            }
            catch (InvalidCastException ex)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
            }
            this.GetEventQueueWorker(m_ServerInstance);
            // A relay is attached now only if handlers were added before Advise; later adds attach
            // it through the accessor.
            if (this.m_MTBTurboBlankingChangedEvent != null)
            {
                m_ServerInstance.MTBTurboBlankingChangedEvent += new MTBLambdaDGTurboBlankingChangedHandler(this.OnTurboBlankingChanged);
            }
        }

        public override void Unadvise(object toUnadvise)
        {
            if (m_ServerInstance == null)
                return;
            // The worker is released first, then the relay is detached, and clearing the reference
            // allows a new Advise while local handlers are kept.
            this.ReleaseEventQueueWorker();
            m_ServerInstance.MTBTurboBlankingChangedEvent -= new MTBLambdaDGTurboBlankingChangedHandler(this.OnTurboBlankingChanged);
            m_ServerInstance = null;
        }

        private IMTBLambdaDGController m_ServerInstance;

        private MTBLambdaDGTurboBlankingChangedHandler m_MTBTurboBlankingChangedEvent;
    }
}
