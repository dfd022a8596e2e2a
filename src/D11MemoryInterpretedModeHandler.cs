/*
 * Extends the shared memory-interpreted mode handler so that ASIC register exchanges are also
 * handled, using the register info's load and store fixed-NVM commands as the read and write pair.
 */
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    internal class D11MemoryInterpretedModeHandler : MemoryInterpretedModeHandlerBase
    {

        public D11MemoryInterpretedModeHandler(IPlatformTypesDataProvider platformTypesDataProvider, IRegisterInfo registerInfo)
            : base(platformTypesDataProvider, registerInfo)
        {
            // Runs after the base constructor has set up RegInfo, and enables the ASIC_REGISTERS
            // mapping through UseFor before registering its load/store rule; both are in place
            // before the instance can be used.
            ConfigureAdditionalUsage();
            ConfigureAdditionalSimpleRules();
        }

        private void ConfigureAdditionalSimpleRules()
        {
            //Register exchange mapping thru asic commands
            RegisterSimpleRule(ExchangeMapping.ASIC_REGISTERS, RegInfo.GetCommandLoadFixNvm(), RegInfo.GetCommandStoreFixNvm());
        }

        private void ConfigureAdditionalUsage()
        {
            //Register exchange mapping thru asic commands
            UseFor(ExchangeMapping.ASIC_REGISTERS);
        }

    }

}
