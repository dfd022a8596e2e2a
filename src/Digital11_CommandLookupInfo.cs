using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using System.Collections.Generic;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    /// <summary>
    /// Implementation of the lookup table, and the appropriate constants, for the Digital11
    /// </summary>
    public static class Digital11_CommandLookupInfo
    {
        #region Public Constants
        /// <summary>
        /// The total amount of commands
        /// </summary>
        public static int Count = 199;

        /// <summary>
        /// The command lookup table
        /// </summary>
        public static readonly IDictionary<string, CommandLookupInfo> Table = new Dictionary<string, CommandLookupInfo>
        {
            { "CMD_UCT_VOL_ALL", new CommandLookupInfo("CMD_UCT_VOL_ALL", 260, 4) },
            { "CMD_UCT_SC_ALL", new CommandLookupInfo("CMD_UCT_SC_ALL", 516, 4) },
            { "CMD_UCT_HP_ABS", new CommandLookupInfo("CMD_UCT_HP_ABS", 771, 4) },
            { "CMD_UCT_REC_MUTE", new CommandLookupInfo("CMD_UCT_REC_MUTE", 2817, 4) },
            { "CMD_UCT_REC_UNMUTE", new CommandLookupInfo("CMD_UCT_REC_UNMUTE", 2818, 4) },
            { "CMD_PLAY_SOUND", new CommandLookupInfo("CMD_PLAY_SOUND", 7425, 4) },
            { "CMD_STOP_PLAYING", new CommandLookupInfo("CMD_STOP_PLAYING", 7426, 4) },
            { "CMD_TRIG_INDEVENT", new CommandLookupInfo("CMD_TRIG_INDEVENT", 7429, 4) },
            { "CMD_ARD_DETECT_RIC", new CommandLookupInfo("CMD_ARD_DETECT_RIC", 7681, 4) },
            { "CMD_THI_APPLY", new CommandLookupInfo("CMD_THI_APPLY", 7937, 4) },
            { "CMD_FW_ELOG_FLUSH", new CommandLookupInfo("CMD_FW_ELOG_FLUSH", 9217, 4) },
            { "CMD_FW_BOOT_TO_RECOVERY", new CommandLookupInfo("CMD_FW_BOOT_TO_RECOVERY", 9225, 0) },
            { "CMD_SET_FW_PROG_MODE", new CommandLookupInfo("CMD_SET_FW_PROG_MODE", 9231, 4) },
            { "CMD_LD_TRIM", new CommandLookupInfo("CMD_LD_TRIM", 20481, 4) },
            { "CMD_LD_CFG", new CommandLookupInfo("CMD_LD_CFG", 20482, 4) },
            { "CMD_STR_TRIM", new CommandLookupInfo("CMD_STR_TRIM", 20483, 4) },
            { "CMD_STR_CFG", new CommandLookupInfo("CMD_STR_CFG", 20484, 4) },
            { "CMD_ACT", new CommandLookupInfo("CMD_ACT", 20485, 4) },
            { "CMD_LD_HP", new CommandLookupInfo("CMD_LD_HP", 20492, 4) },
            { "CMD_LD_ALL", new CommandLookupInfo("CMD_LD_ALL", 20493, 4) },
            { "CMD_STR_HP", new CommandLookupInfo("CMD_STR_HP", 20494, 4) },
            { "CMD_STR_ALL", new CommandLookupInfo("CMD_STR_ALL", 20495, 4) },
            { "CMD_LD_AS", new CommandLookupInfo("CMD_LD_AS", 20496, 4) },
            { "CMD_LD_AS_LV", new CommandLookupInfo("CMD_LD_AS_LV", 20497, 8) },
            { "CMD_STR_AS_ALL", new CommandLookupInfo("CMD_STR_AS_ALL", 20498, 4) },
            { "CMD_LD_AS_ACT", new CommandLookupInfo("CMD_LD_AS_ACT", 20499, 4) },
            { "CMD_ACT_AS", new CommandLookupInfo("CMD_ACT_AS", 20500, 4) },
            { "CMD_LD_EEPROM2BUF", new CommandLookupInfo("CMD_LD_EEPROM2BUF", 20507, 4) },
            { "CMD_STR_BUF2EEPROM", new CommandLookupInfo("CMD_STR_BUF2EEPROM", 20508, 4) },
            { "CMD_CLR_EEPROM_SECT", new CommandLookupInfo("CMD_CLR_EEPROM_SECT", 20995, 4) },
            { "CMD_SET_RF_OP_MODE", new CommandLookupInfo("CMD_SET_RF_OP_MODE", 9986, 4) },
            { "CMD_GET_ACTIVE_MODE", new CommandLookupInfo("CMD_GET_ACTIVE_MODE", 11, 4) },
            { "CMD_START_OVDTRAINING", new CommandLookupInfo("CMD_START_OVDTRAINING", 5633, 4) },
            { "CMD_FAPI_CLEAR_INPUTS", new CommandLookupInfo("CMD_FAPI_CLEAR_INPUTS", 40967, 4) },
            { "CMD_FWEX_SET_ACTIVE_FW", new CommandLookupInfo("CMD_FWEX_SET_ACTIVE_FW", 6145, 4) },
            { "CMD_FWEX_REPLICA_FILE", new CommandLookupInfo("CMD_FWEX_REPLICA_FILE", 6146, 4) },
            { "CMD_FWEX_DELETE_CONFIG", new CommandLookupInfo("CMD_FWEX_DELETE_CONFIG", 6148, 4) },
            { "CMD_FWEX_REPLICATE_CONFIG", new CommandLookupInfo("CMD_FWEX_REPLICATE_CONFIG", 6149, 4) },
            { "CMD_FWEX_REPLICA_STATUS", new CommandLookupInfo("CMD_FWEX_REPLICA_STATUS", 6150, 8) },
            { "CMD_FWEX_FAPI_TIMER_STATUS", new CommandLookupInfo("CMD_FWEX_FAPI_TIMER_STATUS", 6151, 8) },
            { "CMD_FWEX_FAPI_TIMER_FALLBACK", new CommandLookupInfo("CMD_FWEX_FAPI_TIMER_FALLBACK", 6152, 0) }
        };
        #endregion
    }
}
