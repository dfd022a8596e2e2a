/*
 * Checks how the parameter utilities build read and write requests and decode what they read back.
 * Each test fills a device through Host.Device with named parameter values and runs a request from
 * the utilities on it with Run. It then hands the same request, now holding the device's words, to
 * the matching Get...FromRequest method. A write request is run the same way, and a later read
 * shows what reached the device.
 */
using System;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using Xunit;

namespace D11.Tests
{
    public class ParameterUtilitiesTests
    {
        private readonly IParameterUtilities _utilities = Host.Platform().ParameterUtilities;

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeviceInfo(bool withFirmwareSystemIdCheck)
        {
            // The expected DianaRevision is 1 for a stored version of 0. The Version takes major
            // 3, minor 1, build 22 and branch 4 as its fourth field, so build and branch swap
            // places against the order in which they are written here.
            var device = Host.Device(
                ("s_fel_mask_number", 6), ("s_mcc_dia_version", 0), ("s_mcc_sys_id", 19), ("sf_fw_sysid", 0),
                ("sf_fw_major_version", 3), ("sf_fw_minor_version", 1), ("sf_fw_branch", 4), ("sf_fw_build", 22),
                ("f_sys_hw_rf_available", 1));

            var request = device.Run(_utilities.GetReadDeviceInfoRequest(withFirmwareSystemIdCheck));

            Assert.Equal(new DeviceInfoDto(6, 1, new Version(3, 1, 22, 4), IcType.Digital11, true, 0),
                _utilities.GetDeviceInfoFromRequest(request, withFirmwareSystemIdCheck));
        }

        /// <summary>
        /// A hardware sys id of 18 is refused with or without the check. Firmware sys id 2 on
        /// hardware 19 is refused only when the check is on. Each refusal is a
        /// CommunicationFrameworkException with Eeprom_InvalidState.
        /// </summary>
        [Theory]
        [InlineData(18, 0, false)]
        [InlineData(18, 0, true)]
        [InlineData(19, 2, true)]
        public void DeviceInfoOfAnotherPlatformIsRefused(ulong hardwareSysId, ulong firmwareSysId, bool withFirmwareSystemIdCheck)
        {
            var device = Host.Device(("s_mcc_sys_id", hardwareSysId), ("sf_fw_sysid", firmwareSysId));
            var request = device.Run(_utilities.GetReadDeviceInfoRequest(withFirmwareSystemIdCheck));

            var error = Assert.Throws<CommunicationFrameworkException>(() => _utilities.GetDeviceInfoFromRequest(request, withFirmwareSystemIdCheck));
            Assert.Equal(CommFwError.Eeprom_InvalidState, error.Error);
        }

        [Fact]
        public void IcTypeWithoutTheCheckIgnoresFirmwareSysId_AndMappedIcType()
        {
            // Without the check, firmware sys id 2 still yields Digital11. GetMappedIcType turns 0
            // into Digital11 and 1 into -1 cast to IcType.
            var request = Host.Device(("s_mcc_sys_id", 19), ("sf_fw_sysid", 2)).Run(_utilities.GetReadDeviceInfoRequest(false));

            Assert.Equal(IcType.Digital11, _utilities.GetDeviceInfoFromRequest(request, false).IcType);
            Assert.Equal(IcType.Digital11, _utilities.GetMappedIcType(0));
            Assert.Equal((IcType)(-1), _utilities.GetMappedIcType(1));
        }

        [Fact]
        public void HiTypeWrittenIsReadBack()
        {
            var device = Host.Device();

            // The written value 0xFF12345678ABCD comes back as 0x12345678ABCD: the top byte is
            // lost and the low 48 bits are kept.
            device.Run(_utilities.GetWriteHiTypeRequest(0xFF12345678ABCD));

            Assert.Equal(0x12345678ABCDul, _utilities.GetHiTypeFromRequest(device.Run(_utilities.GetReadHiTypeRequest())));
        }

        [Fact]
        public void ReceiverMuteState()
        {
            // A device with only the receiver-changed flag set must read as not muted, so the mute
            // state comes from its own parameter alone.
            Assert.True(_utilities.GetReceiverMuteStateFromRequest(Host.Device(("sf_sys_mute", 1)).Run(_utilities.GetReceiverMuteStateRequest())));
            Assert.False(_utilities.GetReceiverMuteStateFromRequest(Host.Device(("sf_ard_rec_changed", 1)).Run(_utilities.GetReceiverMuteStateRequest())));
        }

        [Fact]
        public void DongleInfoIsNotWritten()
        {
            // Writing dongle info builds a request with no controls, so it writes nothing.
            Assert.Empty(_utilities.GetWriteDongleInfoRequest(1234, DateTime.UtcNow).Controls);
        }
    }
}
