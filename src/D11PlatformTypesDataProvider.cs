/*
 * Feeds the shared platform data provider with the D11 data: the parameter, register, command and
 * firmware-error-message tables, the Digital11_FirmwareError enum type, the D11 firmware API
 * version and the register table's unique address count. D11PlatformTypes names this type in its
 * export metadata.
 */
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    public class D11PlatformTypesDataProvider : PlatformTypesDataProvider
    {
        public D11PlatformTypesDataProvider()
            : base(IcType.Digital11,
                Digital11_ParameterLookupInfo.Table,
                Digital11_RegisterLookupInfo.Table,
                Digital11_CommandLookupInfo.Table,
                Digital11_FirmwareErrorMessages.Table,
                typeof(Digital11_FirmwareError),
                FirmwareApiVersions.D11.Version,
                Digital11_RegisterLookupInfo.UniqueAddressCount)
        {

        }
    }
}
