// Stand-in for the hearing instrument behind the programmer: not the device, only its register
// words, by register address, so that the plug-in's requests can be executed.
using System.Collections.Generic;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared
{
    public class DeviceStandIn : IProgrammerDevice
    {
        private readonly IPlatformTypesDataProvider _provider;
        private readonly Dictionary<uint, uint> _words = new Dictionary<uint, uint>();

        public DeviceStandIn(IPlatformTypesDataProvider provider)
        {
            _provider = provider;
        }

        /// <summary>
        /// A write puts the value into the parameter's bit field of its register word; a read hands
        /// the whole word back to the control. A word never written is 0.
        /// </summary>
        public void Execute(DirectRequest request)
        {
            foreach (DirectControl control in request.Controls)
            {
                ParameterDefinition definition = control.Definition;
                uint address = _provider.RegisterTable[definition.RegisterName].Addresses.Address;
                _words.TryGetValue(address, out uint word);
                if (control.IsWrite)
                {
                    ulong mask = ((1UL << definition.BitWidth) - 1) << definition.BitOffset;
                    _words[address] = (uint)((word & ~mask) | ((control.Value << definition.BitOffset) & mask));
                }
                else
                {
                    control.Value = word;
                }
            }
        }
    }
}
