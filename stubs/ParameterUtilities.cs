// Stand-in for the host framework: the parameter utilities and receiver service bases that the
// plug-in extends, with the host's calls that reach the plug-in's overrides.
using System;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared
{
    public interface IParameterUtilities
    {
        IcType GetMappedIcType(uint firmwareSysId);
        DirectRequest GetReadDeviceInfoRequest(bool withFirmwareSystemIdCheck);
        DeviceInfoDto GetDeviceInfoFromRequest(CommunicationRequest request, bool withFirmwareSystemIdCheck);
        DirectRequest GetWriteDongleInfoRequest(uint serialNumber, DateTime timeStamp);
        ulong GetHiTypeFromRequest(CommunicationRequest request);
        DirectRequest GetReadHiTypeRequest();
        CommunicationRequest GetWriteHiTypeRequest(ulong hiType);
        DirectRequest GetReceiverMuteStateRequest();
        bool GetReceiverMuteStateFromRequest(CommunicationRequest request);
        DirectRequest GetReadStatusRequest();
        CompleteHiStatusDto GetStatusFromRequest(CommunicationRequest request, OneSide communicationSide, ActiveBootMode activeBootMode);
        DirectRequest GetReadBootRomStatusRequest();
        CompleteHiStatusDto GetBootRomStatusFromRequest(CommunicationRequest request, OneSide communicationSide, ActiveBootMode activeBootMode);
        ulong GetSerialNumberFromRequest(CommunicationRequest request);
        uint GetNumberOfActiveProgramsFromRequest(CommunicationRequest request);
        CompanyCode GetCompanyCodeFromRequest(CommunicationRequest request);
    }

    public abstract class ParameterUtilitiesBase : IParameterUtilities
    {
        protected readonly DirectRequestBuilder _directRequestBuilder;
        protected readonly DirectRequestBuilder _memoryInterpretedRequestBuilder;

        protected ParameterUtilitiesBase(IParameterLookup parameterLookup, IUtilityFactory utilityFactory, IPlatformSpecificReceiverService platformSpecificReceiverService)
        {
            UtilityFactory = utilityFactory;
            PlatformSpecificReceiverService = platformSpecificReceiverService;
            _directRequestBuilder = utilityFactory.BuildDirectRequestBuilder();
            _memoryInterpretedRequestBuilder = utilityFactory.BuildDirectRequestBuilder();
        }

        protected IUtilityFactory UtilityFactory { get; }
        protected IPlatformSpecificReceiverService PlatformSpecificReceiverService { get; }
        protected DirectRequest EmptyRequest { get; } = new DirectRequest(Array.Empty<DirectControl>());

        protected ValueExtractor GetValueExtractor(CommunicationRequest request)
        {
            return new ValueExtractor(request);
        }

        protected abstract string _companyCodeParameterName { get; }
        protected abstract string ProgrammingTimestampParameterName { get; }
        protected abstract string DongleSerialNumberParameterName { get; }
        protected abstract string DongleTimestampParameterName { get; }
        protected abstract string EarSideParameterName { get; }
        protected abstract ExchangeMapping EarSideLocation { get; }
        protected abstract string NumberOfActiveProgramsParameterName { get; }
        protected abstract ExchangeMapping NumberOfActiveProgramsLocation { get; }

        protected abstract DirectRequestBuilder AddFelixRevision(DirectRequestBuilder builder);
        protected abstract DirectRequestBuilder AddDianaRevision(DirectRequestBuilder builder);
        protected abstract DirectRequestBuilder AddFirmwareVersion(DirectRequestBuilder builder);
        protected abstract DirectRequestBuilder AddIcType(DirectRequestBuilder builder);
        protected abstract DirectRequestBuilder AddIcTypeWithFirmwareSystemIdCheck(DirectRequestBuilder builder);
        protected abstract DirectRequestBuilder AddRfSystemAvailability(DirectRequestBuilder builder);
        protected abstract DirectRequestBuilder AddFixedHardwareSystemId(DirectRequestBuilder builder);
        protected abstract int ExtractFelixRevision(CommunicationRequest request);
        protected abstract int ExtractDianaRevision(CommunicationRequest request);
        protected abstract Version ExtractFirmwareVersion(CommunicationRequest request);
        protected abstract IcType ExtractIcType(CommunicationRequest request);
        protected abstract IcType ExtractIcTypeWithFirmwareSystemIdCheck(CommunicationRequest request);
        protected abstract bool ExtractRfSystemAvailability(CommunicationRequest request);
        protected abstract uint ExtractFixedHardwareSystemId(CommunicationRequest request);

        public abstract IcType GetMappedIcType(uint firmwareSysId);
        public abstract DirectRequest GetWriteDongleInfoRequest(uint serialNumber, DateTime timeStamp);
        public abstract ulong GetHiTypeFromRequest(CommunicationRequest request);
        public abstract DirectRequest GetReadHiTypeRequest();
        public abstract CommunicationRequest GetWriteHiTypeRequest(ulong hiType);
        public abstract DirectRequest GetReceiverMuteStateRequest();
        public abstract bool GetReceiverMuteStateFromRequest(CommunicationRequest request);
        public abstract DirectRequest GetReadStatusRequest();
        public abstract CompleteHiStatusDto GetStatusFromRequest(CommunicationRequest request, OneSide communicationSide, ActiveBootMode activeBootMode);
        public abstract DirectRequest GetReadBootRomStatusRequest();
        public abstract CompleteHiStatusDto GetBootRomStatusFromRequest(CommunicationRequest request, OneSide communicationSide, ActiveBootMode activeBootMode);

        public DirectRequest GetReadDeviceInfoRequest(bool withFirmwareSystemIdCheck)
        {
            DirectRequestBuilder builder = AddFirmwareVersion(AddDianaRevision(AddFelixRevision(UtilityFactory.BuildDirectRequestBuilder())));
            builder = withFirmwareSystemIdCheck ? AddIcTypeWithFirmwareSystemIdCheck(builder) : AddIcType(builder);
            return AddFixedHardwareSystemId(AddRfSystemAvailability(builder)).Build();
        }

        public DeviceInfoDto GetDeviceInfoFromRequest(CommunicationRequest request, bool withFirmwareSystemIdCheck)
        {
            return new DeviceInfoDto(
                ExtractFelixRevision(request),
                ExtractDianaRevision(request),
                ExtractFirmwareVersion(request),
                withFirmwareSystemIdCheck ? ExtractIcTypeWithFirmwareSystemIdCheck(request) : ExtractIcType(request),
                ExtractRfSystemAvailability(request),
                ExtractFixedHardwareSystemId(request));
        }

        /// <summary>
        /// The high part holds the leading digits and the low part the last five.
        /// </summary>
        public ulong GetSerialNumberFromRequest(CommunicationRequest request)
        {
            ValueExtractor extractor = GetValueExtractor(request);
            ulong high = extractor.GetUnsignedValue("f_sys_serial_hi", RegisterMemoryLocation.Persistent, 0);
            return high * 100000 + extractor.GetUnsignedValue("f_sys_serial_lo", RegisterMemoryLocation.Persistent, 0);
        }

        public uint GetNumberOfActiveProgramsFromRequest(CommunicationRequest request)
        {
            return GetValueExtractor(request).GetUnsignedValue(NumberOfActiveProgramsParameterName, NumberOfActiveProgramsLocation, 0);
        }

        public CompanyCode GetCompanyCodeFromRequest(CommunicationRequest request)
        {
            return (CompanyCode)GetValueExtractor(request).GetUnsignedValue(_companyCodeParameterName, RegisterMemoryLocation.Persistent, 0);
        }
    }

    public interface IPlatformSpecificReceiverService
    {
        CommunicationRequest GetArdInfoReadRequest();
        ARDInfoDto GetArdInfoFromRequest(CommunicationRequest request);
        CommunicationRequest GetReceiverDetectionInputDataRequest();
        ReceiverDetectionInputData GetReceiverDetectionInputDataFromRequest(CommunicationRequest request);
        DirectRequest GetWriteReceiverRequest(Receiver receiver);
        Receiver ReceiverFromFirmwareIndex(uint index);
    }

    public abstract class ReceiverServiceBase : IPlatformSpecificReceiverService
    {
        protected ReceiverServiceBase(IUtilityFactory utilityFactory)
        {
            DirectRequestBuilder = utilityFactory.BuildDirectRequestBuilder();
        }

        protected DirectRequestBuilder DirectRequestBuilder { get; }

        protected ValueExtractor GetValueExtractor(CommunicationRequest request)
        {
            return new ValueExtractor(request);
        }

        /// <summary>
        /// The stand-in supports every size, so the receiver keeps the side and size asked for.
        /// </summary>
        protected Receiver CreateCompatibleReceiver(OneSide side, ReceiverSize size)
        {
            return new Receiver(side, size);
        }

        public Receiver ReceiverFromFirmwareIndex(uint index)
        {
            return new Receiver(default, (ReceiverSize)index);
        }

        public abstract CommunicationRequest GetArdInfoReadRequest();
        public abstract ARDInfoDto GetArdInfoFromRequest(CommunicationRequest request);
        public abstract CommunicationRequest GetReceiverDetectionInputDataRequest();
        public abstract ReceiverDetectionInputData GetReceiverDetectionInputDataFromRequest(CommunicationRequest request);
        public abstract DirectRequest GetWriteReceiverRequest(Receiver receiver);
    }
}
