// Part of the MTB server stand-in (the real server commands microscope hardware and is not rebuilt here).
using System;
using ZENLELIO.MTB.Api;

#pragma warning disable CS0067 // events that the stand-in never raises

namespace ZENLELIO.MTB.ClientLayer
{
	/// <summary>
	/// A simulated reflector turret with the positions 1 to 6; it reaches each position as soon as it is asked to.
	/// </summary>
	public class MTBReflectorChanger : MTBBaseObject, IMTBChanger
	{
		public const string ComponentID = "MTBReflectorChanger";

		public MTBReflectorChanger()
			: base("Reflector turret", ComponentID)
		{
		}

		public string ID => ComponentID;

		public short Position { get; private set; } = 1;

		public short MinPosition => 1;

		public short MaxPosition => 6;

		public event MTBChangerPositionChangedHandler MTBPositionChangedEvent;
		public event MTBChangerTargetPositionChangedHandler MTBTargetPositionChangedEvent;
		public event MTBChangerPositionSettledHandler MTBPositionSettledEvent;
		public event MTBChangerElementConfigurationChangedHandler MTBElementConfigurationChangedEvent;
		public event MTBChangerElementConfigurationFinishedHandler MTBElementConfigurationFinishedEvent;

		public bool SetPosition(string clientID, short position, MTBCmdSetModes mode, int timeout)
		{
			if (position < MinPosition || position > MaxPosition)
			{
				return false;
			}

			Raise(ref MTBTargetPositionChangedEvent, handler => handler(position));
			SetBusy(true);
			Position = position;
			Raise(ref MTBPositionChangedEvent, handler => handler(position));
			Raise(ref MTBPositionSettledEvent, handler => handler(position));
			SetBusy(false);
			return true;
		}

		public bool SetPosition(short position, MTBCmdSetModes mode, int timeout) => SetPosition(null, position, mode, timeout);

		public bool SetPosition(short position, MTBCmdSetModes mode) => SetPosition(null, position, mode, 0);

		public bool SetPosition(string clientID, short position, MTBCmdSetModes mode) => SetPosition(clientID, position, mode, 0);

		public int GetElementCount() => throw new NotSupportedException();

		public IMTBChangerElement GetElement(int n) => throw new NotSupportedException();

		public IMTBChangerTrigger Trigger => throw new NotSupportedException();

		public IMTBDevice GetDevice() => throw new NotSupportedException();

		public IMTBLightPathNode ObservationPathNode => throw new NotSupportedException();

		public IMTBLightPathNode TransmittedLightPathNode => throw new NotSupportedException();

		public IMTBLightPathNode ReflectedLightPathNode => throw new NotSupportedException();

		public IMTBLightPathNode PreviewObservationPathNode => throw new NotSupportedException();

		public IMTBLightPathNode PreviewTransmittedLightPathNode => throw new NotSupportedException();

		public IMTBLightPathNode PreviewReflectedLightPathNode => throw new NotSupportedException();

		public int SyncTimeout => throw new NotSupportedException();

		public MTBMotorization Motorization => throw new NotSupportedException();

		public MTBAccessibility Accessibility => throw new NotSupportedException();

		public MTBCmdSetModes AvailableCmdSetModes(string functionName) => throw new NotSupportedException();
	}
}
