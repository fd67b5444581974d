// Stand-in for GALREVAN.Framework.Entities, the framework that the order entities are built on.
namespace GALREVAN.Framework.Entities.Enums
{
    /// <summary>
    /// Whether an entity is in use; stored as its number.
    /// </summary>
    public enum StatusEnum
    {
        /// <summary>
        /// Deactivated
        /// </summary>
        Deactivated = 0,
        /// <summary>
        /// Activated
        /// </summary>
        Activated = 1
    }
}
