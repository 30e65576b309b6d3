/*
 * Declares the COM-exposed contracts for a connection, for devices and for their components:
 * continual axes, speeds, triggers, zoom coupling, descriptors, filters, eyepieces, LEDs, lamps,
 * focus, focus mapping and focus stabilizing. These are interface declarations only, with no
 * logic; behavior comes from whatever classes implement them. Most component interfaces list
 * IMTBComponent, IMTBBase and IMTBIdent among their bases, and several compose others, such as
 * IMTBFocus joining IMTBContinual and IMTBContinualSpeed. Interfaces that raise events are paired
 * with an IDispatch events interface whose method names match those events, each method carrying a
 * fixed DispId so late-bound COM clients can receive the notifications.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;



namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// The Guid attribute fixes the COM interface identifier, so changing it or the member order
	/// breaks COM clients already compiled against this interface.
	/// </summary>
	[Guid("E5202714-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBConnection
	{
		string ID { get; }

		/// <summary>
		/// Login takes a culture string and returns a string through its out parameter named ID;
		/// most getters below take a string parameter also named ID.
		/// </summary>
		void Login(string culture, out string ID);
		void Logout(string ID);
		void Init(string ID);

		IMTBRoot GetRoot(string ID);
		IMTBConfiguration GetConfiguration(string ID);
		IMTBFwSettings GetFwSettings(string ID);

		string MTBVersion { get; }
		string MTBServerLocation { get; }
		string AvailableAssemblies { get; }
		string LoadedAssemblies { get; }

		/// <summary>
		/// These events, and the four declared further down, share their names with the six methods
		/// of IMTBConnectionEvents.
		/// </summary>
		event MTBConnectionPossibleHandler MTBConnectionPossibleEvent;
		event MTBConfigMismatchHandler MTBConfigMismatchEvent;

		void Close();

		IMTBUtil GetUtil(string ID);
		IMTBMonitor GetMTBMonitor(string ID);

		/// <summary>
		/// LoggingLevel is writable, and MTBLoggingLevelChangedEvent below carries a value of the
		/// same MTBLoggingLevel type.
		/// </summary>
		MTBLoggingLevel LoggingLevel { get; set; }

		IMTBMaintenance GetMaintenance(string ID);

		event MTBLoggingLevelChangedEventHandler MTBLoggingLevelChangedEvent;

		/// <summary>
		/// ActiveConfigurationFile is read-write while ConfigurationHasChanged,
		/// InstalledServicePacks and ServerLoggerEntries are read-only.
		/// </summary>
		string ActiveConfigurationFile { get; set; }
		bool ConfigurationHasChanged { get; }
		string InstalledServicePacks { get; }
		string[] ServerLoggerEntries { get; }

		event MTBServerLoggerEventHandler MTBServerLoggerEvent;
		event MTBConnectionFailedEventHandler MTBConnectionFailedEvent;
		event MTBConnectionFailedFinishEventHandler MTBConnectionFailedFinishEvent;

		string MTBBuildVersion { get; }
	}

	/// <summary>
	/// InterfaceIsIDispatch makes this a dispinterface, so COM callers reach its methods through
	/// IDispatch by DispId rather than by vtable slot; the DispId values, not declaration order,
	/// identify each method.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E520273C-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBConnectionEvents
	{
		/// <summary>
		/// DispIds here run 1 to 6 in declaration order; reusing or renumbering one would route an
		/// existing sink's call to the wrong handler.
		/// </summary>
		[DispId(1)]
		void MTBConnectionPossibleEvent();

		[DispId(2)]
		void MTBConfigMismatchEvent(string[] componentNames);

		[DispId(3)]
		void MTBLoggingLevelChangedEvent(MTBLoggingLevel newLoggingLevel);

		[DispId(4)]
		void MTBServerLoggerEvent(string logMessage);

		/// <summary>
		/// Both failure callbacks carry an MTBException argument, which must be marshallable for
		/// IDispatch callers.
		/// </summary>
		[DispId(5)]
		void MTBConnectionFailedEvent(MTBException exception);

		[DispId(6)]
		void MTBConnectionFailedFinishEvent(MTBException exception);
	}

	/// <summary>
	/// Every reading and limit here takes a unit string and returns a value in that unit; the
	/// accepted unit names are listed through GetPositionUnitCount and GetPositionUnit.
	/// </summary>
	[Guid("E5202721-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBContinual
	: IMTBComponent, IMTBBase, IMTBIdent
	{
		double GetMinPosition(string unit);
		double GetMaxPosition(string unit);
		double TypicalDeviation(string unit);
		double MaxDeviation(string unit);
		
		double StepWidth(string unit);
		
		/// <summary>
		/// IsOnHWLimit reports an MTBLimits value, the same type that MTBHWLimitReachedEvent
		/// delivers alongside its bool state.
		/// </summary>
		MTBLimits IsOnHWLimit{get;}
		
		double GetPosition(string unit);
		
		/// <summary>
		/// SetPosition has four overloads: with or without a leading clientID string, and with or
		/// without a trailing int timeout; all return bool.
		/// </summary>
		bool SetPosition(double position, string unit, MTBCmdSetModes mode, int timeout);
		bool SetPosition(double position, string unit, MTBCmdSetModes mode);
		
		bool SetPosition(string clientID, double position, string unit, MTBCmdSetModes mode, int timeout);
		bool SetPosition(string clientID, double position, string unit, MTBCmdSetModes mode);

		int GetPositionUnitCount();
		string GetPositionUnit(int index);
		
		event MTBContinualPositionChangedHandler MTBPositionChangedEvent;
		event MTBContinualTargetPositionChangedHandler MTBTargetPositionChangedEvent;
		event MTBContinualPositionSettledHandler MTBPositionSettledEvent;
		event MTBContinualHWLimitReachedHandler	MTBHWLimitReachedEvent;

		/// <summary>
		/// GetTargetPosition is separate from GetPosition, matching the separate target-changed and
		/// position-changed events.
		/// </summary>
		double GetTargetPosition(string unit);
		
		IMTBContinualTrigger Trigger{get;}

	    double AlignPosition(double position, string unit);

        /// <summary>
        /// ComVisible(false) hides ConvertPositionToAllUnits from COM, so only .NET callers can use
        /// this Hashtable-returning member.
        /// </summary>
        [ComVisible(false)]
	    Hashtable ConvertPositionToAllUnits(double position, string unit);

	    event MTBContinualPositionRangeChangedHandler MTBPositionRangeChangedEvent;
	}

	
	/// <summary>
	/// The first three callbacks deliver their values as Hashtable, whereas the getters on
	/// IMTBContinual return a single double for one requested unit.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E5202722-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBContinualEvents
	{
		[DispId(1)]
		void MTBPositionChangedEvent(Hashtable positions);
		
		[DispId(2)]
		void MTBTargetPositionChangedEvent(Hashtable targetPositions);
		
		[DispId(3)]
		void MTBPositionSettledEvent(Hashtable positions);
		
		[DispId(4)]
		void MTBHWLimitReachedEvent(bool state, MTBLimits limit);

	    /// <summary>
	    /// DispId 5 follows the four older callbacks; the range event passes the unit together with
	    /// the new minimum and maximum.
	    /// </summary>
	    [DispId(5)]
	    void MTBPositionRangeChangedEvent(string unit, double minPosition, double maxPosition);
	}

	/// <summary>
	/// Defines interface for additional methods, which control the
	/// movement speed of the continual component, if the underlying
	/// controller supports them (in most cases it does)
	/// </summary>
	[Guid("E5202736-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBContinualSpeed
	{
		// ContinualSpeed
		double GetMinContinualSpeed(string unit);
		/// <summary>
		/// Minimum and maximum speed, start speed and acceleration each come as a per-unit pair of
		/// getters with no setters.
		/// </summary>
		double GetMaxContinualSpeed(string unit);

		double GetMinContinualStartSpeed(string unit);
		double GetMaxContinualStartSpeed(string unit);

		double GetMinContinualAcceleration(string unit);
		double GetMaxContinualAcceleration(string unit);

		double GetContinualSpeed(string unit);
		
		/// <summary>
		/// Each of the three settable quantities has a setter with and without a leading clientID
		/// string, all returning bool.
		/// </summary>
		bool SetContinualSpeed(double continualSpeed, string unit);
		
		bool SetContinualSpeed(string clientID, double continualSpeed, string unit);

		// ContinualStartSpeed
		bool HasContinualStartSpeed{get;}

		double GetContinualStartSpeed(string unit);

		bool SetContinualStartSpeed(double continualSpeed, string unit);
		

		bool SetContinualStartSpeed(string clientID, double continualSpeed, string unit);
		
		// ContinualAcceleration
		
		bool HasContinualAcceleration{get;}

		double GetContinualAcceleration(string unit);
		
		bool SetContinualAcceleration(double continualAcceleration, string unit);
		

		bool SetContinualAcceleration(string clientID, double continualAcceleration, string unit);
		

		/// <summary>
		/// Speed, start speed and acceleration each keep their own unit list, read as a count plus
		/// an indexed getter.
		/// </summary>
		int GetContinualSpeedUnitCount();

		string GetContinualSpeedUnit(int index);

		int GetContinualStartSpeedUnitCount();

		string GetContinualStartSpeedUnit(int index);

		int GetContinualAccelerationUnitCount();

		string GetContinualAccelerationUnit(int index);
		
		event MTBContinualSpeedChangedHandler MTBContinualSpeedChangedEvent;
		event MTBContinualSpeedStartSpeedChangedHandler MTBContinualStartSpeedChangedEvent;
		event MTBContinualSpeedAccelerationChangedHandler MTBContinualAccelerationChangedEvent;
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E5202725-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBContinualSpeedEvents
	{
		[DispId(1)]
		void MTBContinualSpeedChangedEvent(Hashtable speeds);
		
		[DispId(2)]
		void MTBContinualStartSpeedChangedEvent(Hashtable speeds);
		
		[DispId(3)]
		void MTBContinualAccelerationChangedEvent(Hashtable accelerations);
	}

	/// <summary>
	/// Extends IMTBTrigger with five groups of trigger settings: a position list, a step
	/// definition, list pointer limits, step number limits and an out-window range, plus
	/// mode-specific list overloads.
	/// </summary>
	[Guid("E52027BD-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBContinualTrigger :IMTBTrigger
	{
		/// <summary>
		/// The list getter returns a whole double array in the given unit, while the entry methods
		/// read or write one element by int index.
		/// </summary>
		double[] GetTriggerPositionList(string unit);
		bool SetTriggerPositionList(double[] list, string unit);
		bool SetTriggerPositionList(string clientID, double[] list, string unit);

		double GetTriggerPositionListEntry(int index, string unit);
		bool SetTriggerPositionListEntry(int index, double entry, string unit);
		bool SetTriggerPositionListEntry(string clientID, int index, double entry, string unit);
		
		/// <summary>
		/// Three values come back through out parameters while unit is an input placed between
		/// them, so callers must pass unit positionally third and numOfSteps last.
		/// </summary>
		bool GetTriggerStepDefinition(out double startPosition, out double stepSize, string unit, out int numOfSteps);
		bool SetTriggerStepDefinition(double startPosition, double stepSize, string unit, int numOfSteps);
		bool SetTriggerStepDefinition(string clientID, double startPosition, double stepSize, string unit, int numOfSteps);

		/// <summary>
		/// Pointer limits and step number limits are index or step counts as ints and take no unit;
		/// the window limits below take a unit.
		/// </summary>
		bool GetTriggerPositionListPointerLimits(out int lowerLimitIndex, out int upperLimitIndex);
		bool SetTriggerPositionListPointerLimits(int lowerLimitIndex, int upperLimitIndex);
		bool SetTriggerPositionListPointerLimits(string clientID, int lowerLimitIndex, int upperLimitIndex);

		bool GetTriggerStepNumberLimits(out int lowerLimitStep, out int upperLimitStep);
		bool SetTriggerStepNumberLimits(int lowerLimitStep, int upperLimitStep);
		bool SetTriggerStepNumberLimits(string clientID, int lowerLimitStep, int upperLimitStep);

		bool GetTriggerOutWindowLimits(out double lowerLimit, out double upperLimit, string unit);
		bool SetTriggerOutWindowLimits(double lowerLimit, double upperLimit, string unit);
		bool SetTriggerOutWindowLimits(string clientID, double lowerLimit, double upperLimit, string unit);

		/// <summary>
		/// These overloads add an MTBTriggerMode argument, placed after clientID where present, to
		/// the list and entry methods declared above.
		/// </summary>
		double[] GetTriggerPositionList(MTBTriggerMode mode, string unit);
		bool SetTriggerPositionList(MTBTriggerMode mode, double[] list, string unit);
		bool SetTriggerPositionList(string clientID, MTBTriggerMode mode, double[] list, string unit);

		double GetTriggerPositionListEntry(MTBTriggerMode mode, int index, string unit);
		bool SetTriggerPositionListEntry(MTBTriggerMode mode, int index, double entry, string unit);
		bool SetTriggerPositionListEntry(string clientID, MTBTriggerMode mode, int index, double entry, string unit);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E5202771-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBCoupledZoomEvents
	{
		[DispId(1)]
		void MTBZoomCouplingChangedEvent(MTBOnOff onOff);
	}

	/// <summary>
	/// A changer element exposing a read-only contrast method and a polarizing angle as double.
	/// </summary>
	[Guid("E5202740-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBContrast
	: IMTBChangerElement, IMTBIdent
	{
		MTBContrastTypes ContrastMethod { get; }

		double PolarizingAngle { get; }
	}

	[Guid("B6780B93-30CC-45FB-AABD-2B3C5866E0AF")]
	public interface IMTBContrastChangerProperties
	: IMTBComponent, IMTBBase, IMTBIdent
	{
		/// <summary>
		/// Only a read-only maximum field-of-view diameter is added to the component bases.
		/// </summary>
		double MaximumFieldOfViewDiameter { get;  }
	}

	/// <summary>
	/// This interface carries no Guid attribute, so COM interop derives its identifier from the
	/// type and assembly; it adds three read-only string IDs on top of IMTBObjective.
	/// </summary>
	public interface IMTBCorrObjective
	: IMTBObjective
	{
		string CorrectionServo1ID { get; }

		string CorrectionServo2ID { get; }

		string CorrectionControllerID { get; }
	}

	/// <summary>
	/// The IMTBCoupledZoom interface is used to implement a coupling between two zoom units. Therefore the IMTBCoupledZoomZoom interface 
	/// of the two zoom units is required as parameters of the connect method. The ObservationZoom will therefore be often the responsible 
	/// Microscope zoom. The IlluminationZoom will in most cases be the Light Pipe. Two module are equally valid, they only have distinct 
	/// usages in certain situations.
	/// </summary>
	[Guid("E5202770-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBCoupledZoom
	: IMTBComponent, IMTBBase, IMTBIdent
	{
		/// <summary>
		/// Both zoom endpoints are read-only properties of type IMTBCoupledZoomZoom.
		/// </summary>
		IMTBCoupledZoomZoom ObservationZoom { get; }
		
		IMTBCoupledZoomZoom IlluminationZoom { get; }
		
		/// <summary>
		/// SetZoomCoupling follows the same four-overload pattern as SetPosition, taking an
		/// MTBOnOff value, and GetZoomCoupling returns that state.
		/// </summary>
		bool SetZoomCoupling(MTBOnOff onOff, MTBCmdSetModes mode, int timeout);
		bool SetZoomCoupling(MTBOnOff onOff, MTBCmdSetModes mode);
		
		bool SetZoomCoupling(string clientID, MTBOnOff onOff, MTBCmdSetModes mode, int timeout);
		bool SetZoomCoupling(string clientID, MTBOnOff onOff, MTBCmdSetModes mode);
		
		MTBOnOff GetZoomCoupling();

		event MTBCoupledZoomCouplingChangedHandler MTBZoomCouplingChangedEvent;
	}

	/// <summary>
	/// Descriptors are addressed by a permanent flag plus a 16-bit block ID and entry ID, each
	/// ranging from 0 to 65535.
	/// </summary>
	[Guid("E5202864-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBDescriptorIO
	{
		/// <summary>
		/// Reading needs no clientID and returns object, which COM callers see as a VARIANT;
		/// writing takes a clientID and returns bool.
		/// </summary>
		object ReadDescriptor(bool permanent, UInt16 blockID, UInt16 entryID);

		bool WriteDescriptor(string clientID, bool permanent, UInt16 blockID, UInt16 entryID, object data);

		/// <summary>
		/// BeginWriteSession and EndWriteSession each take only a clientID and return bool.
		/// </summary>
		bool BeginWriteSession(string clientID);

		bool EndWriteSession(string clientID);

		event MTBDescriptorIODescriptorChangedHandler MTBDescriptorChangedEvent;
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E5202865-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBDescriptorIOEvents
	{
		/// <summary>
		/// MarshalAs Struct marshals the object argument as a VARIANT, so the changed data reaches
		/// COM sinks with its runtime type attached.
		/// </summary>
		[DispId(1)]
		void MTBDescriptorChangedEvent(bool permanent, UInt16 blockID, UInt16 entryID, [MarshalAs(UnmanagedType.Struct)] object data);
	}

	[Guid("E5202713-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBDescriptors
	{
		/// <summary>
		/// Application and BIOS information are each read as name, version and date strings;
		/// GetCPUType takes a subBus flag.
		/// </summary>
		string GetApplicationName();
		string GetApplicationVersion();
		string GetApplicationDate();

		string GetBIOSName();
		string GetBIOSVersion();
		string GetBIOSDate();

		string GetCPUType(bool subBus);

		string GetSerialNumber();
	}


	/// <summary>
	/// A device combines identity, the descriptor strings and descriptor I/O, and exposes its
	/// components by string ID or by int index with a count.
	/// </summary>
	[Guid("E5202711-98DD-45AE-ADE4-28826E877274")]
	public interface 	IMTBDevice
	: IMTBBase, IMTBIdent, IMTBDescriptors, IMTBDescriptorIO
	{
	
		IMTBRoot GetRoot();

		IMTBComponent GetComponent(string ID);

		int GetComponentCount();

		IMTBComponent GetComponent(int index);

    	// OLE/C++ compatibility: IsExternal
    	[System.Obsolete("This flag is deprecated. It might be removed in future MTB versions.")]
    	bool IsExternal{get;}

    	/// <summary>
    	/// ServerName is read-only; the SendRead and Send methods below take a raw message string,
    	/// and SendRead returns its answer through an out parameter.
    	/// </summary>
    	string ServerName{get;}

        // OLE/C++ compatibility: SendRead
        bool SendRead(string message, out string answer);

        // OLE/C++ compatibility: Send
        bool Send(string message);

        /// <summary>
        /// Accessibility is read-only and typed as MTBAccessibility.
        /// </summary>
        MTBAccessibility Accessibility {get;}

		/// <summary>
		/// The FullConfig trio mirrors GetComponent and GetComponentCount with the same string-ID
		/// and index lookups, kept as separate members.
		/// </summary>
		IMTBComponent GetComponentFullConfig(string ID);

		int GetComponentCountFullConfig();

		IMTBComponent GetComponentFullConfig(int index);
	}

	[Guid("E52027C6-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBDichroicBeamSplitter
	:	IMTBChangerElement, IMTBIdent
	{
		/// <summary>
		/// Count and index are Int16, so at most 32767 wavelengths can be addressed.
		/// </summary>
		Int16 GetWavelengthCount();
		IMTBDichroicBeamSplitterWavelength GetWavelength(Int16 index);
	}

	[Guid("E52027C5-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBDichroicBeamSplitterWavelength
	{
		/// <summary>
		/// Each wavelength exposes one Int16 BeamSplitter value.
		/// </summary>
		Int16 BeamSplitter { get; }
	}

	/// <summary>
	/// Lists the whole chain of base interfaces explicitly and adds a read-only focal length.
	/// </summary>
	[Guid("E520277B-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBDigiport 
		: IMTBCameraAdapter, IMTBMagnificationPort, IMTBPort, IMTBComponent, 
		IMTBBase, IMTBIdent
	{
		double FocalLength { get; }
	}

	[Guid("E52027C4-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBEmissionFilter
		:	IMTBChangerElement, IMTBIdent
	{
		/// <summary>
		/// Emission and excitation filters share the same shape: an Int16 count and index leading
		/// to Int16 low and high bounds.
		/// </summary>
		Int16 GetWavelengthAreaCount();
		IMTBEmissionWavelengthArea GetWavelengthArea(Int16 index);
	}

	[Guid("E52027C3-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBEmissionWavelengthArea
	{
		Int16 EmissionLow { get; }

		Int16 EmissionHigh { get; }
	}

	/// <summary>
	/// Advise and Unadvise take an untyped object, and ClientID is both readable and writable.
	/// </summary>
	[Guid("E520271A-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBEventSink
	{
		void Advise(object toAdvise);
		void Unadvise(object toUnadvise);
		string ClientID { get; set; }
	}

	[Guid("E52027D0-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBExcitationFilter
		:	IMTBChangerElement, IMTBIdent
	{
		Int16 GetWavelengthAreaCount();
		IMTBExcitationWavelengthArea GetWavelengthArea(Int16 index);
	}

	[Guid("E52027CF-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBExcitationWavelengthArea
	{
		Int16 ExcitationLow { get; }

		Int16 ExcitationHigh { get; }
	}

	[Guid("E520274C-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBEyepiece
		: IMTBMagnificationPort, IMTBPort, IMTBComponent, IMTBBase, IMTBIdent
	{
		/// <summary>
		/// FieldOfView has no change event, while TotalFieldOfView, DepthOfField and Resolution
		/// each have one.
		/// </summary>
		double FieldOfView { get; }

		double TotalFieldOfView { get; }

		double DepthOfField { get; }

		event MTBPortTotalFieldOfViewChangedHandler MTBTotalFieldOfViewChangedEvent;

		event MTBPortDepthOfFieldChangedHandler MTBDepthOfFieldChangedEvent;

	    /// <summary>
	    /// Resolution and its event are declared after the other members and map to DispId 3 in
	    /// IMTBEyepieceEvents.
	    /// </summary>
	    double Resolution { get; }

        event MTBEyepieceResolutionChangedHandler MTBResolutionChangedEvent;
	}

	/// <summary>
	/// Events for Eyepiece devices
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E5202750-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBEyepieceEvents
	{
		[DispId(1)]
		void MTBTotalFieldOfViewChangedEvent(double fieldOfView);

		[DispId(2)]
		void MTBDepthOfFieldChangedEvent(double depthOfField);

        /// <summary>
        /// DispId 3 sits beside the older 1 and 2; keeping these numbers fixed keeps existing
        /// late-bound sinks working.
        /// </summary>
        [DispId(3)]
        void MTBResolutionChangedEvent(double resolution);
	}

	/// <summary>
	/// Interface for a filter element
	/// </summary>
	[Guid("E5202741-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFilter
		:	IMTBChangerElement, IMTBIdent
	{
		// FilterTransmission
		double Transmission { get;  }
	}

	[Guid("E52027AE-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFluorescenceLED
		:	IMTBLamp, IMTBContinual
	{
		/// <summary>
		/// Inheriting IMTBLamp and IMTBContinual gives an LED the full position, unit and event API
		/// besides its Int16 wavelength.
		/// </summary>
		Int16 Wavelength { get; }

		/// <summary>
		/// Pulse duration is a UInt32 and its setter has a clientID overload; the trigger channel
		/// setter below has no clientID overload.
		/// </summary>
		UInt32 GetPulseDuration();
		bool SetPulseDuration(UInt32 duration);
		bool SetPulseDuration(string clientID, UInt32 duration);

		bool SetTriggerChannel(byte triggerChannelNumber);
		byte GetTriggerChannel();

		/// <summary>
		/// Returns nothing directly; the filter name and its Int16 low and high wavelengths come
		/// back through out parameters.
		/// </summary>
		void GetExcitationFilter(out string name, out Int16 wavelengthLow, out Int16 wavelengthHigh);
		
		event MTBFluorescenceLEDPulseDurationChangedHandler MTBPulseDurationChangedEvent;

		event MTBFluorescenceLEDTriggerChannelChangedHandler MTBTriggerChannelChangedEvent;

		bool HasTrigger { get; }
	}

	[Guid("E520279F-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFluorescenceLEDControl
		:	IMTBComponent, IMTBBase, IMTBIdent
	{
		/// <summary>
		/// NumberOfLEDs and the LED array are separate read-only properties.
		/// </summary>
		int NumberOfLEDs { get; }

		IMTBFluorescenceLED[] LED { get; }

		/// <summary>
		/// Operation mode and trigger mode are always read or written together as a pair; the
		/// setters follow the four-overload clientID and timeout pattern.
		/// </summary>
		void GetOperationMode(out MTBFluorescenceLEDOperationMode operationMode, out MTBFluorescenceLEDTriggerMode triggerMode);
		bool SetOperationMode(MTBFluorescenceLEDOperationMode operationMode, MTBFluorescenceLEDTriggerMode triggerMode, MTBCmdSetModes cmdSetMode, int timeout);
		bool SetOperationMode(MTBFluorescenceLEDOperationMode operationMode, MTBFluorescenceLEDTriggerMode triggerMode, MTBCmdSetModes cmdSetMode);
		bool SetOperationMode(string clientID, MTBFluorescenceLEDOperationMode operationMode, MTBFluorescenceLEDTriggerMode triggerMode, MTBCmdSetModes cmdSetMode, int timeout);
		bool SetOperationMode(string clientID, MTBFluorescenceLEDOperationMode operationMode, MTBFluorescenceLEDTriggerMode triggerMode, MTBCmdSetModes cmdSetMode);

		/// <summary>
		/// A buffer entry is addressed by a byte, so entry numbers range 0 to 255; brightness
		/// values are in the given unit and durations are UInt32.
		/// </summary>
		void SetTriggerBufferEntry(byte entryNumber, double[] brightness, string unit, UInt32[] duration);
		void GetTriggerBufferEntry(byte entryNumber, out double[] brightness, string unit, out UInt32[] duration);
		void SetTriggerBufferPointer(byte entryNumber);
		byte GetTriggerBufferPointer();

		/// <summary>
		/// Input and output inversion are set and read as two byte arrays in one call.
		/// </summary>
		void SetInvertTriggerSignal(byte[] triggerIn, byte[] triggerOut);
		void GetInvertTriggerSignal(out byte[] triggerIn, out byte[] triggerOut);

		event MTBFluorescenceLEDControlOperationModeChangedHandler MTBOperationModeChangedEvent;
		event MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler MTBTriggerBufferEntryChangedEvent;
		
		event MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler MTBInvertTriggerSignalChangedEvent;

		bool HasTrigger { get; }
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E52027A2-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFluorescenceLEDControlEvents
	{
		[DispId(1)]
		void MTBOperationModeChangedEvent(MTBFluorescenceLEDOperationMode operationMode, MTBFluorescenceLEDTriggerMode triggerMode);

		/// <summary>
		/// The changed-entry callback delivers brightness as a Hashtable, whereas
		/// SetTriggerBufferEntry takes a double array with a unit.
		/// </summary>
		[DispId(2)]
		void MTBTriggerBufferEntryChangedEvent(byte entryNumber, Hashtable brightness, UInt32[] duration);

		[DispId(3)]
		void MTBInvertTriggerSignalChangedEvent(byte[] triggerIn, byte[] triggerOut);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E52027B0-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFluorescenceLEDEvents
	{
		[DispId(1)]
		void MTBPulseDurationChangedEvent(UInt32 duration);

		[DispId(2)]
		void MTBTriggerChannelChangedEvent(byte triggerChannelNumber);
	}

	[Guid("E52027A5-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFluorescenceLEDShutter
		:	IMTBShutter
	{
		/// <summary>
		/// Only the trigger channel, as a byte, and its change event are added to IMTBShutter.
		/// </summary>
		bool SetTriggerChannel(byte triggerChannelNumber);
		byte GetTriggerChannel();

		event MTBFluorescenceLEDShutterTriggerChannelChangedHandler MTBTriggerChannelChangedEvent;
	}

	#region Events

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E52027A6-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFluorescenceLEDShutterEvents
	{
		[DispId(1)]
		void MTBTriggerChannelChangedEvent(byte triggerChannelNumber);
	}

	#endregion Events

	[Guid("E5202775-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFluorescenceLamp
		: IMTBContinual
	{
		/// <summary>
		/// Levels are Int32; SetLevelPosition joins a position in a unit with a level and follows
		/// the four-overload clientID and timeout pattern.
		/// </summary>
		Int32 GetLevelCount();

		bool SetLevel(Int32 level, MTBCmdSetModes mode, int timeout);
		bool SetLevel(Int32 level, MTBCmdSetModes mode);

		bool SetLevel(string clientID, Int32 level, MTBCmdSetModes mode, int timeout);
		bool SetLevel(string clientID, Int32 level, MTBCmdSetModes mode);

		Int32 GetLevel();

		bool SetLevelPosition(double position, string unit, Int32 level, MTBCmdSetModes mode, int timeout);
		bool SetLevelPosition(double position, string unit, Int32 level, MTBCmdSetModes mode);

		bool SetLevelPosition(string clientID, double position, string unit, Int32 level, MTBCmdSetModes mode, int timeout);
		bool SetLevelPosition(string clientID, double position, string unit, Int32 level, MTBCmdSetModes mode);

		double GetLevelPosition(string unit, Int32 level);

		/// <summary>
		/// GetLampHours returns Int32 and IsWarmingUp returns bool, the latter paired with
		/// MTBWarmingUpChangedEvent.
		/// </summary>
		Int32 GetLampHours();

		bool IsWarmingUp();

		event MTBFluorescenceLampLevelChangedHandler MTBLevelChangedEvent;
		event MTBFluorescenceLampLevelPositionChangedHandler MTBLevelPositionChangedEvent;

		event MTBFluorescenceLampWarmingUpChangedHandler MTBWarmingUpChangedEvent;
	}

	#region Events

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E5202776-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFluorescenceLampEvents
	{
		[DispId(1)]
		void MTBLevelChangedEvent(Int32 level);
		/// <summary>
		/// The level-position callback delivers positions as a Hashtable together with the Int32
		/// level they belong to.
		/// </summary>
		[DispId(2)]
		void MTBLevelPositionChangedEvent(Hashtable positions, Int32 level);

		[DispId(3)]
		void MTBWarmingUpChangedEvent(bool isWarmingUp);
	}

	#endregion Events

	/// <summary>
	/// Combines axis, move, continual position and speed contracts, and adds the mapping and
	/// stage-load handler objects as read-only properties.
	/// </summary>
	[Guid("E5202739-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFocus
	: IMTBAxis, IMTBMove, IMTBContinual, IMTBContinualSpeed
	{
		IMTBFocusMapping Mapping { get; }

		IMTBStageLoadWorkHandler StageLoadWorkHandler { get;}
	}
	
	/// <summary>
	/// Mapping has an on/off state and a mode, each with a getter and two setters with and without
	/// clientID.
	/// </summary>
	[Guid("E5202801-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFocusMapping
	{
		MTBOnOff GetMappingOnOff();
		bool SetMappingOnOff(MTBOnOff onOff);
		bool SetMappingOnOff(string clientID, MTBOnOff onOff);
		
		MTBFocusMappingMode GetMappingMode();
		bool SetMappingMode(MTBFocusMappingMode mappingMode);
		bool SetMappingMode(string clientID, MTBFocusMappingMode mappingMode);

		int MaxMappingPositionListLength{get;}
		int MappingPositionListLength{get;}
		/// <summary>
		/// GetMappingPositionList and the clientID setter are hidden from COM, while the ArrayList
		/// setter without clientID stays COM-visible.
		/// </summary>
		[ComVisible(false)]
		ArrayList GetMappingPositionList(string unit);
		bool SetMappingPositionList(ArrayList list, string unit);
		[ComVisible(false)]
		bool SetMappingPositionList(string clientID, ArrayList list, string unit);
		/// <summary>
		/// A single mapping entry is a double array in the given unit, addressed by int index.
		/// </summary>
		double[] GetMappingPositionListEntry(int index, string unit);
		bool SetMappingPositionListEntry(int index, double[] entry, string unit);
		bool SetMappingPositionListEntry(string clientID, int index, double[] entry, string unit);
		bool ClearMappingPositionList();
		bool ClearMappingPositionList(string clientID);

		// ================================
		// activate focusmap
		// ================================
		bool ActivateFocusMap();
		/// <summary>
		/// ActivateFocusMap and ClearMappingPositionList both have a plain overload and a clientID
		/// overload, and both return bool.
		/// </summary>
		bool ActivateFocusMap(string clientID);

		event MTBFocusMappingOnOffChangedHandler MTBFocusMappingOnOffChangedEvent;
		event MTBFocusMappingModeChangedHandler MTBFocusMappingModeChangedEvent;
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("E5202803-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFocusMappingEvents
	{
		[DispId(1)]
		void MTBFocusMappingOnOffChangedEvent(MTBOnOff onOff);

		[DispId(2)]
		void MTBFocusMappingModeChangedEvent(MTBFocusMappingMode mappingMode);
	}
	[Guid("E5202830-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFocusMode 
		: IMTBChangerElement, IMTBIdent
	{
		/// <summary>
		/// A changer element whose only addition is a read-only MTBFocusMode.
		/// </summary>
		MTBFocusMode FocusMode { get; }
	}

	[Guid("E520284C-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBFocusStabilizer
		: IMTBComponent, IMTBBase, IMTBIdent
	{
		/// <summary>
		/// The period is a UInt32 that can be passed with the switch-on call or read and written
		/// through Period.
		/// </summary>
		bool StabilizePeriodically(MTBOnOff onOff);
		bool StabilizePeriodically(MTBOnOff onOff, UInt32 period);
		/// <summary>
		/// Returns the on/off state and hands back the reason for its last change through the out
		/// parameter.
		/// </summary>
		MTBOnOff GetStabilizePeriodicallyOnOff(out MTBFocusStabilizerPeriodicallyOnOffChangedReason reason);

		UInt32 Period { get; set; }

		bool StabilizeNow(MTBCmdSetModes mode);
		bool StabilizeNow(MTBCmdSetModes mode, int timeout);
		bool InitOnCurrentFocusPosition(MTBCmdSetModes mode);
		bool InitOnCurrentFocusPosition(MTBCmdSetModes mode, int timeout);
		bool InitOnCurrentFocusPosition(string clientID, MTBCmdSetModes mode);
		bool InitOnCurrentFocusPosition(string clientID, MTBCmdSetModes mode, int timeout);
		/// <summary>
		/// These four InitOnCurrentFocusPosition overloads return the data as a byte array instead
		/// of taking an MTBCmdSetModes value.
		/// </summary>
		bool InitOnCurrentFocusPosition(out byte[] data);
		bool InitOnCurrentFocusPosition(out byte[] data, int timeout);
		bool InitOnCurrentFocusPosition(string clientID, out byte[] data);
		bool InitOnCurrentFocusPosition(string clientID, out byte[] data, int timeout);
		/// <summary>
		/// MarshalAs SafeArray with VT_UI1 makes the byte array cross COM as a SAFEARRAY of
		/// unsigned bytes; GetStabilizerData returns its bytes the same way.
		/// </summary>
		bool InitWithStabilizingData([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] data, MTBCmdSetModes mode);
		bool InitWithStabilizingData([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] data, MTBCmdSetModes mode, int timeout);
		bool InitWithStabilizingData(string clientID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] data, MTBCmdSetModes mode);
		bool InitWithStabilizingData(string clientID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)] byte[] data, MTBCmdSetModes mode, int timeout);
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
		byte[] GetStabilizerData(MTBFocusStabilizerDataType type);

		event MTBFocusStabilizerPeriodicallyOnOffChangedHandler MTBPeriodicallyOnOffChangedEvent;
		event MTBFocusStabilizerPeriodChangedHandler MTBPeriodChangedEvent;
		event MTBFocusStabilizerDataChangedHandler MTBDataChangedEvent;

		/// <summary>
		/// The deviation is read in a caller-named unit, and MTBDeviationChangedEvent is declared
		/// below.
		/// </summary>
		double GetDeviation(string unit);

		/// <summary>
		/// Exclusive mode uses the same MTBOnOff switch with and without a clientID and has its own
		/// change event.
		/// </summary>
		bool SetExclusiveMode(MTBOnOff onOff);
		bool SetExclusiveMode(string clientID, MTBOnOff onOff);
		MTBOnOff GetExclusiveModeOnOff();

		event MTBFocusStabilizerExclusiveModeChangedHandler MTBExclusiveModeChangedEvent;
		event MTBFocusStabilizerDeviationChangedHandler MTBDeviationChangedEvent;
	}
}
