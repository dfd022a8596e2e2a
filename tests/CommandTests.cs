/*
 * Checks the commands that the platform's parts build by turning each CommandData into one line of
 * name, number and data words and comparing it with a fixed expected line. Each test takes its
 * part from a platform made by Host.Platform: register info, the memory interpreted mode handler,
 * the clear-partitions and in-band utilities, or the firmware error lookup. Clearing partitions
 * also needs a device, so it gets one from Host.Device with no values written.
 */
using System;
using System.Linq;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using Xunit;

namespace D11.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so every test gets its own
        /// platform, built over the shared Host.Provider.
        /// </summary>
        private readonly IPlatformTypes _platform = Host.Platform();

        /// <summary>
        /// Gives, for example, "CMD_FWEX_REPLICA_FILE 6146 [9]". An empty Data array shows as "[]",
        /// so a command with no argument differs from one with argument 0. Anything but CommandData
        /// fails the cast with InvalidCastException.
        /// </summary>
        private static string Describe(CommunicationData command)
        {
            var data = (CommandData)command;
            return $"{data.CommandID.Name} {data.CommandID.Number} [{string.Join(",", data.Data)}]";
        }

        [Fact]
        public void RegisterInfoCommands()
        {
            IRegisterInfo info = _platform.RegisterInfo;

            Assert.Equal("CMD_LD_EEPROM2BUF 20507 [4]", Describe(info.GetCommandLoadFixNvm()));
            Assert.Equal("CMD_STR_BUF2EEPROM 20508 [4]", Describe(info.GetCommandStoreFixNvm()));
            Assert.Equal("CMD_FWEX_SET_ACTIVE_FW 6145 [0]", Describe(info.GetCommandSetInactiveFirmwareAreaAsActive()));
            Assert.Equal("CMD_FWEX_REPLICA_FILE 6146 [9]", Describe(info.GetCommandReplicateFile(9)));
            Assert.Equal("CMD_FAPI_CLEAR_INPUTS 40967 []", Describe(info.GetCommandClearFapiInputs()));
            Assert.Equal("CMD_FWEX_REPLICA_STATUS 6150 []", Describe(info.GetCommandReplicationStatus()));
            Assert.Equal("CMD_SET_FW_PROG_MODE 9231 [2]", Describe(info.GetCommandSetHighPrioProgrammingMode()));
            Assert.Equal("CMD_FWEX_FAPI_TIMER_STATUS 6151 []", Describe(info.GetCommandFapiTimerStatus()));
            Assert.Equal("CMD_FWEX_FAPI_TIMER_FALLBACK 6152 []", Describe(info.GetCommandFapiTimerFallback()));
            // Each batch is joined with spaces into one string. The check therefore covers both
            // the order of the batches and how the commands are grouped: three store commands
            // first, then the HP store with arguments 0 to 5 in pairs.
            Assert.Equal(new[]
                {
                    "CMD_STR_TRIM 20483 [] CMD_STR_CFG 20484 [] CMD_STR_AS_ALL 20498 []",
                    "CMD_STR_HP 20494 [0] CMD_STR_HP 20494 [1]",
                    "CMD_STR_HP 20494 [2] CMD_STR_HP 20494 [3]",
                    "CMD_STR_HP 20494 [4] CMD_STR_HP 20494 [5]",
                },
                info.GetCommandsToCorrectEepromCrcs().Select(batch => string.Join(" ", batch.Select(Describe))));
            // All three CRC addresses are expected to be zero.
            Assert.Equal(new uint[] { 0, 0, 0 }, new[] { info.MdsCfgCrcAddress, info.MdsHpCrcAddress, info.MdsAutoCrcAddress });
        }

        /// <summary>
        /// The expected words fit lowLevel as 1 and fapi as 2, with a false inInactiveArea adding 4
        /// to the delete word only. For example, true, true, false gives 1 + 2 + 4 = 7 for delete
        /// and 1 + 2 = 3 for replicate.
        /// </summary>
        [Theory]
        [InlineData(true, false, true, "1", "1")]
        [InlineData(false, true, true, "2", "2")]
        [InlineData(true, true, false, "7", "3")]
        public void ConfigurationBits(bool lowLevel, bool fapi, bool inInactiveArea, string deleteWord, string replicateWord)
        {
            Assert.Equal($"CMD_FWEX_DELETE_CONFIG 6148 [{deleteWord}]", Describe(_platform.RegisterInfo.GetCommandDeleteConfiguration(lowLevel, fapi, inInactiveArea)));
            Assert.Equal($"CMD_FWEX_REPLICATE_CONFIG 6149 [{replicateWord}]", Describe(_platform.RegisterInfo.GetCommandReplicateConfiguration(lowLevel, fapi)));
        }

        [Fact]
        public void MemoryInterpretedModeLoadsAndStoresAsicRegistersThroughFixNvm()
        {
            // The handler is expected to apply to the ASIC registers but not to the ASIC memory.
            // For both load and store it gives the same fix NVM commands, with argument 4, that
            // RegisterInfo gives.
            IMemoryInterpretedModeHandler handler = _platform.MemoryInterpretedModeHandler;

            Assert.True(handler.IsUsedFor(ExchangeMapping.ASIC_REGISTERS));
            Assert.False(handler.IsUsedFor(ExchangeMapping.ASIC_MEMORY));
            Assert.Equal("CMD_LD_EEPROM2BUF 20507 [4]", Describe(handler.GetLoadCommand(ExchangeMapping.ASIC_REGISTERS)));
            Assert.Equal("CMD_STR_BUF2EEPROM 20508 [4]", Describe(handler.GetStoreCommand(ExchangeMapping.ASIC_REGISTERS)));
        }

        [Fact]
        public void ClearMemoryPartitions()
        {
            var utilities = _platform.ClearMemoryPartitionsUtilities;

            // The first options give a delete command plus a clear of the FAPI inputs, in that
            // order; the second options give only the delete command.
            Assert.Equal(new[] { "CMD_FWEX_DELETE_CONFIG 6148 [6]", "CMD_FAPI_CLEAR_INPUTS 40967 []" },
                utilities.GetClearMemoryPartitionsData(new ClearMemoryPartitionsOptionsDto(false, true, false), Host.Device()).Select(Describe));
            Assert.Equal(new[] { "CMD_FWEX_DELETE_CONFIG 6148 [1]" },
                utilities.GetClearMemoryPartitionsData(new ClearMemoryPartitionsOptionsDto(true, false, true), Host.Device()).Select(Describe));
        }

        [Fact]
        public void InBandCommandByNumber()
        {
            // The number picks the command, and the argument after it becomes its data word. 2819
            // has no command and throws InvalidOperationException.
            Assert.Equal("CMD_UCT_REC_MUTE 2817 [1]", Describe(_platform.InBandCommandUtilities.GetInBandCommandData(2817, 1)));
            Assert.Throws<InvalidOperationException>(() => _platform.InBandCommandUtilities.GetInBandCommandData(2819));
        }

        [Fact]
        public void FirmwareErrors()
        {
            IFirmwareErrorLookup lookup = _platform.FirmwareErrorLookup;

            // Enum.GetValues returns the values in ascending order of their numbers. The expected
            // errors must therefore follow the ErrorCase values in that order.
            Assert.Equal(new[]
                {
                    Digital11_FirmwareError.NO_ERROR, Digital11_FirmwareError.BTR_NO_VALID_IMG_IN_EEPROM, Digital11_FirmwareError.FSYS_ERROR_CRC,
                    Digital11_FirmwareError.BTR_SCRATCH_PAD_RECOVERY_ENTRY, Digital11_FirmwareError.PIP_ERROR_COMID_CHECK, Digital11_FirmwareError.FWEX_ERROR_SEQUENCE_MISMATCH,
                },
                Enum.GetValues<ErrorCase>().Select(errorCase => (Digital11_FirmwareError)lookup.GetErrorCode(errorCase)));
            Assert.True(lookup.UsesErrorCase(ErrorCase.FsysCrcCheck));
            // A value outside ErrorCase is reported as not used. Asking for its code throws
            // CommunicationFrameworkException carrying TestResult_ProgrammerResultError.
            Assert.False(lookup.UsesErrorCase((ErrorCase)99));
            var error = Assert.Throws<CommunicationFrameworkException>(() => lookup.GetErrorCode((ErrorCase)99));
            Assert.Equal(CommFwError.TestResult_ProgrammerResultError, error.Error);

            // A general error response maps one named code to FLOW_ERROR_P99_INVALID and zero to
            // FLOW_ERROR_P99_VALUE.
            Assert.Equal(CommFwError.FLOW_ERROR_P99_INVALID, lookup.GetErrorCodeForGeneralErrorResponse(-2147476721));
            Assert.Equal(CommFwError.FLOW_ERROR_P99_VALUE, lookup.GetErrorCodeForGeneralErrorResponse(0));

            // Messages take the form "name: text". A code with a name but no text keeps the colon
            // and space, and a code with no name prints its number in place of the name.
            Assert.Equal("PIP_ERROR_COMID_CHECK: ComId error", lookup.GetErrorMessage(-2147476731));
            Assert.Equal("BTR_NO_VALID_IMG_IN_EEPROM: ", lookup.GetErrorMessage(-10));
            Assert.Equal("12345: ", lookup.GetErrorMessage(12345));
        }
    }
}
