/*
 * Checks the platform's MEF export and the parts it hands out. The assembly catalog must hold
 * exactly one export of the IPlatformTypes contract, since Single throws on none or on several.
 * Its metadata must name Digital11 and the D11 data provider type. The platform made by
 * Host.Platform must then return a D11 class for each part, hardware sys id 19, and ASIC memory as
 * its firmware update implementation.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using DORVINIX.ZENLANIA.CommunicationFramework.FirmwareUpdateCore.Contracts;
using Xunit;

namespace D11.Tests
{
    public class PlatformTypesTests
    {
        [Fact]
        public void ExportNamesDigital11AndItsProvider_AndThePlatformHandsOutItsD11Parts()
        {
            var catalog = new AssemblyCatalog(typeof(D11PlatformTypes).Assembly);
            var export = catalog.Parts.SelectMany(p => p.ExportDefinitions)
                .Single(e => e.ContractName == AttributedModelServices.GetContractName(typeof(IPlatformTypes)));
            Assert.Equal(IcType.Digital11, export.Metadata["IcType"]);
            Assert.Equal(typeof(D11PlatformTypesDataProvider), export.Metadata["IPlatformTypesDataProvider"]);

            IPlatformTypes platform = Host.Platform();
            Assert.IsType<D11RegisterInfo>(platform.RegisterInfo);
            // The handler is matched by its type name rather than with Assert.IsType.
            Assert.Equal("D11MemoryInterpretedModeHandler", platform.MemoryInterpretedModeHandler.GetType().Name);
            Assert.IsType<D11ReceiverService>(platform.PlatformSpecificReceiverService);
            Assert.IsType<D11ParameterUtilities>(platform.ParameterUtilities);
            Assert.IsType<D11ClearMemoryPartitionsUtilities>(platform.ClearMemoryPartitionsUtilities);
            Assert.IsType<D11InBandCommandUtilities>(platform.InBandCommandUtilities);
            Assert.IsType<D11FirmwareErrorLookup>(platform.FirmwareErrorLookup);
            Assert.IsType<SoftCommandDataHandler>(platform.SoftCommandDataHandler);
            Assert.Equal(19u, platform.PlatformDefinition.HardwareSysId);
            Assert.Equal(FirmwareUpdateImplementation.AsicMemory, platform.FirmwareUpdateImplementation);
        }
    }
}
