using System;

namespace PELDEBEX.ServerCluster.Extension
{
    /// <summary>
    ///     The Contact Extension Model.
    /// </summary>
    [Serializable]
    public sealed class ContactExtension : ObjectExtension
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ContactExtension" /> class.
        /// </summary>
        public ContactExtension()
            : base("ContactExtension")
        {
            // Storing the flag makes "IsRemoved" present in Extensions from construction, not just
            // defaulted on read.
            IsRemoved = false;
        }
    }
}
