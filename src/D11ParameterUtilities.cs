/*
 * Supplies D11-specific parameter names, register locations and read/write requests to the shared
 * parameter utilities. Most device-info members come in pairs: an Add method appends read requests
 * for named controls to a DirectRequestBuilder, and the matching Extract method later pulls the
 * same control name and location out of the answered CommunicationRequest, so each pair must stay
 * in step. The hearing-instrument type is split across a high and a low special-function register.
 * Status reads are delegated to D11ReadStatus, and dongle-info writing is replaced by an empty
 * request.
 */
using System;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    public class D11ParameterUtilities : ParameterUtilitiesBase
    {
        public D11ParameterUtilities(
            IParameterLookup parameterLookup,
            IUtilityFactory utilityFactory,
            IPlatformSpecificReceiverService platformSpecificReceiverService)
            : base(parameterLookup, utilityFactory, platformSpecificReceiverService)
        {
        }

        protected override string _companyCodeParameterName { get { return "f_sys_company_id"; } }

        protected override string ProgrammingTimestampParameterName { get { return "ProgrammingTimestamp"; } }

        #region Device Info Methods

        /// <summary>
        /// Returns the <see cref="IcType"/> associated with the given firmware System ID.
        /// </summary>
        /// <param name="firmwareSysId">Firmware System ID</param>
        /// <returns><see cref="IcType"/> for given the firmware System ID</returns>
        public override IcType GetMappedIcType(uint firmwareSysId)
        {
            // Only firmware system ID 0 maps to Digital11, the same value
            // ExtractIcTypeWithFirmwareSystemIdCheck requires; every other ID returns the enum
            // cast of -1 rather than throwing.
            return firmwareSysId == 0 ? IcType.Digital11 : (IcType)(-1);
        }

        protected override DirectRequestBuilder AddFelixRevision(DirectRequestBuilder builder)
        {
            return builder
                .WithControl("s_fel_mask_number").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest();
        }

        protected override DirectRequestBuilder AddDianaRevision(DirectRequestBuilder builder)
        {
            return builder
                .WithControl("s_mcc_dia_version").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest();
        }

        protected override DirectRequestBuilder AddFirmwareVersion(DirectRequestBuilder builder)
        {
            return builder
                .WithControl("sf_fw_major_version").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest()
                .WithControl("sf_fw_minor_version").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest()
                .WithControl("sf_fw_branch").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest()
                .WithControl("sf_fw_build").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest();
        }

        /// <summary>
        /// Reads only the hardware ID; AddIcTypeWithFirmwareSystemIdCheck also adds sf_fw_sysid so
        /// that its Extract counterpart can verify both IDs.
        /// </summary>
        protected override DirectRequestBuilder AddIcType(DirectRequestBuilder builder)
        {
            return builder
                .WithControl("s_mcc_sys_id").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest();
        }

        protected override DirectRequestBuilder AddIcTypeWithFirmwareSystemIdCheck(DirectRequestBuilder builder)
        {
            return builder
                .WithControl("s_mcc_sys_id").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest()
                .WithControl("sf_fw_sysid").AtLocation(RegisterMemoryLocation.ASIC_REGISTERS).ReadRequest();
        }

        protected override DirectRequestBuilder AddRfSystemAvailability(DirectRequestBuilder builder)
        {
            return builder
                .WithControl("f_sys_hw_rf_available").AtLocation(RegisterMemoryLocation.SPECIAL_FUNCTION_REGISTERS).ReadRequest();
        }

        /// <summary>
        /// Adds no reads, because ExtractFixedHardwareSystemId returns the constant 0 without
        /// touching the request, matching FixedHardwareSysId in D11PlatformDefinition.
        /// </summary>
        protected override DirectRequestBuilder AddFixedHardwareSystemId(DirectRequestBuilder builder)
        {
            return builder;
        }

        protected override int ExtractFelixRevision(CommunicationRequest request)
        {
            // Reads the same control and location that AddFelixRevision requested; a register
            // value above int.MaxValue would wrap to a negative number in the cast.
            return (int)GetValueExtractor(request).GetUnsignedValue("s_fel_mask_number", RegisterMemoryLocation.ASIC_REGISTERS, 0);
        }

        /// <summary>
        /// Register value 0 becomes revision 1 and 2 becomes 3; the addition is done on the
        /// unsigned value before the cast to int.
        /// </summary>
        protected override int ExtractDianaRevision(CommunicationRequest request)
        {
            //Programmers see the D11 design rev to start at index 1, hence the +1
            return (int) (GetValueExtractor(request).GetUnsignedValue("s_mcc_dia_version", RegisterMemoryLocation.ASIC_REGISTERS, 0) + 1);
        }

        protected override Version ExtractFirmwareVersion(CommunicationRequest request)
        {
            ValueExtractor valueExtractor = GetValueExtractor(request);

            // Each part is fetched by its control name, so the read order in AddFirmwareVersion
            // (major, minor, branch, build) does not have to match the order here.
            int majorVersion = (int)valueExtractor.GetUnsignedValue("sf_fw_major_version", RegisterMemoryLocation.ASIC_REGISTERS, 0);
            int minorVersion = (int)valueExtractor.GetUnsignedValue("sf_fw_minor_version", RegisterMemoryLocation.ASIC_REGISTERS, 0);
            int build = (int)valueExtractor.GetUnsignedValue("sf_fw_build", RegisterMemoryLocation.ASIC_REGISTERS, 0);
            int branch = (int)valueExtractor.GetUnsignedValue("sf_fw_branch", RegisterMemoryLocation.ASIC_REGISTERS, 0);

            // System.Version takes (major, minor, build, revision), so the firmware branch ends up
            // in Version.Revision; for example, major 3, minor 2, build 7 and branch 1 give
            // 3.2.7.1. A negative part, which the int casts produce for register values above
            // int.MaxValue, makes the constructor throw ArgumentOutOfRangeException.
            return new Version(majorVersion,minorVersion,build,branch);
        }


        protected override IcType ExtractIcType(CommunicationRequest request)
        {
            ValueExtractor valueExtractor = GetValueExtractor(request);

            uint hardwareSysId = valueExtractor.GetUnsignedValue("s_mcc_sys_id", RegisterMemoryLocation.ASIC_REGISTERS, 0);
            // 19 is the hardware system ID that D11PlatformDefinition reports as 0x13; any other
            // value throws Eeprom_InvalidState instead of returning a type.
            if (hardwareSysId != 19)
                throw new CommunicationFrameworkException(CommFwError.Eeprom_InvalidState, $"{nameof(D11ParameterUtilities)} used with hardware sys ID {hardwareSysId}.");

            return IcType.Digital11;
        }

        protected override IcType ExtractIcTypeWithFirmwareSystemIdCheck(CommunicationRequest request)
        {
            ValueExtractor valueExtractor = GetValueExtractor(request);

            uint hardwareSysId = valueExtractor.GetUnsignedValue("s_mcc_sys_id", RegisterMemoryLocation.ASIC_REGISTERS, 0);
            uint firmwareSysId = valueExtractor.GetUnsignedValue("sf_fw_sysid", RegisterMemoryLocation.ASIC_REGISTERS, 0);

            // Both IDs must match: hardware 19, and firmware 0, the only ID GetMappedIcType maps
            // to Digital11. For example, hardware 19 with firmware 1 still throws, and the message
            // carries both values.
            if (hardwareSysId != 19 || firmwareSysId != 0)
                throw new CommunicationFrameworkException(CommFwError.Eeprom_InvalidState, $"{nameof(D11ParameterUtilities)} used with hardware sys ID {hardwareSysId}, firmware sys ID {firmwareSysId}.");

            return IcType.Digital11;
        }

        protected override bool ExtractRfSystemAvailability(CommunicationRequest request)
        {
            // Reads a special-function register instead of an ASIC register like the other
            // device-info reads, matching the location used in AddRfSystemAvailability.
            return GetValueExtractor(request).GetBooleanValue("f_sys_hw_rf_available", RegisterMemoryLocation.SPECIAL_FUNCTION_REGISTERS);
        }

        /// <summary>
        /// Returns 0 without reading anything, because AddFixedHardwareSystemId leaves the builder
        /// unchanged for this value.
        /// </summary>
        protected override uint ExtractFixedHardwareSystemId(CommunicationRequest request)
        {
            return 0;
        }

        #endregion

        #region Dongle Methods

        protected override string DongleSerialNumberParameterName { get { return "DongleSerialNumber"; } }

        protected override string DongleTimestampParameterName { get { return "DongleTimestamp"; } }

        /// <summary>
        /// Returns an empty request, as dongle info is not written on this platform.
        /// </summary>
        /// <returns>Empty request</returns>
        public override DirectRequest GetWriteDongleInfoRequest(uint serialNumber, DateTime timeStamp)
        {
            return EmptyRequest;
        }

        #endregion

        #region Hearing Instrument Type Methods

        protected override string EarSideParameterName { get { return "f_sys_hi_side"; } }

        /// <summary>
        /// The ear side is read from the special-function registers, the same area that holds the
        /// hearing-instrument type registers.
        /// </summary>
        protected override ExchangeMapping EarSideLocation { get { return ExchangeMapping.SPECIAL_FUNCTION_REGISTERS; } }


        /// <summary>
        /// Helper method to extract the hearing instrument type from a communication request created by
        /// <see cref="GetReadHiTypeRequest"/>.
        /// </summary>
        /// <param name="request">Request to extract hearing instrument type from.</param>
        /// <returns>Hearing instrument type</returns>
        public override ulong GetHiTypeFromRequest(CommunicationRequest request)
        {
            ValueExtractor extractor = GetValueExtractor(request);
            // The high register is masked to 32 bits and the low one to 16, then high is shifted
            // above low, giving a value of up to 48 bits; for example, high 0x123456 and low
            // 0x789A combine to 0x123456789A.
            ulong high = extractor.GetUnsignedValue("f_sys_hi_type_high", RegisterMemoryLocation.SPECIAL_FUNCTION_REGISTERS, 0) & 0xFFFFFFFF;
            ulong low = extractor.GetUnsignedValue("f_sys_hi_type_low", RegisterMemoryLocation.SPECIAL_FUNCTION_REGISTERS, 0) & 0xFFFF;
            return low | (high << 16);
        }

        /// <summary>
        /// Generates direct communication request to read the hearing instrument type.
        /// </summary>
        /// <returns>
        /// Direct communication request to read the hearing instrument type.
        /// </returns>
        public override DirectRequest GetReadHiTypeRequest()
        {
            return _directRequestBuilder
                .WithControl("f_sys_hi_type_high").AtLocation(RegisterMemoryLocation.SPECIAL_FUNCTION_REGISTERS).ReadRequest()
                .WithControl("f_sys_hi_type_low").AtLocation(RegisterMemoryLocation.SPECIAL_FUNCTION_REGISTERS).ReadRequest()
                .Build();
        }

        /// <summary>
        /// Generates communication request to program the hearing instrument type.
        /// </summary>
        /// <returns>
        /// Communication request to program the hearing instrument type.
        /// </returns>
        public override CommunicationRequest GetWriteHiTypeRequest(ulong hiType)
        {
            // Reverses GetHiTypeFromRequest: bits 0-15 go to the low register and bits 16-47 to
            // the high one, and bits above 47 are dropped. For example, 0x123456789A splits into
            // low 0x789A and high 0x123456.
            ulong low = (hiType & 0xFFFF);
            ulong high = (hiType >> 16) & 0xFFFFFFFF;
            // The read uses a direct request, but this write goes through the memory-interpreted
            // builder.
            return _memoryInterpretedRequestBuilder.WithControl("f_sys_hi_type_high").AtLocation(RegisterMemoryLocation.SPECIAL_FUNCTION_REGISTERS).AtValue(high).
                WithControl("f_sys_hi_type_low").AtLocation(RegisterMemoryLocation.SPECIAL_FUNCTION_REGISTERS).AtValue(low).Build();
        }

        #endregion

        /// <summary>
        /// Returns a direct request to read the receiver muting state.
        /// </summary>
        /// <returns>Communication request that will return a boolean value to indicate receiver muting state.</returns>
        public override DirectRequest GetReceiverMuteStateRequest()
        {
            // Uses a fresh builder from UtilityFactory instead of the shared _directRequestBuilder
            // and addresses the mute flag through ExchangeMapping.ASIC_MEMORY;
            // GetReceiverMuteStateFromRequest must read the same name and mapping.
            return UtilityFactory.BuildDirectRequestBuilder()
                .WithControl("sf_sys_mute").AtLocation(ExchangeMapping.ASIC_MEMORY).ReadRequest()
                .Build();
        }

        /// <summary>
        /// Extracts the receiver muting state from the result of a <see cref="DirectRequest"/> built by
        /// <see cref="GetReceiverMuteStateRequest"/>.
        /// </summary>
        /// <param name="request">Result of a <see cref="DirectRequest"/> built by <see cref="GetReceiverMuteStateRequest"/>.</param>
        /// <returns>Status of true if the receiver is muted, FALSE otherwise.</returns>
        public override bool GetReceiverMuteStateFromRequest(CommunicationRequest request)
        {
            return GetValueExtractor(request).GetBooleanValue("sf_sys_mute", ExchangeMapping.ASIC_MEMORY);
        }

        #region ReadStatus

        protected override string NumberOfActiveProgramsParameterName { get { return "f_fapi_program_count"; } }

        /// <summary>
        /// The active-program count also sits in the special-function registers, like the ear side
        /// and the hearing-instrument type.
        /// </summary>
        protected override ExchangeMapping NumberOfActiveProgramsLocation { get { return ExchangeMapping.SPECIAL_FUNCTION_REGISTERS; } }

        public override DirectRequest GetReadStatusRequest()
        {
            // Building and parsing of both normal and boot-ROM status go through D11ReadStatus,
            // which receives the shared direct builder here and a value extractor plus this
            // instance when parsing.
            return D11ReadStatus.GetReadStatusRequest(_directRequestBuilder);
        }

        public override CompleteHiStatusDto GetStatusFromRequest(CommunicationRequest request, OneSide communicationSide,
            ActiveBootMode activeBootMode)
        {
            return D11ReadStatus.GetCompleteStatusFromRequest(request, communicationSide, GetValueExtractor(request), this,
                PlatformSpecificReceiverService, activeBootMode);
        }

        public override DirectRequest GetReadBootRomStatusRequest()
        {
            return D11ReadStatus.GetReadBootRomStatusRequest(_directRequestBuilder);
        }

        public override CompleteHiStatusDto GetBootRomStatusFromRequest(CommunicationRequest request,
            OneSide communicationSide, ActiveBootMode activeBootMode)
        {
            // Unlike GetStatusFromRequest, the boot-ROM variant passes no receiver service to
            // D11ReadStatus.
            return D11ReadStatus.GetBootRomStatusFromRequest(request, communicationSide, GetValueExtractor(request), this,
                activeBootMode);
        }
        #endregion ReadStatus
    }
}
