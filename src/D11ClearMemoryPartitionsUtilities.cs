/*
 * Adapts the shared partition-clearing command provider to the D11 clear-memory-partitions
 * interface. The constructor builds one ClearMemoryPartitionsCommandProviderV2 from the firmware
 * command lookup and register info. Each call to GetClearMemoryPartitionsData passes its options
 * and programmer device straight to that provider and returns its command sequence unchanged.
 */
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using System.Collections.Generic;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    public class D11ClearMemoryPartitionsUtilities : IClearMemoryPartitionsUtilities
    {
        private readonly ClearMemoryPartitionsCommandProviderV2 _clearMemoryPartitionsCommandProvider;

        public D11ClearMemoryPartitionsUtilities(IFirmwareCommandLookup firmwareCommandLookup, IRegisterInfo registerInfo)
        {
            _clearMemoryPartitionsCommandProvider = new ClearMemoryPartitionsCommandProviderV2(firmwareCommandLookup, registerInfo);
        }

        public IEnumerable<CommunicationData> GetClearMemoryPartitionsData(ClearMemoryPartitionsOptionsDto options, IProgrammerDevice activeProgrammingDevice)
        {
            return _clearMemoryPartitionsCommandProvider.GetClearMemoryPartitionsCommands(options, activeProgrammingDevice);
        }
    }
}
