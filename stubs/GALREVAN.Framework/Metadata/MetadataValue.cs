// Stand-in for GALREVAN.Framework.Entities, the framework that the order entities are built on.
namespace GALREVAN.Framework.Entities.Metadata
{
    /// <summary>
    /// One key and value of an entity's metadata list.
    /// </summary>
    public class MetadataValue
    {
        /// <summary>
        /// Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public string Value { get; set; }
    }
}
