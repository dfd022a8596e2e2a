/*
 * Translates between the framework's generic error cases and D11 firmware error codes. A fixed map
 * of six error cases backs both GetErrorCode, which converts a supported case to its integer
 * firmware code, and UsesErrorCase, which lets callers test for support before converting. The
 * other two overrides work in the opposite direction, turning a raw firmware code into a framework
 * error or a readable enum name.
 */
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.Shared;
using DORVINIX.ZENLANIA.CommunicationFramework.Framework.Core.Contracts;
using System.Collections.Generic;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
	public class D11FirmwareErrorLookup : FirmwareErrorLookupBase
	{
		private readonly IDictionary<ErrorCase, Digital11_FirmwareError> _errorCaseMap = new Dictionary<ErrorCase, Digital11_FirmwareError>
		{
			{
				ErrorCase.NoError,
				Digital11_FirmwareError.NO_ERROR
			},
			{
				ErrorCase.FsysEeError,
				Digital11_FirmwareError.BTR_NO_VALID_IMG_IN_EEPROM
			},
			{
				ErrorCase.FsysCrcCheck,
				Digital11_FirmwareError.FSYS_ERROR_CRC
			},
			{
				ErrorCase.EntryFlagError,
				Digital11_FirmwareError.BTR_SCRATCH_PAD_RECOVERY_ENTRY
			},
			{
				ErrorCase.PipErrorComIdCheck,
				Digital11_FirmwareError.PIP_ERROR_COMID_CHECK
			},
			{
				ErrorCase.FwExSequenceMismatch,
				Digital11_FirmwareError.FWEX_ERROR_SEQUENCE_MISMATCH
			}
		};

		public D11FirmwareErrorLookup(IPlatformTypesDataProvider platformTypesDataProvider) : base(platformTypesDataProvider)
		{
		}

		public override int GetErrorCode(ErrorCase errorCase)
		{
			// Cases outside the six mapped entries throw instead of falling back to a default
			// code, so callers that may pass other cases should check UsesErrorCase first.
			if (!_errorCaseMap.TryGetValue(errorCase, out Digital11_FirmwareError firmwareError))
			{
				throw new CommunicationFrameworkException(CommFwError.TestResult_ProgrammerResultError, $"Unsupported error case: {errorCase}");
			}
			return (int)firmwareError;
		}

		public override bool UsesErrorCase(ErrorCase errorCase)
		{
			return _errorCaseMap.ContainsKey(errorCase);
		}

		public override CommFwError GetErrorCodeForGeneralErrorResponse(int firmwareErrorCode)
		{
			// Only PIP_ERROR_CTRL_MODE_FAPI_UNAVAILABLE yields FLOW_ERROR_P99_INVALID; every other
			// code, including NO_ERROR, yields FLOW_ERROR_P99_VALUE.
			return (firmwareErrorCode == (int)Digital11_FirmwareError.PIP_ERROR_CTRL_MODE_FAPI_UNAVAILABLE) ? CommFwError.FLOW_ERROR_P99_INVALID : CommFwError.FLOW_ERROR_P99_VALUE;
		}

		protected override string GetErrorCodeName(int firmwareErrorCode)
		{
			// A number with no matching Digital11_FirmwareError member prints as its decimal
			// digits, because enum ToString falls back to the numeric value.
			return ((Digital11_FirmwareError)firmwareErrorCode).ToString();
		}
	}
}
