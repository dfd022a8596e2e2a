// Stand-in for the host framework: firmware commands built from the platform's command table,
// the memory interpreted mode rules, clear memory partitions, in-band commands and the firmware
// error lookup.
using System.Collections.Generic;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared
{
    public interface IRegisterInfo
    {
        CommandData GetCommandLoadFixNvm();
        CommandData GetCommandStoreFixNvm();
        CommandData GetCommandSetInactiveFirmwareAreaAsActive();
        CommandData GetCommandReplicateFile(ulong fileID);
        CommandData GetCommandReplicateConfiguration(bool lowLevel, bool fapi);
        CommandData GetCommandDeleteConfiguration(bool lowLevel, bool fapi, bool inInactiveArea);
        CommandData GetCommandClearFapiInputs();
        CommandData GetCommandReplicationStatus();
        CommandData GetCommandSetHighPrioProgrammingMode();
        CommandData GetCommandFapiTimerStatus();
        CommandData GetCommandFapiTimerFallback();
        IEnumerable<IList<CommandData>> GetCommandsToCorrectEepromCrcs();
        uint MdsCfgCrcAddress { get; }
        uint MdsHpCrcAddress { get; }
        uint MdsAutoCrcAddress { get; }
    }

    public abstract class RegisterInfoBase : IRegisterInfo
    {
        private readonly IFirmwareCommandLookup _firmwareCommandLookup;

        protected RegisterInfoBase(IFirmwareCommandLookup firmwareCommandLookup)
        {
            _firmwareCommandLookup = firmwareCommandLookup;
        }

        protected CommandID GetCommandID(string commandName)
        {
            CommandLookupInfo info = _firmwareCommandLookup.GetCommandLookupInfo(commandName);
            return new CommandID(info.Name, info.CommandNumber, info.Size);
        }

        protected CommandData GetCommandData(CommandID commandID, params ulong[] data)
        {
            return new CommandData(commandID, data);
        }

        protected CommandData GetCommandLoadEepromToBuf(ulong section)
        {
            return GetCommandData(GetCommandID("CMD_LD_EEPROM2BUF"), section);
        }

        protected CommandData GetCommandStoreBufToEeprom(ulong section)
        {
            return GetCommandData(GetCommandID("CMD_STR_BUF2EEPROM"), section);
        }

        protected CommandData GetCommandStoreTrim()
        {
            return GetCommandData(GetCommandID("CMD_STR_TRIM"));
        }

        protected CommandData GetCommandStoreConfig()
        {
            return GetCommandData(GetCommandID("CMD_STR_CFG"));
        }

        protected CommandData GetCommandStoreAutoStoreAllBanks()
        {
            return GetCommandData(GetCommandID("CMD_STR_AS_ALL"));
        }

        protected CommandData GetCommandStoreHp(SituationNumber situation)
        {
            return GetCommandData(GetCommandID("CMD_STR_HP"), (ulong)situation);
        }

        public abstract CommandData GetCommandLoadFixNvm();
        public abstract CommandData GetCommandStoreFixNvm();
        public abstract CommandData GetCommandSetInactiveFirmwareAreaAsActive();
        public abstract CommandData GetCommandReplicateFile(ulong fileID);
        public abstract CommandData GetCommandReplicateConfiguration(bool lowLevel, bool fapi);
        public abstract CommandData GetCommandDeleteConfiguration(bool lowLevel, bool fapi, bool inInactiveArea);
        public abstract CommandData GetCommandClearFapiInputs();
        public abstract CommandData GetCommandReplicationStatus();
        public abstract CommandData GetCommandSetHighPrioProgrammingMode();
        public abstract CommandData GetCommandFapiTimerStatus();
        public abstract CommandData GetCommandFapiTimerFallback();
        public abstract IEnumerable<IList<CommandData>> GetCommandsToCorrectEepromCrcs();
        public abstract uint MdsCfgCrcAddress { get; }
        public abstract uint MdsHpCrcAddress { get; }
        public abstract uint MdsAutoCrcAddress { get; }
    }

    public interface IMemoryInterpretedModeHandler
    {
        bool IsUsedFor(ExchangeMapping mapping);
        CommandData GetLoadCommand(ExchangeMapping mapping);
        CommandData GetStoreCommand(ExchangeMapping mapping);
    }

    /// <summary>
    /// Exchange mappings that go through load and store commands instead of direct access.
    /// </summary>
    public abstract class MemoryInterpretedModeHandlerBase : IMemoryInterpretedModeHandler
    {
        private readonly HashSet<ExchangeMapping> _usedFor = new HashSet<ExchangeMapping>();
        private readonly Dictionary<ExchangeMapping, (CommandData Load, CommandData Store)> _rules = new Dictionary<ExchangeMapping, (CommandData Load, CommandData Store)>();

        protected MemoryInterpretedModeHandlerBase(IPlatformTypesDataProvider platformTypesDataProvider, IRegisterInfo registerInfo)
        {
            RegInfo = registerInfo;
        }

        protected IRegisterInfo RegInfo { get; }

        protected void UseFor(ExchangeMapping mapping)
        {
            _usedFor.Add(mapping);
        }

        protected void RegisterSimpleRule(ExchangeMapping mapping, CommandData loadCommand, CommandData storeCommand)
        {
            _rules[mapping] = (loadCommand, storeCommand);
        }

        public bool IsUsedFor(ExchangeMapping mapping)
        {
            return _usedFor.Contains(mapping);
        }

        public CommandData GetLoadCommand(ExchangeMapping mapping)
        {
            return _rules[mapping].Load;
        }

        public CommandData GetStoreCommand(ExchangeMapping mapping)
        {
            return _rules[mapping].Store;
        }
    }

    /// <summary>
    /// The programmer that talks to the instrument; implemented by the device stand-in.
    /// </summary>
    public interface IProgrammerDevice
    {
    }

    public record ClearMemoryPartitionsOptionsDto(bool ClearLowLevelConfiguration, bool ClearFapiConfiguration, bool InInactiveArea);

    public interface IClearMemoryPartitionsUtilities
    {
        IEnumerable<CommunicationData> GetClearMemoryPartitionsData(ClearMemoryPartitionsOptionsDto options, IProgrammerDevice activeProgrammingDevice);
    }

    public class ClearMemoryPartitionsCommandProviderV2
    {
        private readonly IRegisterInfo _registerInfo;

        public ClearMemoryPartitionsCommandProviderV2(IFirmwareCommandLookup firmwareCommandLookup, IRegisterInfo registerInfo)
        {
            _registerInfo = registerInfo;
        }

        public IEnumerable<CommunicationData> GetClearMemoryPartitionsCommands(ClearMemoryPartitionsOptionsDto options, IProgrammerDevice activeProgrammingDevice)
        {
            yield return _registerInfo.GetCommandDeleteConfiguration(options.ClearLowLevelConfiguration, options.ClearFapiConfiguration, options.InInactiveArea);
            if (options.ClearFapiConfiguration)
            {
                yield return _registerInfo.GetCommandClearFapiInputs();
            }
        }
    }

    public interface IInBandCommandUtilities
    {
        CommandData GetInBandCommandData(uint cmdNo, params ulong[] data);
    }

    public abstract class InBandCommandUtilitiesBase : IInBandCommandUtilities
    {
        protected InBandCommandUtilitiesBase(IFirmwareCommandLookup cmdLookup)
        {
        }

        protected abstract CommandLookupInfo GetCommandLookupInfo(uint cmdNo);

        public CommandData GetInBandCommandData(uint cmdNo, params ulong[] data)
        {
            CommandLookupInfo info = GetCommandLookupInfo(cmdNo);
            return new CommandData(new CommandID(info.Name, info.CommandNumber, info.Size), data);
        }
    }

    public interface IFirmwareErrorLookup
    {
        int GetErrorCode(ErrorCase errorCase);
        bool UsesErrorCase(ErrorCase errorCase);
        CommFwError GetErrorCodeForGeneralErrorResponse(int firmwareErrorCode);
        string GetErrorMessage(int firmwareErrorCode);
    }

    public abstract class FirmwareErrorLookupBase : IFirmwareErrorLookup
    {
        private readonly IPlatformTypesDataProvider _platformTypesDataProvider;

        protected FirmwareErrorLookupBase(IPlatformTypesDataProvider platformTypesDataProvider)
        {
            _platformTypesDataProvider = platformTypesDataProvider;
        }

        public abstract int GetErrorCode(ErrorCase errorCase);
        public abstract bool UsesErrorCase(ErrorCase errorCase);
        public abstract CommFwError GetErrorCodeForGeneralErrorResponse(int firmwareErrorCode);
        protected abstract string GetErrorCodeName(int firmwareErrorCode);

        /// <summary>
        /// "NAME: message", the message from the platform's table, empty where it has none.
        /// </summary>
        public string GetErrorMessage(int firmwareErrorCode)
        {
            _platformTypesDataProvider.ErrorMessages.TryGetValue(firmwareErrorCode, out string message);
            return $"{GetErrorCodeName(firmwareErrorCode)}: {message}";
        }
    }
}
