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
      ComSourceInterfaces(typeof(IMTBAxisTriggerEvents)),
      Guid("ECE987C0-4E0E-42eb-8A82-0B8771A2C3CA")
    ]
    public class MTBAxisTriggerEventSink : MTBEventSink
    {
        /// <summary>
        /// Backing delegate for the event; it stays null until the first handler is added, and
        /// OnAxisTriggerModeChanged only forwards when it is non-null.
        /// </summary>
        private MTBAxisTriggerModeChangedHandler m_MTBAxisTriggerModeChangedEvent;
        /// <summary>
        /// Event raised when trigger has changed
        /// </summary>
        public event MTBAxisTriggerModeChangedHandler MTBAxisTriggerModeChangedEvent
        {
            // Synchronized locks on this instance, so concurrent adds and removes cannot lose a
            // handler while the delegate is combined and replaced.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_MTBAxisTriggerModeChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_MTBAxisTriggerModeChangedEvent -= value;
            }
        }
        /// <summary>
        /// This method gets called when the trigger mode of the reference axis (x or z) changes.
        /// </summary>
        /// <param name="triggerMode">New trigger mode value.</param>
        public void OnAxisTriggerModeChanged(MTBAxisTriggerMode triggerMode)
        {
            // With no subscriber the trigger mode change is dropped silently instead of throwing.
            if (m_MTBAxisTriggerModeChangedEvent != null)
            {
                // The value is passed unchanged and may combine several flags, e.g. TriggerIn |
                // TriggerOutOnStep arrives as 0x05.
                m_MTBAxisTriggerModeChangedEvent(triggerMode);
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
        /// to advise to is not convertible to 'IMTBAxisTrigger' interface.</exception>
        public override void Advise(Object toAdvise)
        {
            // Null is rejected first, so the type check below only sees a real object.
            if (toAdvise == null)
            {
                throw new System.ArgumentNullException("toAdvise");
            }
            // Any object not implementing IMTBAxisTrigger is refused, because only that interface
            // exposes the trigger mode event.
            if (!(toAdvise is IMTBAxisTrigger))
            {
                throw new System.ArgumentOutOfRangeException("toAdvise");
            }
            ((IMTBAxisTrigger)toAdvise).MTBAxisTriggerModeChangedEvent +=
                new MTBAxisTriggerModeChangedHandler(this.OnAxisTriggerModeChanged);
        }

        /// <summary>
        /// This method overrides <see cref="MTBEventSink.Unadvise"/> method of parent
        /// class <see cref="MTBEventSink"/>.
        /// </summary>
        /// <param name="toUnadvise">MTB object to unadvise to.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if MTB object to
        /// unadvise to is 'null'.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if MTB object
        /// to unadvise to is not convertible to 'IMTBAxisTrigger' interface.</exception>
        public override void Unadvise(Object toUnadvise)
        {
            if (toUnadvise == null)
            {
                throw new System.ArgumentNullException("toUnadvise");
            }
            // Removing uses a new delegate for the same method on this instance; delegate equality
            // lets it cancel the one added by Advise.
            if (!(toUnadvise is IMTBAxisTrigger))
            {
                throw new System.ArgumentOutOfRangeException("toUnadvise");
            }
            ((IMTBAxisTrigger)toUnadvise).MTBAxisTriggerModeChangedEvent -=
                new MTBAxisTriggerModeChangedHandler(this.OnAxisTriggerModeChanged);
        }
    }

}
