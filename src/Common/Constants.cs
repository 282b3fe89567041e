using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    ///     The shared constants.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        ///     The smallest date that SQL Server's datetime type holds.
        /// </summary>
        public static readonly DateTime SqlMinimumDateTime = new DateTime(1753, 1, 1);
    }
}
