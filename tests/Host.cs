using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace D11.Tests
{
    /// <summary>
    /// What the host does: the platform created with its data provider, and a device filled
    /// through one write request.
    /// </summary>
    internal static class Host
    {
        public static readonly D11PlatformTypesDataProvider Provider = new D11PlatformTypesDataProvider();

        public static IPlatformTypes Platform()
        {
            return new D11PlatformTypes(Provider);
        }

        public static DeviceStandIn Device(params (string Name, ulong Value)[] values)
        {
            var device = new DeviceStandIn(Provider);
            var builder = new DirectRequestBuilder(new TableLookup(Provider));
            foreach (var (name, value) in values)
            {
                builder.WithControl(name).AtLocation(ExchangeMapping.Write).AtValue(value);
            }
            device.Execute(builder.Build());
            return device;
        }

        /// <summary>
        /// Executes the request on the device and hands it back for the extraction.
        /// </summary>
        public static T Run<T>(this DeviceStandIn device, T request) where T : CommunicationRequest
        {
            device.Execute((DirectRequest)(CommunicationRequest)request);
            return request;
        }
    }
}
