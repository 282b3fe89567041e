using System;

namespace PELDEBEX.ServerCluster.Extension
{
    /// <summary>
    ///     The Company Extension Model.
    /// </summary>
    [Serializable]
    public sealed class CompanyExtension : ObjectExtension
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="CompanyExtension" /> class.
        /// </summary>
        public CompanyExtension()
            : base("CompanyExtension")
        {
            // Storing the flag makes "IsRemoved" present in Extensions from construction, not just
            // defaulted on read.
            IsRemoved = false;
        }
    }
}
