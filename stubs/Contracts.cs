// Stand-in for the host framework: the table types, enums and small contract types that the
// plug-in uses. Not the framework itself; only what the plug-in calls.
using System;
using System.Collections.Generic;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts
{
    public enum IcType { Digital11 }

    public enum ParameterType { Boolean, Numeric }

    public enum RegisterType { INT, REAL, REAL_FCO, REAL_NC, IP, FLOAT, PIP, INT_BIT }

    public enum ExchangeMapping { Read, Write, ReadWrite, RW_Event, Read_FromFile, Ctrl, ASIC_REGISTERS, ASIC_MEMORY, SPECIAL_FUNCTION_REGISTERS }

    /// <summary>
    /// Process values live in the ASIC registers and persistent values in the special function
    /// registers, so each location has two names.
    /// </summary>
    public static class RegisterMemoryLocation
    {
        public const ExchangeMapping ASIC_REGISTERS = ExchangeMapping.ASIC_REGISTERS;
        public const ExchangeMapping SPECIAL_FUNCTION_REGISTERS = ExchangeMapping.SPECIAL_FUNCTION_REGISTERS;
        public const ExchangeMapping Process = ASIC_REGISTERS;
        public const ExchangeMapping Persistent = SPECIAL_FUNCTION_REGISTERS;
    }

    public enum ErrorCase { NoError, FsysEeError, FsysCrcCheck, EntryFlagError, PipErrorComIdCheck, FwExSequenceMismatch }

    public enum CommFwError { ExecutionHandlerNotCompatible, Eeprom_InvalidState, TestResult_ProgrammerResultError, FLOW_ERROR_P99_INVALID, FLOW_ERROR_P99_VALUE }

    public class CommunicationFrameworkException : Exception
    {
        public CommunicationFrameworkException(CommFwError error, string message) : base(message)
        {
            Error = error;
        }

        public CommFwError Error { get; }
    }

    public enum OneSide { Left = 0, Right = 1 }

    public enum ActiveBootMode { Firmware, BootRom }

    public enum RunningFirmwareType { Firmware, BootRom }

    public enum CompanyCode { Taltalin }

    public enum ReceiverSize { SizeDummy = 31 }

    public enum ActiveTeleCareVersion { Interactive, TimeAware }

    public enum SituationNumber { Situation0, Situation1, Situation2, Situation3, Situation4, Situation5 }

    public class VersionAttribute : Attribute
    {
        public VersionAttribute(string version)
        {
            Version = new Version(version);
        }

        public Version Version { get; }
    }

    /// <summary>
    /// Firmware API versions of the platforms; the value here is the stand-in's own.
    /// </summary>
    public static class FirmwareApiVersions
    {
        public static readonly VersionAttribute D11 = new VersionAttribute("1.0");
    }

    public class ParameterDefinition
    {
        public ParameterDefinition(string name, string registerName, ParameterType type, int bitOffset, int bitWidth,
            bool signed, int defaultValue, bool volatileValue, bool hidden, bool readOnly, ExchangeMapping exchangeMapping)
        {
            Name = name;
            RegisterName = registerName;
            BitOffset = bitOffset;
            BitWidth = bitWidth;
        }

        public string Name { get; }
        public string RegisterName { get; }
        public int BitOffset { get; }
        public int BitWidth { get; }
    }

    public class RegisterLookupAddresses
    {
        public RegisterLookupAddresses(uint index, uint address, uint address2 = 0, uint address3 = 0,
            uint address4 = 0, uint address5 = 0, uint address6 = 0, uint address7 = 0)
        {
            Address = address;
        }

        public uint Address { get; }
    }

    public class RegisterLookupInfo
    {
        public RegisterLookupInfo(string name, RegisterType type, RegisterLookupAddresses addresses)
        {
            Addresses = addresses;
        }

        public RegisterLookupAddresses Addresses { get; }
    }

    public record CommandLookupInfo(string Name, uint CommandNumber, int Size);

    public interface IPlatformTypesDataProvider
    {
        IcType IcType { get; }
        IDictionary<string, ParameterDefinition> ParameterTable { get; }
        IDictionary<string, RegisterLookupInfo> RegisterTable { get; }
        IDictionary<string, CommandLookupInfo> CommandTable { get; }
        IDictionary<int, string> ErrorMessages { get; }
        Type FirmwareErrorType { get; }
        Version FirmwareApiVersion { get; }
        int UniqueAddressCount { get; }
    }

    public interface IParameterLookup
    {
        ParameterDefinition GetParameterDefinition(string parameterName);
    }

    public interface IFirmwareCommandLookup
    {
        CommandLookupInfo GetCommandLookupInfo(string commandName);
    }
}

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core
{
    using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

    public static class DateTimeConverter
    {
        public static DateTime FromUnixTime(long seconds)
        {
            return DateTime.UnixEpoch.AddSeconds(seconds);
        }
    }

    public static class ActiveBootModeExtensions
    {
        public static RunningFirmwareType ToRunningFirmwareType(this ActiveBootMode activeBootMode)
        {
            return activeBootMode == ActiveBootMode.BootRom ? RunningFirmwareType.BootRom : RunningFirmwareType.Firmware;
        }
    }
}

namespace DORVINIX.ZENLANIA.CommunicationFramework.FirmwareUpdateCore.Contracts
{
    public enum FirmwareUpdateImplementation { AsicMemory }
}
