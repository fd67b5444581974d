// Stand-in for GALREVAN.Framework.Entities, the framework that the order entities are built on.
namespace GALREVAN.Framework.Entities
{
    /// <summary>
    /// Base of the stored entities: the owning application and the audit fields.
    /// </summary>
    public class BaseEntity
    {
        /// <summary>
        /// ApplicationId
        /// </summary>
        public virtual Guid ApplicationId { get; set; }

        /// <summary>
        /// CreatedByUserId
        /// </summary>
        public virtual Guid? CreatedByUserId { get; set; }

        /// <summary>
        /// LastModifiedByUserId
        /// </summary>
        public virtual Guid? LastModifiedByUserId { get; set; }

        /// <summary>
        /// CreatedOnDate
        /// </summary>
        public virtual DateTime? CreatedOnDate { get; set; }

        /// <summary>
        /// LastModifiedOnDate
        /// </summary>
        public virtual DateTime? LastModifiedOnDate { get; set; }
    }
}
