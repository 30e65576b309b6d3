using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// A class for receiving MTB system changed events via COM (API).
    /// Define your own receiver in scripting environment by overwriting the appropriate
    /// callback method.
    /// </summary>
    [
      ClassInterface(ClassInterfaceType.None),
      ComSourceInterfaces(typeof(IMTBCameraAdapterEvents)),
      Guid("ECE98785-4E0E-42eb-8A82-0B8771A2C3CA")
    ]
    public class MTBCameraAdapterEventSink : MTBEventSink
    {
        /// <summary>
        /// Backing delegate for the event; it stays null until the first handler is added, and
        /// OnMTBCameraIDChanged only forwards when it is non-null.
        /// </summary>
        private MTBCameraAdapterCameraIDChangedHandler m_MTBCameraIDChangedEvent;
        /// <summary>
        /// Event raised when camera id has changed
        /// </summary>
        public event MTBCameraAdapterCameraIDChangedHandler MTBCameraIDChangedEvent
        {
            // Synchronized locks on this instance, so adds and removes from several threads cannot
            // lose a handler during the read-combine-write of the delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_MTBCameraIDChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_MTBCameraIDChangedEvent -= value;
            }
        }
        /// <summary>
        /// Notifies you about a changing camera identifier; the camera Id identifies the type of the
        /// active camera. 
        /// </summary>
        /// <param name="cameraID">current camera identifier</param>
        public void OnMTBCameraIDChanged(string cameraID)
        {
            // With no subscriber the notification is dropped silently instead of throwing a
            // NullReferenceException.
            if (m_MTBCameraIDChangedEvent != null)
            {
                // Handlers run on the thread that raised the change, in subscription order; an
                // exception from one handler stops the later ones and propagates to the raising
                // adapter.
                m_MTBCameraIDChangedEvent(cameraID);
            }
        }

        /// <summary>
        /// This method overrides <see cref="MTBEventSink.Advise"/> method of parent class
        /// <see cref="MTBEventSink"/>.
        /// </summary>
        /// <param name="toAdvise">MTB object to which event sink should advise to.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if MTB object to
        /// advise to is 'null'.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if MTB object
        /// to advise to is not convertible to 'IMTBCameraAdapter' interface.</exception>
        public override void Advise(Object toAdvise)
        {
            // Null is rejected first, so the type check below only ever sees a real object.
            if (toAdvise == null)
            {
                throw new System.ArgumentNullException("toAdvise");
            }
            // Any object not implementing IMTBCameraAdapter is refused, because only that
            // interface exposes the camera id event to hook.
            if (!(toAdvise is IMTBCameraAdapter))
            {
                throw new System.ArgumentOutOfRangeException("toAdvise");
            }
            ((IMTBCameraAdapter)toAdvise).MTBCameraIDChangedEvent +=
                new MTBCameraAdapterCameraIDChangedHandler(this.OnMTBCameraIDChanged);
        }

        /// <summary>
        /// This method overrides <see cref="MTBEventSink.Unadvise"/> method of parent
        /// class <see cref="MTBEventSink"/>.
        /// </summary>
        /// <param name="toUnadvise">MTB object to unadvise to.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if MTB object to
        /// unadvise to is 'null'.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if MTB object
        /// to unadvise to is not convertible to 'IMTBCameraAdapter' interface.</exception>
        public override void Unadvise(Object toUnadvise)
        {
            // Same checks as Advise, so an object that could never have been advised is rejected
            // rather than ignored.
            if (toUnadvise == null)
            {
                throw new System.ArgumentNullException("toUnadvise");
            }
            if (!(toUnadvise is IMTBCameraAdapter))
            {
                throw new System.ArgumentOutOfRangeException("toUnadvise");
            }
            ((IMTBCameraAdapter)toUnadvise).MTBCameraIDChangedEvent -=
                new MTBCameraAdapterCameraIDChangedHandler(this.OnMTBCameraIDChanged);
        }
    }

}
