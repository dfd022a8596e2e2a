/*
 * Provides a fixed lookup from register name to its data type and address set, built once when the
 * static class is first used. Each value repeats its key as its name and carries a
 * RegisterLookupAddresses whose index and address fields callers read by name. Two counters are
 * stored next to the table as literal numbers; neither is computed from the table's entries.
 * Callers need no set-up call, because static initialization fills the table before the first
 * read.
 */
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using System.Collections.Generic;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    /// <summary>
    /// Maps register names to their data type and address set. Entries of type INT pass index 0
    /// with a single address, while the other types pass a nonzero index and two to seven
    /// addresses; the number of addresses follows the register type, for example seven extra
    /// addresses for REAL_NC and INT_BIT, three for FLOAT, two for REAL, REAL_FCO, IP and PIP.
    /// Within a group the addresses step by the register size: r_fco_0000, r_fco_0003 and
    /// r_fco_0004 have addresses 1074216960, 1074216972 and 1074216976, that is 4 bytes per
    /// register number. For REAL_NC and INT_BIT the address2 to address7 values are 1048576 apart,
    /// so 2154825360 + 1048576 = 2155873936.
    /// </summary>
    public static class Digital11_RegisterLookupInfo
    {
        public static readonly IDictionary<string, RegisterLookupInfo> Table =
            new Dictionary<string, RegisterLookupInfo>
            {
                { "s_mcc_0008", new RegisterLookupInfo("s_mcc_0008", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 1073774624u)) },
                { "r_arc_0001", new RegisterLookupInfo("r_arc_0001", RegisterType.REAL, addresses: new RegisterLookupAddresses(index: 536881176u, address: 1074020356u, address2: 2152728588u)) },
                { "r_out_0009", new RegisterLookupInfo("r_out_0009", RegisterType.REAL_FCO, addresses: new RegisterLookupAddresses(index: 536885264u, address: 1074032676u, address2: 2183135236u)) },
                { "r_fco_0000", new RegisterLookupInfo("r_fco_0000", RegisterType.REAL_NC, addresses: new RegisterLookupAddresses(index: 536883612u, address: 1074216960u, address2: 2154825360u, address3: 2155873936u, address4: 2156922512u, address5: 2157971088u, address6: 2159019664u, address7: 2160068240u)) },
                { "r_fco_0003", new RegisterLookupInfo("r_fco_0003", RegisterType.REAL_NC, addresses: new RegisterLookupAddresses(index: 536883624u, address: 1074216972u, address2: 2154825372u, address3: 2155873948u, address4: 2156922524u, address5: 2157971100u, address6: 2159019676u, address7: 2160068252u)) },
                { "r_fco_0004", new RegisterLookupInfo("r_fco_0004", RegisterType.REAL_NC, addresses: new RegisterLookupAddresses(index: 536883628u, address: 1074216976u, address2: 2154825376u, address3: 2155873952u, address4: 2156922528u, address5: 2157971104u, address6: 2159019680u, address7: 2160068256u)) },
                { "s_uct_0136", new RegisterLookupInfo("s_uct_0136", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 1073787424u)) },
                { "s_fel_0143", new RegisterLookupInfo("s_fel_0143", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 1073812028u)) },
                { "rsf_sys_0000", new RegisterLookupInfo("rsf_sys_0000", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536870912u)) },
                { "rsf_sys_0001", new RegisterLookupInfo("rsf_sys_0001", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536870916u)) },
                { "rsf_sys_0002", new RegisterLookupInfo("rsf_sys_0002", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536870920u)) },
                { "rsf_cfi_0000", new RegisterLookupInfo("rsf_cfi_0000", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536870952u)) },
                { "rsf_sys_0005", new RegisterLookupInfo("rsf_sys_0005", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536870932u)) },
                { "rsf_sys_0003", new RegisterLookupInfo("rsf_sys_0003", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536870924u)) },
                { "rsf_uct_0000", new RegisterLookupInfo("rsf_uct_0000", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536870960u)) },
                { "rf_fixnvm_0000", new RegisterLookupInfo("rf_fixnvm_0000", RegisterType.IP, addresses: new RegisterLookupAddresses(index: 536885392u, address: 536871008u, address2: 2214592512u)) },
                { "rf_fixnvm_0011", new RegisterLookupInfo("rf_fixnvm_0011", RegisterType.IP, addresses: new RegisterLookupAddresses(index: 536885436u, address: 536871052u, address2: 2214592556u)) },
                { "rf_fixnvm_0012", new RegisterLookupInfo("rf_fixnvm_0012", RegisterType.IP, addresses: new RegisterLookupAddresses(index: 536885440u, address: 536871056u, address2: 2214592560u)) },
                { "rf_trim_0016", new RegisterLookupInfo("rf_trim_0016", RegisterType.REAL_FCO, addresses: new RegisterLookupAddresses(index: 536885332u, address: 536871200u, address2: 2183135304u)) },
                { "rf_trim_0017", new RegisterLookupInfo("rf_trim_0017", RegisterType.REAL_FCO, addresses: new RegisterLookupAddresses(index: 536885336u, address: 536871204u, address2: 2183135308u)) },
                { "rsf_stat_0010", new RegisterLookupInfo("rsf_stat_0010", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536871304u)) },
                { "rsf_stat_0011", new RegisterLookupInfo("rsf_stat_0011", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536871308u)) },
                { "rsf_stat_0056", new RegisterLookupInfo("rsf_stat_0056", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536871488u)) },
                { "rsf_stat_0057", new RegisterLookupInfo("rsf_stat_0057", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536871492u)) },
                { "rsf_stat_0058", new RegisterLookupInfo("rsf_stat_0058", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536871496u)) },
                { "rsf_stat_0066", new RegisterLookupInfo("rsf_stat_0066", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536871528u)) },
                { "rsf_stat_0142", new RegisterLookupInfo("rsf_stat_0142", RegisterType.INT, addresses: new RegisterLookupAddresses(index: 0u, address: 536871832u)) },
                { "rf_auto_0249", new RegisterLookupInfo("rf_auto_0249", RegisterType.FLOAT, addresses: new RegisterLookupAddresses(index: 536885232u, address: 536876516u, address2: 2179990500u, address3: 2181039076u)) },
                { "rf_cfg_0001", new RegisterLookupInfo("rf_cfg_0001", RegisterType.PIP, addresses: new RegisterLookupAddresses(index: 536879120u, address: 536872068u, address2: 2152726532u)) },
                { "rf_cfg_0008", new RegisterLookupInfo("rf_cfg_0008", RegisterType.PIP, addresses: new RegisterLookupAddresses(index: 536879148u, address: 536872096u, address2: 2152726560u)) },
                { "rf_cfg_0063", new RegisterLookupInfo("rf_cfg_0063", RegisterType.PIP, addresses: new RegisterLookupAddresses(index: 536879368u, address: 536872316u, address2: 2152726780u)) },
                { "rf_cfg_0075", new RegisterLookupInfo("rf_cfg_0075", RegisterType.PIP, addresses: new RegisterLookupAddresses(index: 536879416u, address: 536872364u, address2: 2152726828u)) },
                { "rf_cfg_0078", new RegisterLookupInfo("rf_cfg_0078", RegisterType.PIP, addresses: new RegisterLookupAddresses(index: 536879428u, address: 536872376u, address2: 2152726840u)) },
                { "rf_cfg_0084", new RegisterLookupInfo("rf_cfg_0084", RegisterType.PIP, addresses: new RegisterLookupAddresses(index: 536879452u, address: 536872400u, address2: 2152726864u)) },
                { "rf_cfg_0091", new RegisterLookupInfo("rf_cfg_0091", RegisterType.PIP, addresses: new RegisterLookupAddresses(index: 536879480u, address: 536872428u, address2: 2152726892u)) },
                { "rf_cfg_0457", new RegisterLookupInfo("rf_cfg_0457", RegisterType.PIP, addresses: new RegisterLookupAddresses(index: 536880944u, address: 536873892u, address2: 2152728356u)) },
                { "rf_hp_0010", new RegisterLookupInfo("rf_hp_0010", RegisterType.INT_BIT, addresses: new RegisterLookupAddresses(index: 536881972u, address: 536874152u, address2: 2154823720u, address3: 2155872296u, address4: 2156920872u, address5: 2157969448u, address6: 2159018024u, address7: 2160066600u)) },
            };

        /// <summary>
        /// A literal, not Table.Count, so it does not change when entries are added to or removed
        /// from the dictionary. Because the field is neither const nor readonly, any code can
        /// reassign it at run time, and that new value is then seen by every reader in the process.
        /// </summary>
        public static int Count = 6998;
        /// <summary>
        /// A stored literal as well, not counted from the address fields of the entries in Table.
        /// Like Count, it is a plain static field that any code can overwrite at run time, and the
        /// new value is shared by all readers.
        /// </summary>
        public static int UniqueAddressCount = 11848;
    }
}
