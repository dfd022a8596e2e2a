using System;

namespace DORVINIX.ZENLANIA.CommunicationFramework.Framework.Communication.D11
{
    /// <summary>
    /// Implementation of the HSML data version for the Digital11
    /// </summary>
    public static class Digital11_HsmlDataVersion
    {
        #region Public Constants
        /// <summary>
        /// The HSML data version for the Digital11
        /// </summary>
        public static Version HsmlDataVersion = new Version("11.2.0.304");
        #endregion
    }
}
