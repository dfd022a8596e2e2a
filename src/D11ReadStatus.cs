/*
 * Builds the status read requests for a Digital11 hearing instrument and turns the answers into a
 * CompleteHiStatusDto. There are two pairs of methods: a full pair for running firmware and a
 * short pair for boot-ROM mode. Each Get...Request method queues named controls on the caller's
 * builder. The matching Get...FromRequest method reads those same names and memory locations back
 * through the extractor, so the two lists must change together. Both parsers check the hardware
 * system ID first and throw ExecutionHandlerNotCompatible on a mismatch before any DTO is built.
 */
namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
	using System;
	using System.Globalization;

	using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
	using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core;
	using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

	/// <summary>
	/// Read status implementation for the Digital11 platform.
	/// </summary>
	internal class D11ReadStatus
	{
		/// <summary>
		/// Chains one read per control onto the supplied builder and then calls Build once. Each
		/// control is tagged Process or Persistent, and GetCompleteStatusFromRequest reads every
		/// value back with the same location. Moving a control to the other location here therefore
		/// needs the matching change in the parser.
		/// </summary>
		public static DirectRequest GetReadStatusRequest(DirectRequestBuilder builder)
		{
			return builder
				.WithControl("sf_fw_major_version").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // FW version major
				.WithControl("sf_fw_minor_version").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // FW version minor
				.WithControl("sf_fw_branch").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // FW version branch
				.WithControl("sf_fw_build").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // FW version build
				.WithControl("sf_fw_sysid").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // FW system ID
				.WithControl("sf_bs2_major_version").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // BS2 version major
				.WithControl("sf_bs2_minor_version").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // BS2 version minor
				.WithControl("s_fel_mask_number").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // HW mask number
				.WithControl("s_fel_chip_number").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // HW Chip ID
				.WithControl("s_fel_subversion").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // HW subversion nr
				.WithControl("s_mcc_dia_version").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // HW version nr
				.WithControl("s_mcc_sys_id").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // HW system ID
				.WithControl("s_uct_value_09").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // FAPI protocol version
				.WithControl("sf_pwm_bat_mode").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // Program by battery mode
				.WithControl("f_sys_hi_type_high").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // HI type (high part)
				.WithControl("f_sys_hi_type_low").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // HI type (low part)
				.WithControl("f_ard_rec_type_preset").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // receiver size
				.WithControl("f_sys_serial_hi").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // serial number high part (10 digits)
				.WithControl("f_sys_serial_lo").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // serial number low part (5 digits)
				.WithControl("sf_sys_hi_side").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // hearing instrument side
				.WithControl("f_fapi_program_count").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // number of active programs
				.WithControl("f_sys_brand_id").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // brand ID
				.WithControl("f_sys_company_id").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // company code
				.WithControl("sf_ard_rec_changed").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // receiver changed
				.WithControl("sf_ard_gain_att_active").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // Gain attenuation active
				.WithControl("f_ard_rec_type_preset").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest()
				.WithControl("sf_sys_api_major").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // FAPI version API major
				.WithControl("sf_sys_api_minor").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // FAPI version API minor
				.WithControl("sf_cfi_load_trim_ok").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // if the trim values are loaded successfully
				.WithControl("sf_cfi_load_cfg_ok").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // if the configuration values are loaded successfully
				.WithControl("sf_cfi_load_hp_ok").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // if the hearing profile is loaded successfully
				.WithControl("sf_uct_standby_state_current").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // whether the device is in standby
				.WithControl("p_arc_en").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // EXP230598 attribute if the arc is enabled, 1 = MCC/RCU included, max 4 arcs bits for STD: 0 = RIC3 selected, 1 = RIC3 (MCC) not included
				.WithControl("f_wls_adr").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // EXP229762 Wireless transceiver address 1-5; for STD: 5 = disabled
				.WithControl("p_fco_spc_en").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // frequency compression is enabled
				.WithControl("p_fco_start_of_group_hi").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // frequency compression start of group hi
				.WithControl("p_fco_start_of_group_lo").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // frequency compression start of group lo
				.WithControl("f_aac_en").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // AAlgo(AGC) FW-based alignment, 1 = AGC feature active and AGC gives better alignment using firmware based battery correction
				.WithControl("f_sys_optime").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // operating time in milliseconds
				.WithControl("f_rtm_limit").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // Repeat timer limit in minutes for infant lockout repeat timer EXP217772 16 minutes if a dahl is not detected
				.WithControl("f_rtm_en").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // Whether infant lockout is enabled
				.WithControl("f_sys_hw_rf_available").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // Whether RF as HW is available
				.WithControl("sf_rf_fw_major").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // RF fw version
				.WithControl("sf_rf_fw_minor").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // RF fw version
				.WithControl("sf_rf_fw_build").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // RF fw version
				.WithControl("sf_rf_gatt_version").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // RF fw version
				.WithControl("f_uct_rcu_ta_en").AtLocation(RegisterMemoryLocation.Persistent).ReadRequest() // RCU Timeaware pairing
				.Build();
		}

		/// <summary>
		/// Parses the answer to GetReadStatusRequest. The serial number, active program count and
		/// company code come from paramUtil using the request itself; every other measured value
		/// comes from the extractor. Fields this platform does not read get fixed values: zero
		/// battery time, state data and TA, FromUnixTime(0) for the date, no pairing ability,
		/// Bluetooth channel -1 and all-zero telecare arrays.
		/// </summary>
		public static CompleteHiStatusDto GetCompleteStatusFromRequest(
			CommunicationRequest request,
			OneSide communicationSide,
			ValueExtractor extractor,
			IParameterUtilities paramUtil,
			IPlatformSpecificReceiverService platformSpecificReceiverService,
			ActiveBootMode activeBootMode)
		{
			uint systemId = extractor.GetUnsignedValue("s_mcc_sys_id", RegisterMemoryLocation.Process, 0);
			uint firmwareSysId = extractor.GetUnsignedValue("sf_fw_sysid", RegisterMemoryLocation.Process, 0);
			// Both IDs must match before anything else is read: hardware ID 19 and firmware ID 0.
			// For example, hardware 19 with firmware 1 throws, and the message reports both
			// values.
			if (systemId != 19 || firmwareSysId != 0)
			{
				var message = string.Format(
					CultureInfo.InvariantCulture,
					"D11ReadStatus used with hardware sys ID {0}, firmware sys ID {1}.",
					systemId,
					firmwareSysId);
				throw new CommunicationFrameworkException(CommFwError.ExecutionHandlerNotCompatible, message);
			}

			int fwVersionMajor = (int)extractor.GetUnsignedValue("sf_fw_major_version", RegisterMemoryLocation.Process, 0);
			int fwVersionMinor = (int)extractor.GetUnsignedValue("sf_fw_minor_version", RegisterMemoryLocation.Process, 0);
			int fwBuildVersion = (int)extractor.GetUnsignedValue("sf_fw_build", RegisterMemoryLocation.Process, 0);
			// The branch value fills the fourth slot of System.Version, the revision, when the
			// platform version is built below. The build number fills the third slot.
			int fwBranchVersion = (int)extractor.GetUnsignedValue("sf_fw_branch", RegisterMemoryLocation.Process, 0);

			int bsVersion1 = (int)extractor.GetUnsignedValue("sf_bs2_major_version", RegisterMemoryLocation.Process, 0);
			int bsVersion2 = (int)extractor.GetUnsignedValue("sf_bs2_minor_version", RegisterMemoryLocation.Process, 0);

			int maskNumber = (int)extractor.GetUnsignedValue("s_fel_mask_number", RegisterMemoryLocation.Process, 0);
			// The diagnostic version register is reported plus one, so a raw 0 gives hwVersion 1.
			// The boot-ROM parser applies the same offset, which keeps both paths consistent.
			int hwVersion = (int)extractor.GetUnsignedValue("s_mcc_dia_version", RegisterMemoryLocation.Process, 0) + 1;
			int protocolVersion = (int)extractor.GetUnsignedValue("s_uct_value_09", RegisterMemoryLocation.Process, 0);

			// A battery mode of 3 or higher marks over-air program changes as blocked. For
			// example, 2 gives false while 3 and 4 give true.
			bool programsOverAirBlocked = extractor.GetUnsignedValue("sf_pwm_bat_mode", RegisterMemoryLocation.Process, 0) >= 3;

			int apiFwMajor = (int)extractor.GetUnsignedValue("sf_sys_api_major", RegisterMemoryLocation.Process, 0);
			int apiFwMinor = (int)extractor.GetUnsignedValue("sf_sys_api_minor", RegisterMemoryLocation.Process, 0);

			// No control for battery time is read on this platform, so zero is passed to the DTO.
			ulong batteryLifelihoodTime = 0;
			ulong serialNumber = paramUtil.GetSerialNumberFromRequest(request);
			uint hiEarSide = extractor.GetUnsignedValue("sf_sys_hi_side", RegisterMemoryLocation.Process, 0);

			uint numberOfPrograms = paramUtil.GetNumberOfActiveProgramsFromRequest(request);
			CompanyCode brand = paramUtil.GetCompanyCodeFromRequest(request);

			bool receiverSwitchOn = extractor.GetBooleanValue("sf_ard_rec_changed", RegisterMemoryLocation.Process);
			// The gain-attenuation flag fills the availability slot of ARDInfoDto. The state slot
			// stays false because no control for it is read.
			bool arStateAvailable = extractor.GetBooleanValue("sf_ard_gain_att_active", RegisterMemoryLocation.Process);
			bool arState = false;

			// Only method available to read this value.
			uint receiverType = extractor.GetUnsignedValue("f_ard_rec_type_preset", RegisterMemoryLocation.Persistent, 0);

			// The three load flags are read trim, config, hp but passed to the DTO as the tuple
			// (config, hp, trim), so keep that order when editing the constructor call.
			bool trimFileLoaded = extractor.GetBooleanValue("sf_cfi_load_trim_ok", RegisterMemoryLocation.Process);
			bool configFileLoaded = extractor.GetBooleanValue("sf_cfi_load_cfg_ok", RegisterMemoryLocation.Process);
			bool hpFileLoaded = extractor.GetBooleanValue("sf_cfi_load_hp_ok", RegisterMemoryLocation.Process);

			uint ta = 0;

			bool inStandbyMode = extractor.GetBooleanValue("sf_uct_standby_state_current", RegisterMemoryLocation.Process);

			bool abilityToPair = false;

			// The address is later cast to int for WirelessInfoDto, and the ability to pair is
			// passed as a fixed false.
			uint wirelessAddress = extractor.GetUnsignedValue("f_wls_adr", RegisterMemoryLocation.Persistent, 0);

			var freqCompEnabled = extractor.GetBooleanValue("p_fco_spc_en", RegisterMemoryLocation.Persistent);
			var gainAttActive = extractor.GetBooleanValue("f_aac_en", RegisterMemoryLocation.Persistent);
			ulong stateData = 0;
			var uptimeInMilliseconds = extractor.GetUnsignedValue("f_sys_optime", RegisterMemoryLocation.Process, 0);
			var infantLockoutRepeatTimerLimit = extractor.GetUnsignedValue("f_rtm_limit", RegisterMemoryLocation.Persistent, 0);
			var infantLockoutRepeatTimerEnabled = extractor.GetBooleanValue("f_rtm_en", RegisterMemoryLocation.Persistent);
			// The hi and lo start-of-group registers become the starting-group and groups-in-use
			// arguments of FrequencyCompressionInfoDto, in that order.
			int startingGroup = (int)extractor.GetUnsignedValue("p_fco_start_of_group_hi", RegisterMemoryLocation.Persistent, 0);
			int groupsInUse = (int)extractor.GetUnsignedValue("p_fco_start_of_group_lo", RegisterMemoryLocation.Persistent, 0);
			// -1 is reported as the current Bluetooth channel with an unchanged channel map,
			// because no accessory control is read; the boot-ROM path passes -2 instead.
			var bluetoothChannelCurrent = -1;
			var bluetoothChannelMapChanged = false;
			// Six zero counters each for telecare started and stopped, where the boot-ROM path
			// passes one-element arrays.
			var teleCareStarted = new int[] { 0, 0, 0, 0, 0, 0 };
			var teleCareStopped = new int[] { 0, 0, 0, 0, 0, 0 };
			bool rfAvailable = extractor.GetBooleanValue("f_sys_hw_rf_available", RegisterMemoryLocation.Persistent);
			int rfGatt = (int)extractor.GetUnsignedValue("sf_rf_gatt_version", RegisterMemoryLocation.Process, 0);
			int rfFwMajor = (int)extractor.GetUnsignedValue("sf_rf_fw_major", RegisterMemoryLocation.Process, 0);
			int rfFwMinor = (int)extractor.GetUnsignedValue("sf_rf_fw_minor", RegisterMemoryLocation.Process, 0);
			int rfFwBuild = (int)extractor.GetUnsignedValue("sf_rf_fw_build", RegisterMemoryLocation.Process, 0);
			// The RF firmware version puts the build in the third slot with a fixed revision 0.
			// The GATT version travels as a separate argument.
			var rfFw = new Version(rfFwMajor, rfFwMinor, rfFwBuild, 0);
			// A set TA-enable flag selects TimeAware; a cleared flag selects Interactive.
			ActiveTeleCareVersion timeAware = extractor.GetBooleanValue("f_uct_rcu_ta_en", RegisterMemoryLocation.Persistent) ?
				ActiveTeleCareVersion.TimeAware :
				ActiveTeleCareVersion.Interactive;

			// Arguments are positional and follow the constructor order exactly. The second
			// StateInfoDto argument is true only for ear side 0 or 1, so a raw side of 2 gives
			// false. The running firmware type comes from activeBootMode, not from any register.
			return new CompleteHiStatusDto(
				new PlatformInfo(
					IcType.Digital11,
					new MaskInfo(hwVersion, maskNumber, 0),
					new Version(fwVersionMajor, fwVersionMinor, fwBuildVersion, fwBranchVersion),
					apiFwMajor,
					apiFwMinor),
				new Tuple<int, int>(bsVersion1, bsVersion2),
				protocolVersion,
				batteryLifelihoodTime,
				stateData,
				serialNumber,
				hiEarSide,
				brand,
				new StateInfoDto(
					programsOverAirBlocked,
					hiEarSide == 0 || hiEarSide == 1,
					activeBootMode.ToRunningFirmwareType(),
					inStandbyMode,
					(int)numberOfPrograms,
					teleCareStarted,
					teleCareStopped,
					0,
					false),
				DateTimeConverter.FromUnixTime(0),
				new Tuple<bool, bool, bool>(configFileLoaded, hpFileLoaded, trimFileLoaded),
				new ARDReceiverInfoDto(
					receiverSwitchOn,
					platformSpecificReceiverService.ReceiverFromFirmwareIndex(receiverType)),
				new FeatureInfoDto(
					gainAttActive,
					false,
					new ARDInfoDto(arStateAvailable, arState),
					new AccessoryInfoDto(
						bluetoothChannelMapChanged,
						bluetoothChannelCurrent),
					new FrequencyCompressionInfoDto(freqCompEnabled, startingGroup, groupsInUse),
					timeAware,
					0,
					0,
					new DigitalAssistantInfoDto(false, false)),
				ta,
				new WirelessInfoDto(abilityToPair, (int)wirelessAddress),
				new RcuAutoPairingInfoDto(0, 0, 0, 0),
				new RcuSmartPairingInfoDto(0, 0, 0),
				uptimeInMilliseconds,
				infantLockoutRepeatTimerEnabled,
				infantLockoutRepeatTimerLimit,
				communicationSide,
				new RfSystemInfoDto(
					rfAvailable,
					rfFw,
					rfGatt,
					0,
					string.Empty,
					null,
					false));
		}

		/// <summary>
		/// Reads only the hardware version and hardware system ID, the two registers
		/// GetBootRomStatusFromRequest checks and uses in boot-ROM mode.
		/// </summary>
		public static DirectRequest GetReadBootRomStatusRequest(DirectRequestBuilder builder)
		{
			return builder
				.WithControl("s_mcc_dia_version").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // HW version nr
				.WithControl("s_mcc_sys_id").AtLocation(RegisterMemoryLocation.Process).ReadRequest() // HW system ID
				.Build();
		}

		/// <summary>
		/// Parses the boot-ROM answer. Only the hardware system ID is checked, since the firmware
		/// ID is not requested here. hwVersion is the one measured value; all other fields are
		/// constants, for example protocol 42, wireless address 255, an all-true load tuple and an
		/// empty RF byte array. The running firmware type still comes from activeBootMode, and
		/// communicationSide is passed through.
		/// </summary>
		public static CompleteHiStatusDto GetBootRomStatusFromRequest(
			CommunicationRequest request,
			OneSide communicationSide,
			ValueExtractor extractor,
			IParameterUtilities paramUtil,
			ActiveBootMode activeBootMode)
		{
			uint systemId = extractor.GetUnsignedValue("s_mcc_sys_id", RegisterMemoryLocation.Process, 0);
			// Only hardware ID 19 is accepted; any other value throws with the same error code as
			// the full path.
			if (systemId != 19)
			{
				var message = string.Format(
					CultureInfo.InvariantCulture,
					"D11ReadStatus used with hardware sys ID {0}.",
					systemId);
				throw new CommunicationFrameworkException(CommFwError.ExecutionHandlerNotCompatible, message);
			}

			// Same plus-one offset as the full parser, so a raw diagnostic version of 0 again
			// yields 1.
			int hwVersion = (int)extractor.GetUnsignedValue("s_mcc_dia_version", RegisterMemoryLocation.Process, 0) + 1;

			// Differs from the full path in a few arguments: the boot-version tuple is null, the
			// date is a DateTime built directly from year, month and day, and RfSystemInfoDto
			// receives an empty byte array where the full path passes null.
			return new CompleteHiStatusDto(
				new PlatformInfo(
					IcType.Digital11,
					new MaskInfo(hwVersion, 0, 0),
					new Version(0, 0, 0, 0),
					0,
					0),
				null,
				42,
				0u,
				0u,
				2305843009213693951ul,
				0u,
				CompanyCode.Taltalin,
				new StateInfoDto(
					false,
					true,
					activeBootMode.ToRunningFirmwareType(),
					false,
					1,
					new[] { 0 },
					new[] { 0 },
					0,
					false),
				new DateTime(1970, 1, 1),
				new Tuple<bool, bool, bool>(true, true, true),
				new ARDReceiverInfoDto(
					false,
					Receiver.CreateRicUnknown()),
				new FeatureInfoDto(
					false,
					false,
					new ARDInfoDto(false, false),
					new AccessoryInfoDto(
						false,
						-2),
					new FrequencyCompressionInfoDto(
						false,
						-1,
						-1),
					ActiveTeleCareVersion.Interactive,
					0,
					0,
					new DigitalAssistantInfoDto(false, false)),
				0,
				new WirelessInfoDto(false, 255),
				new RcuAutoPairingInfoDto(0, 0, 0, 0),
				new RcuSmartPairingInfoDto(0, 0, 0),
				0,
				false,
				0,
				communicationSide,
				new RfSystemInfoDto(
					false,
					new Version(0, 0, 0, 0),
					0,
					0,
					string.Empty,
					new byte[0],
					false));
		}
	}
}
