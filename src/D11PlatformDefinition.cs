/*
 * Registers the D11 platform with the composition container and wires up its platform-specific
 * services. D11PlatformDefinition fixes the hardware system IDs and turns caching off.
 * D11PlatformTypes is exported as an IPlatformTypes whose metadata links IcType.Digital11 to its
 * data provider and validator types. Its constructor replaces the base class's lazy factories with
 * D11 implementations, each built only on first use.
 */
using System;
using System.ComponentModel.Composition;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    public class D11PlatformDefinition : PlatformDefinitionBase
    {
        /// <summary>
        /// Matches ExtractFixedHardwareSystemId in D11ParameterUtilities, which returns 0 without a
        /// register read.
        /// </summary>
        public override uint FixedHardwareSysId { get { return 0; } }

        /// <summary>
        /// ExtractIcType and ExtractIcTypeWithFirmwareSystemIdCheck in D11ParameterUtilities
        /// compare against this same value, 19.
        /// </summary>
        public override uint HardwareSysId { get { return 0x13; } } // 19

        public override bool PreventCaching { get { return true; } }
    }

    [Export(typeof(IPlatformTypes))]
    [ExportMetadata("IcType", IcType.Digital11)]
    [ExportMetadata("IPlatformTypesDataProvider", typeof(D11PlatformTypesDataProvider))]
    [ExportMetadata("IPlatformTypesDataValidator", typeof(PlatformTypesDataValidator))]
    public class D11PlatformTypes : PlatformTypesBase
    {
        public D11PlatformTypes(IPlatformTypesDataProvider platformTypesDataProvider)
            : base(platformTypesDataProvider, new D11PlatformDefinition())
        {
            // Overriding Lazy object to be able to create our own platform specific Receiver Service leveraging 
            // PlatformSpecificReceiverService-Parser-Handler. This is possible because we have a own Receiver Profile.
            LazyRegisterInfo = new Lazy<IRegisterInfo>(() => new D11RegisterInfo(FirmwareCommandLookup));
            // Lazy<T> runs each factory only when its Value is first read, so lambdas that use
            // RegisterInfo, UtilityFactory or PlatformSpecificReceiverService read those
            // properties at that moment, not while this constructor is still assigning the
            // factories.
            LazyMemoryInterpretedModeHandler = new Lazy<IMemoryInterpretedModeHandler>(() => new D11MemoryInterpretedModeHandler(platformTypesDataProvider, RegisterInfo));
            LazyPlatformSpecificReceiverService = new Lazy<IPlatformSpecificReceiverService>(() => new D11ReceiverService(UtilityFactory));
            // D11ParameterUtilities receives PlatformSpecificReceiverService and passes it on to
            // D11ReadStatus when it parses the complete status.
            LazyParameterUtilities = new Lazy<IParameterUtilities>(() => new D11ParameterUtilities(ParameterLookup, UtilityFactory, PlatformSpecificReceiverService));
            LazyClearMemoryPartitionsUtilities = new Lazy<IClearMemoryPartitionsUtilities>(() => new D11ClearMemoryPartitionsUtilities(FirmwareCommandLookup, RegisterInfo));
            LazyInBandCommandUtilities = new Lazy<IInBandCommandUtilities>(() => new D11InBandCommandUtilities(FirmwareCommandLookup));
            LazyFirmwareErrorLookup = new Lazy<IFirmwareErrorLookup>(() => new D11FirmwareErrorLookup(platformTypesDataProvider));
            LazySoftCommandDataHandler = new Lazy<ISoftCommandDataHandler>(() => new SoftCommandDataHandler(RegisterInfo, FirmwareCommandLookup, this));
        }

        public override FirmwareUpdateCore.Contracts.FirmwareUpdateImplementation FirmwareUpdateImplementation { get { return FirmwareUpdateCore.Contracts.FirmwareUpdateImplementation.AsicMemory; } }

        protected override VersionAttribute FirmwareApiVersion
        {
            get { return FirmwareApiVersions.D11; }
        }
    }
}
