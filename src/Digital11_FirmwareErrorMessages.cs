using System.Collections.Generic;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    /// <summary>
    /// Implementation of the error messages lookup table for the Digital11
    /// </summary>
    public static class Digital11_FirmwareErrorMessages
    {
        #region Public Constants
        /// <summary>
        /// The total amount
        /// </summary>
        public static int Count = 419;

        /// <summary>
        /// The error messages lookup table
        /// </summary>
        public static readonly IDictionary<int, string> Table = new Dictionary<int, string>
        {
            { 0, "No error" },
            { -2147476731, "ComId error" },
            { -10, "" },
            { -26, "" },
            { -2147476721, "GFMC/FAPI unavailable in running FW build" },
            { -2147469289, "" },
            { -2147468791, "Sequence mismatch failure (don't change since firmware updater is using this for further checks)" }
        };
        #endregion
    }
}
