/*
 * Holds a fixed table of named parameter definitions and exposes it as a dictionary keyed by name.
 * Each entry pairs a string key with a ParameterDefinition whose first argument repeats that key,
 * followed by a second identifier string, a ParameterType, several numbers and flags, and an
 * ExchangeMapping value. The array is built first and then copied into the dictionary during
 * static initialization, so the first access to the public member builds both. Several definitions
 * share one second identifier and differ only in their fourth and fifth numbers, so one identifier
 * can back several names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11 {
	/// <summary>
	/// Static, so it has no instances and nothing to construct or reset; its fields are set once,
	/// when the type is first used, and stay in place for the life of the process. Callers reach
	/// the data only through the public dictionary and the public count, never through the array.
	/// </summary>
	public static class Digital11_ParameterLookupInfo {
		/// <summary>
		/// Keys must stay unique, because the dictionary copy below throws ArgumentException on a
		/// repeated key, which surfaces as TypeInitializationException on first access. In every
		/// entry the key matches the first constructor argument, so a new entry should keep both
		/// the same. Shared identifiers are common: "s_mcc_0008" backs three names whose fourth and
		/// fifth arguments are 0 and 5, 5 and 5, then 10 and 5, so each starts where the previous
		/// one ends; "rsf_sys_0003" backs four names at 0, 8, 16 and 24, each with 8.
		/// </summary>
		private static readonly KeyValuePair<string, ParameterDefinition>[] _tableArray = new KeyValuePair<string, ParameterDefinition>[] {
new KeyValuePair<string, ParameterDefinition>("p_fco_spc_en",  new ParameterDefinition("p_fco_spc_en", "r_fco_0000", ParameterType.Boolean, 0, 1, false, 0, false, false, false, ExchangeMapping.ReadWrite)) ,
new KeyValuePair<string, ParameterDefinition>("p_fco_start_of_group_hi",  new ParameterDefinition("p_fco_start_of_group_hi", "r_fco_0003", ParameterType.Numeric, 0, 24, false, 0, false, false, false, ExchangeMapping.ReadWrite)) ,
new KeyValuePair<string, ParameterDefinition>("p_fco_start_of_group_lo",  new ParameterDefinition("p_fco_start_of_group_lo", "r_fco_0004", ParameterType.Numeric, 0, 24, false, 0, false, false, false, ExchangeMapping.ReadWrite)) ,
new KeyValuePair<string, ParameterDefinition>("p_out_gain_cal",  new ParameterDefinition("p_out_gain_cal", "r_out_0009", ParameterType.Numeric, 0, 6, true, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("s_uct_value_09",  new ParameterDefinition("s_uct_value_09", "s_uct_0136", ParameterType.Numeric, 0, 6, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("s_mcc_dia_subversion",  new ParameterDefinition("s_mcc_dia_subversion", "s_mcc_0008", ParameterType.Numeric, 0, 5, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("s_mcc_dia_version",  new ParameterDefinition("s_mcc_dia_version", "s_mcc_0008", ParameterType.Numeric, 5, 5, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("s_mcc_sys_id",  new ParameterDefinition("s_mcc_sys_id", "s_mcc_0008", ParameterType.Numeric, 10, 5, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("p_arc_en",  new ParameterDefinition("p_arc_en", "r_arc_0001", ParameterType.Boolean, 0, 1, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("f_aac_en",  new ParameterDefinition("f_aac_en", "rf_hp_0010", ParameterType.Boolean, 24, 1, false, 0, false, false, false, ExchangeMapping.ReadWrite)) ,
new KeyValuePair<string, ParameterDefinition>("f_ard_rec_type_preset",  new ParameterDefinition("f_ard_rec_type_preset", "rf_cfg_0075", ParameterType.Numeric, 24, 5, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("f_rtm_en",  new ParameterDefinition("f_rtm_en", "rf_cfg_0001", ParameterType.Boolean, 29, 1, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_brand_id",  new ParameterDefinition("f_sys_brand_id", "rf_cfg_0078", ParameterType.Numeric, 26, 6, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_hi_side",  new ParameterDefinition("f_sys_hi_side", "rf_cfg_0008", ParameterType.Boolean, 28, 2, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_optime",  new ParameterDefinition("f_sys_optime", "rf_auto_0249", ParameterType.Numeric, 0, 32, false, 0, false, false, false, ExchangeMapping.RW_Event)) ,
new KeyValuePair<string, ParameterDefinition>("sf_ard_gain_att_active",  new ParameterDefinition("sf_ard_gain_att_active", "rsf_stat_0056", ParameterType.Boolean, 22, 1, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_ard_rec_changed",  new ParameterDefinition("sf_ard_rec_changed", "rsf_stat_0056", ParameterType.Boolean, 23, 1, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_ard_rec_type_detected",  new ParameterDefinition("sf_ard_rec_type_detected", "rsf_stat_0066", ParameterType.Boolean, 22, 5, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_sys_api_major",  new ParameterDefinition("sf_sys_api_major", "rsf_sys_0002", ParameterType.Numeric, 0, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_sys_api_minor",  new ParameterDefinition("sf_sys_api_minor", "rsf_sys_0002", ParameterType.Numeric, 8, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_fw_branch",  new ParameterDefinition("sf_fw_branch", "rsf_sys_0000", ParameterType.Numeric, 0, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_fw_build",  new ParameterDefinition("sf_fw_build", "rsf_sys_0001", ParameterType.Numeric, 0, 12, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_fw_major_version",  new ParameterDefinition("sf_fw_major_version", "rsf_sys_0000", ParameterType.Numeric, 16, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_fw_minor_version",  new ParameterDefinition("sf_fw_minor_version", "rsf_sys_0000", ParameterType.Numeric, 8, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_pwm_bat_mode",  new ParameterDefinition("sf_pwm_bat_mode", "rsf_stat_0058", ParameterType.Boolean, 29, 3, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_cfi_load_cfg_ok",  new ParameterDefinition("sf_cfi_load_cfg_ok", "rsf_cfi_0000", ParameterType.Boolean, 0, 1, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_cfi_load_hp_ok",  new ParameterDefinition("sf_cfi_load_hp_ok", "rsf_cfi_0000", ParameterType.Boolean, 1, 1, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_cfi_load_trim_ok",  new ParameterDefinition("sf_cfi_load_trim_ok", "rsf_cfi_0000", ParameterType.Boolean, 2, 1, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_sys_mute",  new ParameterDefinition("sf_sys_mute", "rsf_stat_0056", ParameterType.Boolean, 28, 1, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("f_wls_adr",  new ParameterDefinition("f_wls_adr", "rf_cfg_0091", ParameterType.Numeric, 24, 8, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("f_rtm_limit",  new ParameterDefinition("f_rtm_limit", "rf_cfg_0457", ParameterType.Numeric, 5, 24, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("sf_fw_sysid",  new ParameterDefinition("sf_fw_sysid", "rsf_sys_0001", ParameterType.Numeric, 12, 12, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_rf_fw_major",  new ParameterDefinition("sf_rf_fw_major", "rsf_sys_0003", ParameterType.Numeric, 0, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_rf_fw_minor",  new ParameterDefinition("sf_rf_fw_minor", "rsf_sys_0003", ParameterType.Numeric, 8, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_rf_fw_build",  new ParameterDefinition("sf_rf_fw_build", "rsf_sys_0003", ParameterType.Numeric, 16, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_rf_fw_branch",  new ParameterDefinition("sf_rf_fw_branch", "rsf_sys_0003", ParameterType.Numeric, 24, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_cfi_as_current_bank",  new ParameterDefinition("sf_cfi_as_current_bank", "rsf_stat_0057", ParameterType.Boolean, 28, 2, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_rf_gatt_version",  new ParameterDefinition("sf_rf_gatt_version", "rsf_sys_0005", ParameterType.Numeric, 0, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_hw_rf_available",  new ParameterDefinition("f_sys_hw_rf_available", "rf_fixnvm_0000", ParameterType.Boolean, 0, 1, false, 0, false, false, false, ExchangeMapping.Read_FromFile)) ,
new KeyValuePair<string, ParameterDefinition>("f_uct_rcu_ta_en",  new ParameterDefinition("f_uct_rcu_ta_en", "rf_cfg_0084", ParameterType.Boolean, 25, 1, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_serial_lo",  new ParameterDefinition("f_sys_serial_lo", "rf_trim_0016", ParameterType.Numeric, 0, 32, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_serial_hi",  new ParameterDefinition("f_sys_serial_hi", "rf_trim_0017", ParameterType.Numeric, 0, 32, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("sf_bs2_major_version",  new ParameterDefinition("sf_bs2_major_version", "rsf_stat_0010", ParameterType.Numeric, 24, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_bs2_minor_version",  new ParameterDefinition("sf_bs2_minor_version", "rsf_stat_0011", ParameterType.Numeric, 24, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("sf_sys_hi_side",  new ParameterDefinition("sf_sys_hi_side", "rsf_stat_0142", ParameterType.Boolean, 6, 1, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("f_fapi_program_count",  new ParameterDefinition("f_fapi_program_count", "rf_cfg_0063", ParameterType.Boolean, 24, 3, false, 0, false, false, false, ExchangeMapping.Write)) ,
new KeyValuePair<string, ParameterDefinition>("sf_uct_standby_state_current",  new ParameterDefinition("sf_uct_standby_state_current", "rsf_uct_0000", ParameterType.Boolean, 7, 1, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_company_id",  new ParameterDefinition("f_sys_company_id", "rf_fixnvm_0012", ParameterType.Numeric, 16, 6, false, 0, false, false, false, ExchangeMapping.Read_FromFile)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_hi_type_high",  new ParameterDefinition("f_sys_hi_type_high", "rf_fixnvm_0011", ParameterType.Numeric, 0, 32, false, 0, false, false, false, ExchangeMapping.Read_FromFile)) ,
new KeyValuePair<string, ParameterDefinition>("f_sys_hi_type_low",  new ParameterDefinition("f_sys_hi_type_low", "rf_fixnvm_0012", ParameterType.Numeric, 0, 16, false, 0, false, false, false, ExchangeMapping.Read_FromFile)) ,
new KeyValuePair<string, ParameterDefinition>("s_fel_mask_number",  new ParameterDefinition("s_fel_mask_number", "s_fel_0143", ParameterType.Boolean, 0, 3, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("s_fel_chip_number",  new ParameterDefinition("s_fel_chip_number", "s_fel_0143", ParameterType.Numeric, 3, 5, false, 0, false, false, false, ExchangeMapping.Read)) ,
new KeyValuePair<string, ParameterDefinition>("s_fel_subversion",  new ParameterDefinition("s_fel_subversion", "s_fel_0143", ParameterType.Numeric, 8, 8, false, 0, false, false, false, ExchangeMapping.Read)) ,
		};
		/// <summary>
		/// Copies the array into a Dictionary with the default string comparer, so lookups are
		/// ordinal and case-sensitive. For example, "f_sys_hi_side" and "sf_sys_hi_side" are
		/// separate entries, and "F_SYS_HI_SIDE" finds neither. The indexer throws
		/// KeyNotFoundException for an unknown name, while TryGetValue returns false. Only the
		/// field reference is readonly: the dictionary still accepts Add and Remove, and every
		/// caller sees any change because there is one shared instance. This initializer needs the
		/// array to be set already, which holds only because static field initializers run in
		/// textual order. Moving the array below this line would leave it null here, and
		/// ToDictionary would then throw.
		/// </summary>
		public static readonly IDictionary<string, ParameterDefinition> Table = _tableArray.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
		/// <summary>
		/// Not computed from the table, which holds 53 entries, and not readonly, so any code can
		/// assign it. Assigning it leaves Table and the array unchanged, and editing Table through
		/// its Add or Remove methods does not update this value either.
		/// </summary>
		public static int Count = 20414;
	}
}
