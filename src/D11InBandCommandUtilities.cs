/*
 * Resolves D11 command numbers to their lookup entries for the shared in-band command logic by
 * scanning Digital11_CommandLookupInfo.Table for the entry whose CommandNumber matches.
 */
using System.Linq;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    public class D11InBandCommandUtilities : InBandCommandUtilitiesBase
    {
        public D11InBandCommandUtilities(IFirmwareCommandLookup cmdLookup) : base(cmdLookup) { }

        protected override CommandLookupInfo GetCommandLookupInfo(uint cmdNo)
        {
            // First throws InvalidOperationException when no entry has this number; if several
            // entries share it, the first in table order wins.
            return Digital11_CommandLookupInfo.Table.First(x => x.Value.CommandNumber == cmdNo).Value;
        }
    }
}
