/*
 * Declares enums and delegate types for this API namespace. The enums fix named numeric values for
 * error codes and for modes, states and kinds. The delegates fix the parameter lists that raisers
 * and subscribers of change notifications must share. No code runs here, so every rule lives in
 * the values and signatures themselves. Several delegates pass enums from this file, such as
 * MTBExceptionCode or MTBFocusStabilizer2ResultType, which links their callbacks to these value
 * sets. Enums with a Guid attribute get a fixed COM identity, while most delegates are marked
 * ComVisible(false) and are left out of COM type-library export.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// The Guid gives the enum a fixed COM identity, so changing it changes how COM sees the type.
    /// The other Guid-tagged enums here share the same final groups and differ only in the first
    /// group.
    /// </summary>
    [Guid("E52027A8-98DD-45AE-ADE4-28826E877274")]
    public enum MTBExceptionCode
    {
        /// <summary>
        /// Successful is the only zero member and every other member is negative. For named values,
        /// a test of value &lt; 0 therefore separates errors from success. An int cast from
        /// elsewhere can still hold an unnamed value, and Enum.IsDefined detects that.
        /// </summary>
        Successful = 0,
        /// <summary>
        /// The error members form one contiguous ascending block of 171 values starting here, each
        /// one greater than the line before. A member's value is therefore ErrMTBGeneral plus its
        /// position in the block: ErrWrongIndex is ErrMTBGeneral + 6, and ErrTimeout is
        /// ErrMTBGeneral + 120, which gives -2147217288.
        /// </summary>
        ErrMTBGeneral = -2147217408,
        ErrCan = -2147217407,
        ErrClientNotExists = -2147217406,
        ErrConfigFile = -2147217405,
        ErrInitMTB = -2147217404,
        ErrConfigFileLoad = -2147217403,
        ErrWrongIndex = -2147217402,
        ErrWrongLockingID = -2147217401,
        ErrLocked = -2147217400,
        ErrAlreadyLocked = -2147217399,
        ErrClientNotAvailable = -2147217398,
        ErrMonitoringFinish = -2147217397,
        ErrConfigFileSave = -2147217396,
        ErrXMLNodeNotFound = -2147217395,
        ErrDefaultScale = -2147217394,
        ErrPositionSet = -2147217393,
        ErrCanConnection = -2147217392,
        ErrCanCommunication = -2147217391,
        ErrConfigFileValidate = -2147217390,
        ErrUnitNotAvailable = -2147217389,
        ErrNoActiveConfiguration = -2147217388,
        ErrConfigInvalid = -2147217387,
        ErrNotImplemented = -2147217386,
        ErrCommand = -2147217385,
        ErrLMModeNotAvailable = -2147217384,
        ErrCMModeNotAvailable = -2147217383,
        ErrFocusNotAvailable = -2147217382,
        ErrApoTomeListToLong = -2147217381,
        ErrApoTomeListRange = -2147217380,
        ErrApoTomePointerInvalid = -2147217379,
        ErrApoTomeWobbleParameter = -2147217378,
        ErrApoTomeHWTriggerChannel = -2147217377,
        ErrInitFromHW = -2147217376,
        ErrDescriptor = -2147217375,
        ErrWSControl = -2147217374,
        ErrElementChange = -2147217373,
        ErrNotActive = -2147217372,
        ErrCalibrationFailed = -2147217371,
        ErrInitFLLED = -2147217370,
        ErrWrongTriggerBufferEntry = -2147217369,
        ErrOldActiveConfiguration = -2147217368,
        ErrCreateBackup = -2147217367,
        ErrCan29 = -2147217366,
        ErrPositioningCommandAborted = -2147217365,
        ErrCommandNotAllowed = -2147217364,
        ErrFocusStabilizer = -2147217363,
        ErrFocusStabilizerPositionInit = -2147217362,
        ErrFocusStabilizerFocusLocked = -2147217361,
        ErrFocusStabilizerFocusLockingFailed = -2147217360,
        ErrFocusStabilizerFocusOnLimit = -2147217359,
        ErrFocusStabilizerCamera = -2147217358,
        ErrFocusStabilizerMaximum = -2147217357,
        ErrNoLED = -2147217356,
        ErrPositionNotReached = -2147217355,
        ErrNotControllable = -2147217354,
        ErrPositionNotAllowed = -2147217353,
        ErrSlideNotAvailable = -2147217352,
        ErrSutterLambdaDGStopTriggerModeFailed = -2147217351,
        ErrAutoFocus = -2147217350,
        ErrAutoFocusObjective = -2147217349,
        ErrAutoFocusFocusLocked = -2147217348,
        ErrAutoFocusFocusLockingFailed = -2147217347,
        ErrAutoFocusFocusOnLimit = -2147217346,
        ErrAutoFocusCamera = -2147217345,
        ErrAutoFocusMaximum = -2147217344,
        ErrAutoFocusAutoexposureFailed = -2147217343,
        ErrAutoFocusMicroscope = -2147217342,
        ErrCommunication = -2147217341,
        ErrObjectiveCorrControllerRange = -2147217340,
        ErrFocusStabilizerObjective = -2147217339,
        ErrDescriptorNotAvailable = -2147217338,
        ErrDescriptorDataType = -2147217337,
        ErrDescriptorWriteSession = -2147217336,
        ErrFromDevice = -2147217335,
        ErrFocusStabilizerAutoexposureFailed = -2147217334,
        ErrFocusStabilizerMicroscope = -2147217333,
        ErrFocusStabilizerCameraAlignement = -2147217332,
        ErrFocusStabilizerGridOutOfRange = -2147217331,
        ErrFocusStabilizerNosepiecePosition = -2147217330,
        ErrFocusStabilizerOptovarChangerPosition = -2147217329,
        ErrFocusStabilizerCameraChangerPosition = -2147217328,
        ErrFocusStabilizerPiezoFocusNotAvailable = -2147217327,
        ErrMTPLoaderMTPGripped = -2147217326,
        ErrMTPLoaderMTPNotGripped = -2147217325,
        ErrMTPLoaderMTPLost = -2147217324,
        ErrMTPLoaderCanTimeout = -2147217323,
        ErrMTPLoaderSlaveMissing = -2147217322,
        ErrMTPLoaderSlaveError = -2147217321,
        ErrMTPLoader = -2147217320,
        ErrCommandToHardwareNotAllowed = -2147217319,
        ErrDeviceNotInitialized = -2147217318,
        ErrDeviceMotionDisabled = -2147217317,
        ErrFocusStabilizerOscillation = -2147217316,
        ErrFocusStabilizerTransactionTimeout = -2147217315,
        ErrFocusStabilizerDeviceNotAdjusted = -2147217314,
        ErrFocusStabilizerFileNotExist = -2147217313,
        ErrFocusStabilizerWrongMsgLength = -2147217312,
        ErrFocusStabilizerDescriptorNotExist = -2147217311,
        ErrFocusStabilizerDescriptorEntryNotExist = -2147217310,
        ErrFocusStabilizerFocusNotInWorkPosition = -2147217309,
        /// <summary>
        /// ErrReserved1 fills its place in the run so the neighbouring values stay contiguous.
        /// Giving its number to a second name would make two members share one value, and
        /// formatting that value would then print only one of the names.
        /// </summary>
        ErrReserved1 = -2147217308,
        ErrFocusStabilizerObjectiveNotSuitable = -2147217307,
        ErrFocusStabilizerFindFilterFreqMaxVSLowFreq = -2147217306,
        ErrFocusStabilizerFindFilterFreqDataNoise = -2147217305,
        ErrFocusStabilizerFindFilterFreqHighFreqNoise = -2147217304,
        ErrFocusStabilizerFindFilterFreqMaximumOutOfRange = -2147217303,
        ErrFocusStabilizerFindFilterFreqMaxIntegralLow = -2147217302,
        ErrFocusStabilizerFindFilterFreqHalfwidthTooLarge = -2147217301,
        ErrFocusStabilizerDetermineColumnMaximumTooLow = -2147217300,
        ErrFocusStabilizerCancelledByObjectiveChange = -2147217299,
        ErrFocusStabilizerCancelledByFocusMove = -2147217298,
        ErrFocusStabilizerTooManyStabilizingCycles = -2147217297,
        ErrFocusStabilizerTLOptimizationFailed = -2147217296,
        ErrFocusStabilizerBadSignalQuality = -2147217295,
        ErrTrayAlreadyLoaded = -2147217294,
        ErrTrayNotLoaded = -2147217293,
        ErrNoTrayLoaded = -2147217292,
        ErrTrayNotUnloaded = -2147217291,
        ErrLoaderInternal = -2147217290,
        ErrTrayNotAvailable = -2147217289,
        ErrTimeout = -2147217288,
        ErrSystemInternal = -2147217287,
        ErrSlotOccupied = -2147217286,
        ErrNoEmptySlot = -2147217285,
        ErrFileIO = -2147217284,
        ErrMTPLoaderNoMagazine = -2147217283,
        ErrEmergencyOff = -2147217282,
        ErrReflexfinderHasReachedEndOfAllowedSearchRange = -2147217281,
        ErrFocusStabilizerVerifyPosOutOfRange = -2147217280,
        ErrMotorAmplifierOff = -2147217279,
        ErrMotorEncoderPositionLost = -2147217278,
        ErrCommandStopped = -2147217277,
        ErrRangeChange = -2147217276,
        ErrChannelModeNotPossible = -2147217275,
        ErrLambdaScanModeNotPossible = -2147217274,
        ErrNoIndexFound = -2147217273,
        ErrSpectralGroupTimeout = -2147217272,
        ErrFinishInit = -2147217271,
        ErrMicoIFHSTemperatureEmergency = -2147217270,
        ErrScanheadTemperatureEmergency = -2147217269,
        ErrLaserTemperatureEmergency = -2147217268,
        ErrLaserCurrentWarning = -2147217267,
        ErrStatistics = -2147217266,
        ErrLaserCurrentEmergency = -2147217265,
        ErrLaserCurrentThresholdWarning = -2147217264,
        ErrLiveCellScannerImmersion = -2147217263,
        ErrFirmwareUpdate = -2147217262,
        ErrRestartSystem = -2147217261,
        ErrFirmwareUpdateTimeout = -2147217260,
        ErrLasersBlockedBySafety = -2147217259,
        ErrLaserCurrentThresholdReached = -2147217258,
        ErrCommunicationAdapterFail = -2147217257,
        ErrConfigInvalidSimulationSetting = -2147217256,
        ErrConfigWrongLVDScabeling = -2147217255,
        ErrPeriscopeControllerNoAnswer = -2147217254,
        ErrServerConnectionFailed = -2147217253,
        ErrUsingCalibrationDefaults = -2147217252,
        ErrRealtimeSystemAlreadyRunning = -2147217251,
        ErrRealtimeSystemRtServerNotRegistered = -2147217250,
        ErrRealtimeSystemRtServerNotInitialized = -2147217249,
        ErrRealtimeSystemRtServerNotStarted = -2147217248,
        ErrRealtimeSystemRtWrapperNotFound = -2147217247,
        ErrRealtimeSystemRtWrapperNotRegistered = -2147217246,
        ErrRealtimeSystemRtWrapperNotConnected = -2147217245,
        ErrIpp = -2147217244,
        ErrSharedMemoryImageSnapMemoryNotAvailable = -2147217243,
        ErrSharedMemoryImageSnapFailed = -2147217242,
        ErrSharedMemoryImageLiveMemoryNotAvailable = -2147217241,
        ErrSharedMemoryImageLiveFailed = -2147217240,
        ErrAutoFocusIqs = -2147217239,
        /// <summary>
        /// This is the last and highest code. Every member has an explicit value, so reordering
        /// lines renumbers nothing. A new code keeps the block contiguous and the offset rule
        /// intact only if it takes the next value, -2147217237.
        /// </summary>
        ErrIppCmmOsNotStarted = -2147217238
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of the exported COM type library. The resolution
    /// arrives as a double, and the signature fixes no unit or range for it.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBEyepieceResolutionChangedHandler(double resolution);

    /// <summary>
    /// Trigger state arrives as two separate byte arrays, one in and one out. Neither their length
    /// nor the meaning of each element is fixed here, so handlers need to check lengths before
    /// indexing.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFluorescenceLEDControlInvertTriggerSignalChangedHandler(byte[] triggerIn, byte[] triggerOut);

    [ComVisible(false)]
    public delegate void MTBFluorescenceLEDControlOperationModeChangedHandler(MTBFluorescenceLEDOperationMode operationMode, MTBFluorescenceLEDTriggerMode triggerMode);

    /// <summary>
    /// Brightness comes as a non-generic Hashtable, so handlers must cast its keys and values
    /// themselves, and a wrong cast throws InvalidCastException at run time. Durations come as a
    /// uint[] whose length is not tied to the table.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFluorescenceLEDControlTriggerBufferEntryChangedHandler(byte entryNumber, Hashtable brightness, uint[] duration);

    /// <summary>
    /// The values are 0, 1, 2 and 4, and no member has 3. The enum has no Flags attribute, so a
    /// value such as LEDLight | LEDTriggerBuffer (3) formats as "3" rather than as member names.
    /// </summary>
    [Guid("E52027A0-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFluorescenceLEDOperationMode
    {
        Changing = 0,
        LEDLight = 1,
        LEDTriggerBuffer = 2,
        ExternalLight = 4
    }

    [ComVisible(false)]
    public delegate void MTBFluorescenceLEDPulseDurationChangedHandler(uint duration);

    [ComVisible(false)]
    public delegate void MTBFluorescenceLEDShutterTriggerChannelChangedHandler(byte triggerChannelNumber);

    [ComVisible(false)]
    public delegate void MTBFluorescenceLEDTriggerChannelChangedHandler(byte triggerChannelNumber);

    /// <summary>
    /// Continuous is 0, so default(MTBFluorescenceLEDTriggerMode) and any field left unassigned
    /// read as Continuous.
    /// </summary>
    [Guid("E52027A1-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFluorescenceLEDTriggerMode
    {
        Continuous = 0,
        Pulsed = 1,
        Gated = 2
    }

    [ComVisible(false)]
    public delegate void MTBFluorescenceLampLevelChangedHandler(int level);

    /// <summary>
    /// Positions arrive untyped in a Hashtable next to a plain int level, so handlers must know the
    /// key and value types to cast them.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFluorescenceLampLevelPositionChangedHandler(Hashtable positions, int level);

    [ComVisible(false)]
    public delegate void MTBFluorescenceLampWarmingUpChangedHandler(bool isWarmingUp);

    /// <summary>
    /// Members after Unknown take implicit values, DirectX 1 through SplineY 4. Inserting a member
    /// before SplineY would renumber every later member and change the numbers stored or passed
    /// elsewhere.
    /// </summary>
    [Guid("E5202802-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFocusMappingMode
    {
        Unknown = 0,
        DirectX,
        DirectY,
        SplineX,
        SplineY
    }

    [ComVisible(false)]
    public delegate void MTBFocusMappingModeChangedHandler(MTBFocusMappingMode mappingMode);

    [ComVisible(false)]
    public delegate void MTBFocusMappingOnOffChangedHandler(MTBOnOff onOff);

    /// <summary>
    /// Coarse is 0, so default(MTBFocusMode) reads as Coarse.
    /// </summary>
    [Guid("E520282F-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFocusMode
    {
        Coarse = 0,
        Fine = 1
    }

    /// <summary>
    /// A finished cycle reports a MTBFocusStabilizer2ResultType together with an MTBExceptionCode,
    /// so a handler sees both the outcome and an error code. Focus and piezo-focus positions come
    /// in two separate untyped Hashtables.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFocusStabilizer2CycleFinishedHandler(MTBFocusStabilizer2ResultType result, byte signalQuality, Hashtable focusPositions, Hashtable piezoFocusPositions, MTBExceptionCode errorCode);

    [ComVisible(false)]
    public delegate void MTBFocusStabilizer2DataChangedHandler(byte[] data);

    /// <summary>
    /// The reason reuses MTBFocusStabilizer2ResultType, so a locate-mode switch and a cycle result
    /// share one value set.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFocusStabilizer2LocateModeOnOffChangedHandler(MTBOnOff onOff, MTBFocusStabilizer2ResultType reason);

    /// <summary>
    /// Unknown is 0, so default(MTBFocusStabilizer2ObjectiveSuitability) reads as Unknown rather
    /// than as either verdict.
    /// </summary>
    [Guid("E520286B-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFocusStabilizer2ObjectiveSuitability
    {
        Unknown = 0,
        NotSuitable,
        Suitable
    }

    /// <summary>
    /// Exact is 0, Balanced 1 and Fast 2 by implicit numbering, so Exact is also the default value.
    /// </summary>
    [Guid("E5202850-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFocusStabilizer2OperationMode
    {
        Exact = 0,
        Balanced,
        Fast
    }

    [ComVisible(false)]
    public delegate void MTBFocusStabilizer2OperationModeChangedHandler(MTBFocusStabilizer2OperationMode mode);

    /// <summary>
    /// Unlike the older periodic-switch delegate, this one reports its reason with
    /// MTBFocusStabilizer2ResultType, not MTBFocusStabilizerPeriodicallyOnOffChangedReason.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(MTBOnOff onOff, MTBFocusStabilizer2ResultType reason);

    [ComVisible(false)]
    public delegate void MTBFocusStabilizer2PiezoFocusUsageChangedHandler(MTBOnOff onOff);

    [ComVisible(false)]
    public delegate void MTBFocusStabilizer2ReferenceModeUsageChangedHandler(MTBOnOff onOff);

    /// <summary>
    /// The values are explicit from 0 to 6. Success is 0, so default(MTBFocusStabilizer2ResultType)
    /// and a field never assigned both read as Success.
    /// </summary>
    [Guid("E5202851-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFocusStabilizer2ResultType
    {
        Success = 0,
        Failed = 1,
        StoppedByFocusMovement = 2,
        StoppedByObjectiveChange = 3,
        StoppedByCommand = 4,
        StoppedByTubelensChange = 5,
        StoppedByCameraChange = 6
    }

    [ComVisible(false)]
    public delegate void MTBFocusStabilizer2VariableTubelensUsageChangedHandler(MTBOnOff onOff);

    /// <summary>
    /// One delegate carries both data sets, and the MTBFocusStabilizerDataType argument tells the
    /// handler which one the byte array holds.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFocusStabilizerDataChangedHandler(byte[] data, MTBFocusStabilizerDataType type);

    /// <summary>
    /// Origin is 0 and Current is 1 by implicit numbering.
    /// </summary>
    [Guid("E52027C2-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFocusStabilizerDataType
    {
        Origin = 0,
        Current
    }

    /// <summary>
    /// Deviations arrive as a non-generic Hashtable, so the handler casts each key and value.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFocusStabilizerDeviationChangedHandler(Hashtable deviations);

    [ComVisible(false)]
    public delegate void MTBFocusStabilizerExclusiveModeChangedHandler(MTBOnOff onOff);

    /// <summary>
    /// Unlike its neighbours, this delegate carries no ComVisible(false), so its COM visibility
    /// follows the assembly-level default.
    /// </summary>
    public delegate void MTBFocusStabilizerLiveCellScannerBottomPropertiesChangedHandler(MTBOpticalMaterial material, int thickness);

    /// <summary>
    /// This signature matches MTBFocusStabilizer2CycleFinishedHandler without the piezo-position
    /// table, and it reuses the same result enum and MTBExceptionCode.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFocusStabilizerLiveCellScannerCycleFinishedHandler(MTBFocusStabilizer2ResultType result, byte signalQuality, Hashtable focusPositions, MTBExceptionCode errorCode);

    [ComVisible(false)]
    public delegate void MTBFocusStabilizerLiveCellScannerFocusPositionOffsetChangedHandler(double offset, MTBOffsetMode offsetMode);

    [ComVisible(false)]
    public delegate void MTBFocusStabilizerPeriodChangedHandler(uint period);

    /// <summary>
    /// The reason here uses its own enum, so values are not interchangeable with
    /// MTBFocusStabilizer2ResultType without an explicit mapping.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBFocusStabilizerPeriodicallyOnOffChangedHandler(MTBOnOff onOff, MTBFocusStabilizerPeriodicallyOnOffChangedReason reason);

    /// <summary>
    /// The values run implicitly from Command 0 to Stop 4, so the default value reads as Command.
    /// </summary>
    [Guid("E52027B1-98DD-45AE-ADE4-28826E877274")]
    public enum MTBFocusStabilizerPeriodicallyOnOffChangedReason
    {
        Command = 0,
        Error,
        Focus,
        Objective,
        Stop
    }

    [ComVisible(false)]
    public delegate void MTBImmersionAvailableChangedHandler(bool available);

    /// <summary>
    /// Nosepiece positions arrive as a short[], and the signature fixes neither their count nor
    /// their order.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBImmersionConfiguredNosepicePositionsChangedHandler(short[] positions);

    [ComVisible(false)]
    public delegate void MTBImmersionPrimingChangedHandler(bool primed);

    /// <summary>
    /// The values are implicit from Off 0 to Prime 7, so NormalWithDropping is 5. Inserting a
    /// member anywhere before Prime shifts every later number.
    /// </summary>
    [Guid("E5202873-98DD-45AE-ADE4-28826E877274")]
    public enum MTBImmersionState
    {
        Off = 0,
        High,
        Normal,
        Low,
        HighWithDropping,
        NormalWithDropping,
        LowWithDropping,
        Prime
    }

    /// <summary>
    /// The values are implicit from Undefined 0 to Disabled 5, and the default value reads as
    /// Undefined.
    /// </summary>
    [Guid("E5202880-98DD-45AE-ADE4-28826E877274")]
    public enum MTBImmersionWorkingState
    {
        Undefined = 0,
        Creating,
        Renewing,
        Removing,
        Priming,
        Disabled
    }

    [ComVisible(false)]
    public delegate void MTBImmersionWorkingStateChangedHandler(MTBImmersionWorkingState workingState);

    [ComVisible(false)]
    public delegate void MTBIncubationCO2SaturationChangedHandler(MTBSaturationType saturationType);

    [ComVisible(false)]
    public delegate void MTBIncubationChannelNameChangedHandler(string name);

    [ComVisible(false)]
    public delegate void MTBIncubationChannelOnOffChangedHandler(MTBOnOff onOff);

    [ComVisible(false)]
    public delegate void MTBIncubationCirculatorErrorChangedHandler(string error);

    [ComVisible(false)]
    public delegate void MTBIncubationCirculatorStatusChangedHandler(string status);

    [ComVisible(false)]
    public delegate void MTBIncubationSensorAvailableChangedHandler(bool available);

    /// <summary>
    /// Both key-function delegates identify the key by the same int keyIndex, so execute and label
    /// events can be matched on it.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBKeyFunctionsExecuteHandler(int keyIndex);

    [ComVisible(false)]
    public delegate void MTBKeyFunctionsLabelChangedHandler(int keyIndex, string label);

    /// <summary>
    /// This enum has ComVisible(false) instead of a Guid. Randomized is 1 and Ordered is 2, and no
    /// member is 0, so default(MTBLEDArray3BitMaskContrastStyle) formats as "0". These numbers
    /// equal SLISD_Randomized and SLISD in MTBLEDArrayContrastTypeBitmask, so an int cast maps
    /// between them by value.
    /// </summary>
    [ComVisible(false)]
    public enum MTBLEDArray3BitMaskContrastStyle
    {
        Randomized = 1,
        Ordered
    }

    [ComVisible(false)]
    public delegate void MTBLEDArray3ElementSettingsChangedHandler(IMTBLEDArrayElementSettingsHandler settings);

    [ComVisible(false)]
    public delegate void MTBLEDArray3InvertTriggerSignalChangedHandler(bool invert);

    /// <summary>
    /// All is 0 and First through Fourth take 1 to 4, so a pair's number equals its value.
    /// </summary>
    [ComVisible(false)]
    public enum MTBLEDArray3LEDPair
    {
        All = 0,
        First,
        Second,
        Third,
        Fourth
    }

    [ComVisible(false)]
    public delegate void MTBLEDArray3PatternChangedHandler(IContrastPattern ContrastPattern);

    [ComVisible(false)]
    public delegate void MTBLEDArray3RGBValuesChangedHandler(byte nRed, byte nGreen, byte nBlue);

    [ComVisible(false)]
    public enum MTBLEDArray3ToggleSide
    {
        Left = 0,
        Right
    }

    /// <summary>
    /// This parameter list matches MTBLEDArrayTriggerBufferEntryExtendedChangedHandler and the
    /// sample-finder variant. They are still distinct delegate types: one method fits all three,
    /// but an instance of one cannot be assigned to another without wrapping it.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBLEDArray3TriggerBufferEntryExtendedChangedHandler(byte entryNumber, Hashtable table, byte subPatternIndex, uint onDuration, uint offDuration, uint patternDuration);

    [ComVisible(false)]
    public delegate void MTBLEDArray3TriggerBufferMemoryChangedHandler(byte Sectionnumber);

    /// <summary>
    /// The values 19, 21 and 255 equal TriggerBufferTimedSF, TriggerBufferTimedOnceSF and Standby
    /// in MTBLEDArrayOperationMode and the sample-finder modes, so casting through int maps these
    /// names onto each other. No member is 0, so the default value is unnamed.
    /// </summary>
    [ComVisible(false)]
    public enum MTBLEDArray3TriggerMode
    {
        TimedTriggerBuffer = 19,
        TimedTriggerBufferSingleRun = 21,
        StandBy = 255
    }

    [ComVisible(false)]
    public delegate void MTBLEDArray3TriggerModeChangedHandler(MTBLEDArray3TriggerMode Triggermode);

    /// <summary>
    /// The bitmask comes as a byte[] with a separate ledCount, and the signature does not tie the
    /// two together. The same parameter list appears again in the sample-finder bitmask delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBLEDArrayBitmaskPatternChangedHandler(MTBLEDArrayContrastTypeBitmask contrastType, ushort ledCount, byte[] arrBitmask);

    /// <summary>
    /// Members up to ThreeQuartersPupil are numbered implicitly from 0 to 13. TestPattern is pinned
    /// at 240, so adding members before it does not move its value.
    /// </summary>
    [Guid("E5202889-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLEDArrayContrastType
    {
        UserDefined = 0,
        Widefield,
        Darkfield,
        RingIllumination,
        Oblique,
        DifferentialPhase,
        VirtualDarkfield,
        Phase,
        Multi,
        ChessBoard,
        Lines,
        FocusFinder,
        QuarterPupil,
        ThreeQuartersPupil,
        TestPattern = 240
    }

    /// <summary>
    /// Invalid is pinned at 255, apart from the small values 0 to 2.
    /// </summary>
    [Guid("46045814-14C9-48D3-84B4-3D0B9598CE9A")]
    public enum MTBLEDArrayContrastTypeBitmask
    {
        UserDefined = 0,
        SLISD_Randomized = 1,
        SLISD = 2,
        Invalid = 255
    }

    [ComVisible(false)]
    public delegate void MTBLEDArrayFanOnOffStateChangedHandler(MTBLEDArrayFanState state);

    [ComVisible(false)]
    public delegate void MTBLEDArrayFanSpeedChangedHandler(ushort speed);

    /// <summary>
    /// The values are explicit, with Undefined 0 through Manual 3, so an unassigned state reads as
    /// Undefined.
    /// </summary>
    [Guid("88B94895-405E-417D-B02B-91A919EDF1E2")]
    public enum MTBLEDArrayFanState
    {
        Undefined = 0,
        Off = 1,
        On = 2,
        Manual = 3
    }

    /// <summary>
    /// The IDs are explicit from 0 to 3, so reordering the lines does not change them.
    /// </summary>
    [Guid("DE2D022A-134D-4B54-A51A-306A8E010811")]
    public enum MTBLEDArrayInformationStringID
    {
        ComponentID = 0,
        SerialNumber = 1,
        Color = 2,
        Wavelength = 3
    }

    [ComVisible(false)]
    public delegate void MTBLEDArrayInvertTriggerSignalChangedHandler(bool invert);

    /// <summary>
    /// The numeric order differs from the listing: Changing 0, Continuous 1, TriggerBufferDC 2,
    /// OverviewLight 3, then the trigger-buffer modes from 16 to 21, then Standby 255. Comparisons
    /// or sorts by value therefore do not follow declaration order.
    /// </summary>
    [Guid("E520288A-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLEDArrayOperationMode
    {
        Changing = 0,
        Continuous = 1,
        TriggerBufferDC = 2,
        TriggerBufferSF = 16,
        OverviewLight = 3,
        TriggerBufferPulsedDC = 18,
        TriggerBufferPulsedSF = 17,
        TriggerBufferPulsedGatedSF = 18,
        TriggerBufferTimedSF = 19,
        TriggerBufferTimedNoCameraSF = 20,
        TriggerBufferTimedOnceSF = 21,
        Standby = 255
    }

    [ComVisible(false)]
    public delegate void MTBLEDArrayOperationModeChangedHandler(MTBLEDArrayOperationMode operationMode);

    /// <summary>
    /// Aperture values come as floats, and the pattern angle as a ushort, so it is never negative.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBLEDArrayPatternChangedHandler(MTBLEDArrayContrastType contrastType, float numericalAperture, ushort patternAngle, float numericalApertureInnerRing);

    [ComVisible(false)]
    public delegate void MTBLEDArrayPowerOnOffChangedHandler(MTBOnOff onOff);

    [ComVisible(false)]
    public delegate void MTBLEDArrayRGBValuesChangedHandler(byte nRed, byte nGreen, byte nBlue);

    [ComVisible(false)]
    public delegate void MTBLEDArraySampleFinderBitmaskPatternChangedHandler(MTBLEDArrayContrastTypeBitmask contrastType, ushort ledCount, byte[] arrBitmask);

    /// <summary>
    /// Here 0 is a working mode, CentralLed, and Undefined is 255. A default value therefore reads
    /// as CentralLed, not Undefined.
    /// </summary>
    [Guid("E52028BD-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLEDArraySampleFinderContrastType
    {
        CentralLed = 0,
        LedPair = 1,
        Undefined = 255
    }

    /// <summary>
    /// These share 19, 21 and 255 with MTBLEDArray3TriggerMode, so the same int converts to the
    /// matching name in either enum.
    /// </summary>
    [Guid("E52028BE-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLEDArraySampleFinderOperationMode
    {
        TriggerBufferTimed = 19,
        TriggerBufferTimedOnce = 21,
        Standby = 255
    }

    [ComVisible(false)]
    public delegate void MTBLEDArraySampleFinderOperationModeChangedHandler(MTBLEDArraySampleFinderOperationMode operationMode);

    [ComVisible(false)]
    public delegate void MTBLEDArraySampleFinderPatternChangedHandler(MTBLEDArraySampleFinderContrastType contrastType, ushort ledpairNumber);

    [ComVisible(false)]
    public delegate void MTBLEDArraySampleFinderSelectedSubPatternChangedHandler(byte subPatternIndex);

    [ComVisible(false)]
    public delegate void MTBLEDArraySampleFinderSubPatternCountChangedHandler(byte subPatternCount);

    [ComVisible(false)]
    public delegate void MTBLEDArraySampleFinderTriggerBufferEntryExtendedChangedHandler(byte entryNumber, Hashtable table, byte subPatternIndex, uint onDuration, uint offDuration, uint patternDuration);

    [ComVisible(false)]
    public delegate void MTBLEDArraySelectedSubPatternChangedHandler(byte subPatternIndex);

    [ComVisible(false)]
    public delegate void MTBLEDArraySubPatternCountChangedHandler(byte subPatternCount);

    /// <summary>
    /// This non-extended entry carries one duration. The extended delegates split timing into on,
    /// off and pattern durations.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBLEDArrayTriggerBufferEntryChangedHandler(byte entryNumber, Hashtable table, byte subPatternIndex, uint duration);

    [ComVisible(false)]
    public delegate void MTBLEDArrayTriggerBufferEntryExtendedChangedHandler(byte entryNumber, Hashtable table, byte subPatternIndex, uint onDuration, uint offDuration, uint patternDuration);

    /// <summary>
    /// The values are implicit from Undefined 0 to RGBLight 3.
    /// </summary>
    [Guid("E520288D-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLEDArrayType
    {
        Undefined = 0,
        InfraredLight,
        WhiteLight,
        RGBLight
    }

    /// <summary>
    /// The values are explicit, with Undefined 0 through DC 4.
    /// </summary>
    [Guid("2037ECC0-F7FC-4E39-A213-DF70CC782C98")]
    public enum MTBLEDArrayUse
    {
        Undefined = 0,
        SF_TL = 1,
        SF_FF = 2,
        SF_RL = 3,
        DC = 4
    }

    /// <summary>
    /// The values are implicit: Strobe 0, Sync 1, SyncGatedByStrobe 2.
    /// </summary>
    [Guid("E520281C-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLambdaDGRingBufferTriggerMode
    {
        Strobe = 0,
        Sync,
        SyncGatedByStrobe
    }

    [ComVisible(false)]
    public delegate void MTBLambdaDGRingBufferTriggerModeChangedHandler(MTBLambdaDGRingBufferTriggerMode mode);

    [ComVisible(false)]
    public delegate void MTBLambdaDGTurboBlankingChangedHandler(MTBOnOff onOff);

    [ComVisible(false)]
    public delegate void MTBLamp3200KChangedHandler(MTBOnOff onOff);

    [ComVisible(false)]
    public delegate void MTBLampActiveChangedHandler(bool active);

    [ComVisible(false)]
    public delegate void MTBLampOnOffChangedHandler(MTBOnOff onOff);

    [ComVisible(false)]
    public delegate void MTBLampRemoteChangedHandler(MTBOnOff onOff);

    /// <summary>
    /// Halogen is 0, so default(MTBLampType) reads as Halogen.
    /// </summary>
    [Guid("E52027D9-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLampType
    {
        Halogen = 0,
        LED,
        FluorescenceLED,
        LaserLine,
        ShortArc,
        LEDArray
    }

    /// <summary>
    /// NotAvailable is 0, so an unassigned value reads as NotAvailable rather than Safe or Unsafe.
    /// </summary>
    [Guid("E52027F0-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLaserSafety
    {
        NotAvailable = 0,
        Safe,
        Unsafe
    }

    [ComVisible(false)]
    public delegate void MTBLaserSafetyChangedHandler(MTBLaserSafety safety);

    /// <summary>
    /// The values rise down the list, so warningLevel &gt;= AdvanceWarning is true for both warning
    /// members and false only for NoWarning.
    /// </summary>
    [Guid("E520282A-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLifePeriodWarningLevel
    {
        NoWarning = 0,
        AdvanceWarning = 1,
        LifePeriodExceeded = 2
    }

    [ComVisible(false)]
    public delegate void MTBLifePeriodWarningLevelChangedHandler(MTBLifePeriodWarningLevel warningLevel);

    /// <summary>
    /// This delegate adds a string to the plain warning-level handler, and the signature says
    /// nothing about whether it may be null or empty.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBLifePeriodWarningLevelChangedHandlerExt(MTBLifePeriodWarningLevel warningLevel, string exceededComponentMTBID);

    [ComVisible(false)]
    public delegate void MTBLightManagerModeChangedHandler(MTBLightManagerModes mode);

    /// <summary>
    /// Flags marks these as combinable bits, each a power of two from 1 to 128. ToString of a
    /// combined value lists the names of its set bits.
    /// </summary>
    [Flags]
    [Guid("E520275A-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLightManagerModes
    {
        /// <summary>
        /// Off is bit 1, not zero, so it combines with other bits like any flag and the value 0 has
        /// no name. default(MTBLightManagerModes) formats as "0", and testing for Off needs a bit
        /// test, not == 0.
        /// </summary>
        Off = 1,
        Objective = 2,
        SmartContrast = 4,
        EpiMode = 8,
        ObjectiveConstantColorTemperature = 16,
        REOReflectedLight = 32,
        REOTransmittedLight = 64,
        /// <summary>
        /// REOCombined is 96, which is REOReflectedLight (32) | REOTransmittedLight (64).
        /// HasFlag(REOCombined) is true only when both bits are set, and the value 96 formats as
        /// "REOCombined".
        /// </summary>
        REOCombined = 96,
        /// <summary>
        /// Classic is the highest bit, 128. Setting every bit gives 255, because REOCombined adds
        /// no bits beyond its two parts.
        /// </summary>
        Classic = 128
    }
}
