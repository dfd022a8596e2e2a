// Stand-in for the host framework: the records that the plug-in fills with what it reads.
using System;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared
{
    public record DeviceInfoDto(int FelixRevision, int DianaRevision, Version FirmwareVersion, IcType IcType, bool RfSystemAvailable, uint FixedHardwareSystemId);

    public record Receiver(OneSide ReceiverSide, ReceiverSize ReceiverSize)
    {
        public static Receiver CreateRicUnknown() => new Receiver(default, default);
    }

    public class ReceiverDetectionInputData
    {
        public OneSide HiEarSide { get; set; }
        public bool ReceiverChangeDetected { get; set; }
        public ReceiverSize ReceiverType { get; set; }
        public bool IsRicDevice { get; set; }
    }

    public record ARDInfoDto(bool ArStateAvailable, bool ArState);

    public record MaskInfo(int HwVersion, int MaskNumber, int MaskRevision);

    public record PlatformInfo(IcType IcType, MaskInfo MaskInfo, Version FirmwareVersion, int ApiFwMajor, int ApiFwMinor);

    public record StateInfoDto(bool ProgramsOverAirBlocked, bool HiEarSideKnown, RunningFirmwareType RunningFirmwareType, bool InStandbyMode,
        int NumberOfPrograms, int[] TeleCareStarted, int[] TeleCareStopped, int ActiveProgram, bool ActiveProgramChanged);

    public record ARDReceiverInfoDto(bool ReceiverSwitchOn, Receiver Receiver);

    public record AccessoryInfoDto(bool BluetoothChannelMapChanged, int BluetoothChannelCurrent);

    public record FrequencyCompressionInfoDto(bool FreqCompEnabled, int StartingGroup, int GroupsInUse);

    public record DigitalAssistantInfoDto(bool Available, bool Enabled);

    public record FeatureInfoDto(bool GainAttActive, bool GainAttAvailable, ARDInfoDto ArdInfo, AccessoryInfoDto AccessoryInfo,
        FrequencyCompressionInfoDto FrequencyCompressionInfo, ActiveTeleCareVersion TimeAware, int FeatureFlags, int FeatureVersion,
        DigitalAssistantInfoDto DigitalAssistantInfo);

    public record WirelessInfoDto(bool AbilityToPair, int WirelessAddress);

    public record RcuAutoPairingInfoDto(int Channel, int Address, int Group, int Timeout);

    public record RcuSmartPairingInfoDto(int Channel, int Address, int Group);

    public record RfSystemInfoDto(bool RfAvailable, Version RfFw, int RfGatt, int RfChipId, string RfName, byte[] RfData, bool RfPaired);

    public record CompleteHiStatusDto(PlatformInfo PlatformInfo, Tuple<int, int> BsVersion, int ProtocolVersion, ulong BatteryLifelihoodTime,
        ulong StateData, ulong SerialNumber, uint HiEarSide, CompanyCode Brand, StateInfoDto StateInfo, DateTime ProgrammingTimestamp,
        Tuple<bool, bool, bool> FilesLoaded, ARDReceiverInfoDto ArdReceiverInfo, FeatureInfoDto FeatureInfo, uint Ta,
        WirelessInfoDto WirelessInfo, RcuAutoPairingInfoDto RcuAutoPairingInfo, RcuSmartPairingInfoDto RcuSmartPairingInfo,
        uint UptimeInMilliseconds, bool InfantLockoutRepeatTimerEnabled, uint InfantLockoutRepeatTimerLimit, OneSide CommunicationSide,
        RfSystemInfoDto RfSystemInfo);
}
