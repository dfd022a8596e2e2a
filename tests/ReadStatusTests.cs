/*
 * Checks reading the complete status of a device, both in firmware and in boot ROM. A device
 * filled through Host.Device runs the read request. GetStatusFromRequest or
 * GetBootRomStatusFromRequest then turns the words into a CompleteHiStatusDto, taking the
 * communication side and boot mode from the caller. The refused sys ids tested here make both
 * methods throw ExecutionHandlerNotCompatible.
 */
using System;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using Xunit;

namespace D11.Tests
{
    public class ReadStatusTests
    {
        private readonly IParameterUtilities _utilities = Host.Platform().ParameterUtilities;

        [Fact]
        public void StatusOfADevice()
        {
            var device = Host.Device(
                ("s_mcc_sys_id", 19), ("sf_fw_sysid", 0), ("s_mcc_dia_version", 2), ("s_fel_mask_number", 5),
                ("sf_fw_major_version", 2), ("sf_fw_minor_version", 5), ("sf_fw_branch", 7), ("sf_fw_build", 301),
                ("sf_bs2_major_version", 3), ("sf_bs2_minor_version", 1),
                ("f_sys_serial_hi", 12345), ("f_sys_serial_lo", 6789), ("sf_sys_hi_side", 1), ("f_sys_company_id", 3),
                ("f_fapi_program_count", 4), ("f_ard_rec_type_preset", 7),
                ("sf_cfi_load_cfg_ok", 1), ("sf_cfi_load_hp_ok", 0), ("sf_cfi_load_trim_ok", 0),
                ("f_sys_hw_rf_available", 1), ("sf_rf_fw_major", 1), ("sf_rf_fw_minor", 4), ("sf_rf_fw_build", 7),
                ("sf_rf_fw_branch", 9), ("sf_rf_gatt_version", 2), ("f_uct_rcu_ta_en", 1));

            var request = device.Run(_utilities.GetReadStatusRequest());
            CompleteHiStatusDto status = _utilities.GetStatusFromRequest(request, OneSide.Right, ActiveBootMode.Firmware);

            // The stored hardware version 2 is expected as HwVersion 3. Build 301 and branch 7
            // fill the third and fourth fields of Version.
            Assert.Equal(new PlatformInfo(IcType.Digital11, new MaskInfo(3, 5, 0), new Version(2, 5, 301, 7), 0, 0), status.PlatformInfo);
            Assert.Equal(Tuple.Create(3, 1), status.BsVersion);
            // Serial hi 12345 and lo 6789 give 1234506789, which equals 12345 × 100000 + 6789.
            Assert.Equal(1234506789ul, status.SerialNumber);
            Assert.Equal(1u, status.HiEarSide);
            Assert.Equal((CompanyCode)3, status.Brand);
            Assert.Equal(4, status.StateInfo.NumberOfPrograms);
            Assert.True(status.StateInfo.HiEarSideKnown);
            Assert.Equal((ReceiverSize)7, status.ArdReceiverInfo.Receiver.ReceiverSize);
            // The three flags follow the order configuration, HP, trim, matching the written
            // values 1, 0, 0.
            Assert.Equal(Tuple.Create(true, false, false), status.FilesLoaded);
            Assert.True(status.RfSystemInfo.RfAvailable);
            // The RF version is expected without its branch: branch 9 was written, but the fourth
            // field is 0.
            Assert.Equal(new Version(1, 4, 7, 0), status.RfSystemInfo.RfFw);
            Assert.Equal(2, status.RfSystemInfo.RfGatt);
            Assert.Equal(ActiveTeleCareVersion.TimeAware, status.FeatureInfo.TimeAware);
            // The side comes from the argument passed in, not from the device.
            Assert.Equal(OneSide.Right, status.CommunicationSide);
        }

        [Theory]
        [InlineData(5, 0)]
        [InlineData(19, 1)]
        public void StatusOfAnotherPlatformIsRefused(ulong hardwareSysId, ulong firmwareSysId)
        {
            var device = Host.Device(("s_mcc_sys_id", hardwareSysId), ("sf_fw_sysid", firmwareSysId));
            var request = device.Run(_utilities.GetReadStatusRequest());

            var error = Assert.Throws<CommunicationFrameworkException>(() => _utilities.GetStatusFromRequest(request, OneSide.Left, ActiveBootMode.Firmware));
            Assert.Equal(CommFwError.ExecutionHandlerNotCompatible, error.Error);
        }

        [Fact]
        public void BootRomStatusReadsHardwareVersionAndSysIdOnly()
        {
            var request = Host.Device(("s_mcc_sys_id", 19), ("s_mcc_dia_version", 4)).Run(_utilities.GetReadBootRomStatusRequest());

            // The boot ROM read holds just two controls. The stored hardware version 4 comes back
            // as 5, and the running firmware type is BootRom.
            Assert.Equal(2, request.Controls.Count);
            CompleteHiStatusDto status = _utilities.GetBootRomStatusFromRequest(request, OneSide.Left, ActiveBootMode.BootRom);
            Assert.Equal(5, status.PlatformInfo.MaskInfo.HwVersion);
            Assert.Equal(RunningFirmwareType.BootRom, status.StateInfo.RunningFirmwareType);

            // Hardware sys id 18 is refused with the same error as in firmware mode.
            request = Host.Device(("s_mcc_sys_id", 18)).Run(_utilities.GetReadBootRomStatusRequest());
            var error = Assert.Throws<CommunicationFrameworkException>(() => _utilities.GetBootRomStatusFromRequest(request, OneSide.Left, ActiveBootMode.BootRom));
            Assert.Equal(CommFwError.ExecutionHandlerNotCompatible, error.Error);
        }
    }
}
