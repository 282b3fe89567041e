using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    ///     The base of every model: the built-in properties that each model keeps.
    /// </summary>
    /// <typeparam name="T">The model type.</typeparam>
    [Serializable]
    public abstract class ObjectBase<T>
    {
        /// <summary>
        ///     Gets or sets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        public abstract Guid Id { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is removed.
        /// </summary>
        /// <value><c>true</c> if this instance is removed; otherwise, <c>false</c>.</value>
        public abstract bool IsRemoved { get; set; }

        /// <summary>
        ///     Gets or sets the version.
        /// </summary>
        /// <value>The version.</value>
        public abstract int Version { get; set; }

        /// <summary>
        ///     Gets or sets the timestamp.
        /// </summary>
        /// <value>The timestamp.</value>
        public abstract DateTime Timestamp { get; set; }
    }
}
