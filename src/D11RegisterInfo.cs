/*
 * Builds the firmware command packets for the Digital11 on top of RegisterInfoBase. The
 * constructor resolves every command ID this class needs, by name, through the base GetCommandID
 * backed by the injected lookup, and stores each in a field. Each override then passes one of
 * those IDs to the base GetCommandData, either bare or with a data word built from the flag
 * constants below. The EEPROM, store and CRC-batch helpers reuse base builders, and the three CRC
 * address properties report 0.
 */
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using System.Collections.Generic;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    /// <summary>
    /// Register info for the Digital11
    /// </summary>
    public class D11RegisterInfo : RegisterInfoBase
    {
        /// <summary>
        /// Flag values that are ORed into command data words; the same number can mean different
        /// things under different commands, so 1 and 2 appear both as clear flags and as replicate
        /// flags.
        /// </summary>
        private const ulong _inactiveFwArea = 0;
        private const ulong _clearLowLevelConfig = 1;
        private const ulong _clearFapiConfig = 2;
        private const ulong _clearConfigInActiveArea = 4;
        /// <summary>
        /// Replicate flags occupy the same bit positions as the matching clear flags, but they only
        /// go into the replicate-config command.
        /// </summary>
        private const ulong _replicateLowLevelConfig = 1;
        private const ulong _replicateFapiConfig = 2;
        private const ulong _highPrioProgramming = 2;
        private const ulong _eepromSectionFixNvm = 4;

        private CommandID _deleteConfigCommandID;
        private CommandID _fapiClearInputsCommandID;
        private CommandID _replicateFileCommandID;
        private CommandID _replicateConfigCommandID;
        private CommandID _replicationStatusCommandID;
        private CommandID _setActiveFwCommandID;
        private CommandID _setFwProgModeCommandID;
        private CommandID _fapiTimerStatusCommandID;
        private CommandID _fapiTimerFallbackCommandID;

        public D11RegisterInfo(IFirmwareCommandLookup firmwareCommandLookup) : base(firmwareCommandLookup)
        {
            // Must run before any GetCommand override is called, because until then every
            // CommandID field holds its default value.
            InitCommandIDs();
        }

        private void InitCommandIDs()
        {
            _deleteConfigCommandID = GetCommandID("CMD_FWEX_DELETE_CONFIG");
            _fapiClearInputsCommandID = GetCommandID("CMD_FAPI_CLEAR_INPUTS");
            _replicateFileCommandID = GetCommandID("CMD_FWEX_REPLICA_FILE");
            _replicateConfigCommandID = GetCommandID("CMD_FWEX_REPLICATE_CONFIG");
            _replicationStatusCommandID = GetCommandID("CMD_FWEX_REPLICA_STATUS");
            _setActiveFwCommandID = GetCommandID("CMD_FWEX_SET_ACTIVE_FW");
            _setFwProgModeCommandID = GetCommandID("CMD_SET_FW_PROG_MODE");
            _fapiTimerStatusCommandID = GetCommandID("CMD_FWEX_FAPI_TIMER_STATUS");
            _fapiTimerFallbackCommandID = GetCommandID("CMD_FWEX_FAPI_TIMER_FALLBACK");
        }

        public override CommandData GetCommandLoadFixNvm()
        {
            // Load and store for the fixed NVM both target EEPROM section 4 through the base
            // buffer commands, so the two stay on the same section.
            return GetCommandLoadEepromToBuf(_eepromSectionFixNvm);
        }

        public override CommandData GetCommandStoreFixNvm()
        {
            return GetCommandStoreBufToEeprom(_eepromSectionFixNvm);
        }

        public override CommandData GetCommandSetInactiveFirmwareAreaAsActive()
        {
            // Passing area 0 in the data word selects the inactive firmware area to become active.
            return GetCommandData(_setActiveFwCommandID, _inactiveFwArea);
        }

        public override CommandData GetCommandReplicateFile(ulong fileID)
        {
            return GetCommandData(_replicateFileCommandID, fileID);
        }

        public override CommandData GetCommandReplicateConfiguration(bool lowLevel, bool fapi)
        {
            // Each true flag ORs in its bit; for example, lowLevel and fapi both true gives 1 | 2
            // = 3.
            ulong dataWord = 0;
            if (lowLevel) dataWord |= _replicateLowLevelConfig;
            if (fapi) dataWord |= _replicateFapiConfig;
            return GetCommandData(_replicateConfigCommandID, dataWord);
        }

        public override CommandData GetCommandDeleteConfiguration(bool lowLevel, bool fapi, bool inInactiveArea)
        {
            ulong dataWord = 0;
            if (lowLevel) dataWord |= _clearLowLevelConfig;
            if (fapi) dataWord |= _clearFapiConfig;
            // The area bit is inverted: it is set when the inactive area is not requested. For
            // example, lowLevel true, fapi false and inInactiveArea false gives 1 | 4 = 5.
            if (!inInactiveArea) dataWord |= _clearConfigInActiveArea;
            return GetCommandData(_deleteConfigCommandID, dataWord);
        }

        public override CommandData GetCommandClearFapiInputs()
        {
            // These commands carry no data word and only send the command ID.
            return GetCommandData(_fapiClearInputsCommandID);
        }

        public override CommandData GetCommandReplicationStatus()
        {
            return GetCommandData(_replicationStatusCommandID);
        }

        public override CommandData GetCommandSetHighPrioProgrammingMode()
        {
            // Sends value 2 to select the high priority programming mode.
            return GetCommandData(_setFwProgModeCommandID, _highPrioProgramming);
        }

        public override CommandData GetCommandFapiTimerStatus()
        {
            return GetCommandData(_fapiTimerStatusCommandID);
        }

        public override CommandData GetCommandFapiTimerFallback()
        {
            return GetCommandData(_fapiTimerFallbackCommandID);
        }

        /// <summary>
        /// This is an iterator, so the base builders run only when the caller enumerates it. It
        /// yields four batches in a fixed order: trim, config and auto-store first, then the six HP
        /// situations in pairs.
        /// </summary>
        public override IEnumerable<IList<CommandData>> GetCommandsToCorrectEepromCrcs()
        {
            yield return new List<CommandData> { GetCommandStoreTrim(), GetCommandStoreConfig(), GetCommandStoreAutoStoreAllBanks() };
            yield return new List<CommandData> { GetCommandStoreHp(SituationNumber.Situation0), GetCommandStoreHp(SituationNumber.Situation1) };
            yield return new List<CommandData> { GetCommandStoreHp(SituationNumber.Situation2), GetCommandStoreHp(SituationNumber.Situation3) };
            yield return new List<CommandData> { GetCommandStoreHp(SituationNumber.Situation4), GetCommandStoreHp(SituationNumber.Situation5) };
        }

        /// <summary>
        /// According to documentation these are not needed anymore
        /// </summary>
        public override uint MdsCfgCrcAddress => 0;
        /// <summary>
        /// According to documentation these are not needed anymore
        /// </summary>
        public override uint MdsHpCrcAddress => 0;
        /// <summary>
        /// According to documentation these are not needed anymore
        /// </summary>
        public override uint MdsAutoCrcAddress => 0;
    }
}
