using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Extension
{
    /// <summary>
    ///     The Object Extension Model.
    /// </summary>
    [Serializable]
    public class ObjectExtension : ObjectBase<ObjectExtension>
    {
        /// <summary>
        ///     The build-in property names.
        /// </summary>
        public static readonly IList<string> BuildInPropertyNames = new List<string> {"Id", "IsRemoved", "Version", "Timestamp"};

        /// <summary>
        ///     Initializes a new instance of the <see cref="ObjectExtension" /> class.
        /// </summary>
        /// <param name="objectName">The object Name.</param>
        public ObjectExtension(string objectName)
        {
            ObjectName = objectName;
            // Every property, built-in or custom, lives in this one dictionary; replacing it
            // through the setter also replaces Id, Version, Timestamp and IsRemoved.
            Extensions = new Dictionary<string, object>();
        }

        /// <summary>
        ///     Gets or sets a value indicating whether this instance is removed.
        /// </summary>
        /// <value><c>true</c> if this instance is removed; otherwise, <c>false</c>.</value>
        public override bool IsRemoved
        {
            get
            {
                object value;
                // A missing key reads as false, but a stored value of another type or null throws
                // on the unboxing cast.
                return Extensions.TryGetValue("IsRemoved", out value) ? (bool) value : false;
            }
            set { Extensions["IsRemoved"] = value; }
        }

        public override int Version
        {
            get
            {
                object value;
                // The cast needs a boxed int; a long or other numeric type stored under "Version"
                // throws instead of converting.
                return Extensions.TryGetValue("Version", out value) ? (int) value : 0;
            }
            set { Extensions["Version"] = value; }
        }
        
        public override DateTime Timestamp
        {
            get
            {
                object value;
                // With no stored value the timestamp falls back to the SQL minimum date rather
                // than DateTime.MinValue.
                return Extensions.TryGetValue("Timestamp", out value) ? (DateTime)value : Constants.SqlMinimumDateTime;
            }
            set { Extensions["Timestamp"] = value; }
        }

        /// <summary>
        ///     Gets or sets the unique identifier.
        /// </summary>
        /// <value>The unique identifier.</value>
        public override Guid Id
        {
            get
            {
                object value;
                // An object with no "Id" entry reads as Guid.Empty until one is assigned.
                return Extensions.TryGetValue("Id", out value) ? (Guid) value : Guid.Empty;
            }
            set { Extensions["Id"] = value; }
        }

        /// <summary>
        ///     Gets or sets the extensions.
        /// </summary>
        /// <value>The extensions.</value>
        public IDictionary<string, object> Extensions { get; set; }

        /// <summary>
        ///     Gets the property names.
        /// </summary>
        /// <value>The property names.</value>
        public IList<string> PropertyNames
        {
            // Only custom keys are listed, in dictionary order; a fresh copy is built on every
            // read, so edits to it do not reach Extensions.
            get { return Extensions.Keys.Where(key => !BuildInPropertyNames.Contains(key)).ToList(); }
        }

        /// <summary>
        ///     Gets the name of the object.
        /// </summary>
        /// <value>The name of the object.</value>
        public string ObjectName { get; private set; }
    }
}
