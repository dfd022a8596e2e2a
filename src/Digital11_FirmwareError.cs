using System.Collections.Generic;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    /// <summary>
    /// List of errors returned by Digital 11.
    /// </summary>
    public enum Digital11_FirmwareError : int
    {
        /// <summary>
        /// Function terminated successfully without an error.
        /// </summary>
        NO_ERROR = 0,



        /// <summary>
        /// An error occurred while checking the COM ID. Retry important if occurs because it can be due to a communication error.
        /// </summary>
        PIP_ERROR_COMID_CHECK = unchecked((int)0x80001B05),

        /// <summary>
        /// No image blocks found in the current boot table of the EEPROM. Probably caused by a wrong boot table.
        /// </summary>
        BTR_NO_VALID_IMG_IN_EEPROM = unchecked((int)0xFFFFFFF6),

        /// <summary>
        /// Firmware entered recovery mode while re-programming the FRAM. Normally caused after a power failure during FRAM re-programming.
        /// </summary>
        BTR_SCRATCH_PAD_RECOVERY_ENTRY = unchecked((int)0xFFFFFFE6),

        /// <summary>
        /// The Firmware is not configured to provide a requested service (xxx).This error is returned by the Firmware when user try to use a PIP function that is not available in the actual firmware configuration.
        /// </summary>
        PIP_ERROR_CTRL_MODE_FAPI_UNAVAILABLE = unchecked((int)0x80001B0F),

        /// <summary>
        /// File check failed with a CRC mismatch. This error is returned from the Firmware when validating a firmware image. The CRC value of the local image is different from the CRC value expected in the underlying hardware.
        /// </summary>
        FSYS_ERROR_CRC = unchecked((int)0x80003817),

        /// <summary>
        /// File check failed with a sequence mismatch. This error is returned from the Firmware when validating a firmware image. The local version is less than the version expected in the underlying hardware.
        /// </summary>
        FWEX_ERROR_SEQUENCE_MISMATCH = unchecked((int)0x80003A09),
    }
}
