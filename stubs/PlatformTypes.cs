// Stand-in for the host framework: the platform-types base that the plug-in extends, its data
// provider and the look-ups over the provider's tables.
using System;
using System.Collections.Generic;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared
{
    public class PlatformTypesDataProvider : IPlatformTypesDataProvider
    {
        public PlatformTypesDataProvider(IcType icType,
            IDictionary<string, ParameterDefinition> parameterTable,
            IDictionary<string, RegisterLookupInfo> registerTable,
            IDictionary<string, CommandLookupInfo> commandTable,
            IDictionary<int, string> errorMessages,
            Type firmwareErrorType,
            Version firmwareApiVersion,
            int uniqueAddressCount)
        {
            IcType = icType;
            ParameterTable = parameterTable;
            RegisterTable = registerTable;
            CommandTable = commandTable;
            ErrorMessages = errorMessages;
            FirmwareErrorType = firmwareErrorType;
            FirmwareApiVersion = firmwareApiVersion;
            UniqueAddressCount = uniqueAddressCount;
        }

        public IcType IcType { get; }
        public IDictionary<string, ParameterDefinition> ParameterTable { get; }
        public IDictionary<string, RegisterLookupInfo> RegisterTable { get; }
        public IDictionary<string, CommandLookupInfo> CommandTable { get; }
        public IDictionary<int, string> ErrorMessages { get; }
        public Type FirmwareErrorType { get; }
        public Version FirmwareApiVersion { get; }
        public int UniqueAddressCount { get; }
    }

    /// <summary>
    /// Named in the export metadata; the stand-in validates nothing.
    /// </summary>
    public class PlatformTypesDataValidator
    {
    }

    /// <summary>
    /// Plain dictionary look-ups over the provider's tables; an unknown name throws.
    /// </summary>
    public class TableLookup : IParameterLookup, IFirmwareCommandLookup
    {
        private readonly IPlatformTypesDataProvider _provider;

        public TableLookup(IPlatformTypesDataProvider provider)
        {
            _provider = provider;
        }

        public ParameterDefinition GetParameterDefinition(string parameterName)
        {
            return _provider.ParameterTable[parameterName];
        }

        public CommandLookupInfo GetCommandLookupInfo(string commandName)
        {
            return _provider.CommandTable[commandName];
        }
    }

    public interface IUtilityFactory
    {
        DirectRequestBuilder BuildDirectRequestBuilder();
    }

    public class UtilityFactory : IUtilityFactory
    {
        private readonly IParameterLookup _parameterLookup;

        public UtilityFactory(IParameterLookup parameterLookup)
        {
            _parameterLookup = parameterLookup;
        }

        public DirectRequestBuilder BuildDirectRequestBuilder()
        {
            return new DirectRequestBuilder(_parameterLookup);
        }
    }

    public interface ISoftCommandDataHandler
    {
    }

    /// <summary>
    /// Plain stand-in: the plug-in only creates it.
    /// </summary>
    public class SoftCommandDataHandler : ISoftCommandDataHandler
    {
        public SoftCommandDataHandler(IRegisterInfo registerInfo, IFirmwareCommandLookup firmwareCommandLookup, IPlatformTypes platformTypes)
        {
        }
    }

    public abstract class PlatformDefinitionBase
    {
        public abstract uint FixedHardwareSysId { get; }
        public abstract uint HardwareSysId { get; }
        public abstract bool PreventCaching { get; }
    }

    public interface IPlatformTypes
    {
        PlatformDefinitionBase PlatformDefinition { get; }
        FirmwareUpdateCore.Contracts.FirmwareUpdateImplementation FirmwareUpdateImplementation { get; }
        IRegisterInfo RegisterInfo { get; }
        IMemoryInterpretedModeHandler MemoryInterpretedModeHandler { get; }
        IPlatformSpecificReceiverService PlatformSpecificReceiverService { get; }
        IParameterUtilities ParameterUtilities { get; }
        IClearMemoryPartitionsUtilities ClearMemoryPartitionsUtilities { get; }
        IInBandCommandUtilities InBandCommandUtilities { get; }
        IFirmwareErrorLookup FirmwareErrorLookup { get; }
        ISoftCommandDataHandler SoftCommandDataHandler { get; }
    }

    /// <summary>
    /// A platform assigns its own lazy factories; each utility is created on first access.
    /// </summary>
    public abstract class PlatformTypesBase : IPlatformTypes
    {
        protected Lazy<IRegisterInfo> LazyRegisterInfo;
        protected Lazy<IMemoryInterpretedModeHandler> LazyMemoryInterpretedModeHandler;
        protected Lazy<IPlatformSpecificReceiverService> LazyPlatformSpecificReceiverService;
        protected Lazy<IParameterUtilities> LazyParameterUtilities;
        protected Lazy<IClearMemoryPartitionsUtilities> LazyClearMemoryPartitionsUtilities;
        protected Lazy<IInBandCommandUtilities> LazyInBandCommandUtilities;
        protected Lazy<IFirmwareErrorLookup> LazyFirmwareErrorLookup;
        protected Lazy<ISoftCommandDataHandler> LazySoftCommandDataHandler;

        protected PlatformTypesBase(IPlatformTypesDataProvider platformTypesDataProvider, PlatformDefinitionBase platformDefinition)
        {
            PlatformDefinition = platformDefinition;
            var tableLookup = new TableLookup(platformTypesDataProvider);
            FirmwareCommandLookup = tableLookup;
            ParameterLookup = tableLookup;
            UtilityFactory = new UtilityFactory(tableLookup);
        }

        protected IFirmwareCommandLookup FirmwareCommandLookup { get; }
        protected IParameterLookup ParameterLookup { get; }
        protected IUtilityFactory UtilityFactory { get; }

        public PlatformDefinitionBase PlatformDefinition { get; }
        public abstract FirmwareUpdateCore.Contracts.FirmwareUpdateImplementation FirmwareUpdateImplementation { get; }
        protected abstract VersionAttribute FirmwareApiVersion { get; }

        public IRegisterInfo RegisterInfo => LazyRegisterInfo.Value;
        public IMemoryInterpretedModeHandler MemoryInterpretedModeHandler => LazyMemoryInterpretedModeHandler.Value;
        public IPlatformSpecificReceiverService PlatformSpecificReceiverService => LazyPlatformSpecificReceiverService.Value;
        public IParameterUtilities ParameterUtilities => LazyParameterUtilities.Value;
        public IClearMemoryPartitionsUtilities ClearMemoryPartitionsUtilities => LazyClearMemoryPartitionsUtilities.Value;
        public IInBandCommandUtilities InBandCommandUtilities => LazyInBandCommandUtilities.Value;
        public IFirmwareErrorLookup FirmwareErrorLookup => LazyFirmwareErrorLookup.Value;
        public ISoftCommandDataHandler SoftCommandDataHandler => LazySoftCommandDataHandler.Value;
    }
}
