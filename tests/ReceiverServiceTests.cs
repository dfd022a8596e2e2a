/*
 * Checks the receiver service's requests and decoding against a device filled by Host.Device. The
 * tests cover ARD info, the receiver detection inputs, and a written receiver read back through
 * detection.
 */
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using Xunit;

namespace D11.Tests
{
    public class ReceiverServiceTests
    {
        private readonly IPlatformSpecificReceiverService _service = Host.Platform().PlatformSpecificReceiverService;

        [Fact]
        public void ArdInfoReportsGainAttenuationOnly()
        {
            var request = Host.Device(("sf_ard_gain_att_active", 1)).Run(_service.GetArdInfoReadRequest());

            // With only gain attenuation active, ArStateAvailable is true and ArState is false.
            Assert.Equal(new ARDInfoDto(true, false), _service.GetArdInfoFromRequest(request));
        }

        /// <summary>
        /// Receiver type 7 counts as a RIC device, while 0 and SizeDummy do not. Hi ear side 1
        /// reads as Right in every case.
        /// </summary>
        [Theory]
        [InlineData(7, true)]
        [InlineData(0, false)]
        [InlineData((int)ReceiverSize.SizeDummy, false)]
        public void ReceiverDetection(int receiverType, bool isRicDevice)
        {
            var device = Host.Device(("sf_sys_hi_side", 1), ("f_ard_rec_type_preset", (ulong)receiverType), ("sf_ard_rec_changed", 1));

            var inputs = _service.GetReceiverDetectionInputDataFromRequest(device.Run(_service.GetReceiverDetectionInputDataRequest()));

            Assert.Equal(OneSide.Right, inputs.HiEarSide);
            Assert.True(inputs.ReceiverChangeDetected);
            Assert.Equal((ReceiverSize)receiverType, inputs.ReceiverType);
            Assert.Equal(isRicDevice, inputs.IsRicDevice);
        }

        [Fact]
        public void WrittenReceiverIsDetected()
        {
            var device = Host.Device();

            // Only the size is checked after the write; the written Left side is not read back
            // here.
            device.Run(_service.GetWriteReceiverRequest(new Receiver(OneSide.Left, (ReceiverSize)12)));

            var inputs = _service.GetReceiverDetectionInputDataFromRequest(device.Run(_service.GetReceiverDetectionInputDataRequest()));
            Assert.Equal((ReceiverSize)12, inputs.ReceiverType);
        }
    }
}
