using System;

namespace PELDEBEX.ServerCluster.Extension
{
    /// <summary>
    ///     The Project Extension Model.
    /// </summary>
    [Serializable]
    public sealed class ProjectExtension : ObjectExtension
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ProjectExtension" /> class.
        /// </summary>
        public ProjectExtension()
            : base("ProjectExtension")
        {
            // Storing the flag makes "IsRemoved" present in Extensions from construction, not just
            // defaulted on read.
            IsRemoved = false;
        }
    }
}
