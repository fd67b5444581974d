/*
 * Describes one payment provider available to an application. It holds display data, an ordering
 * number, default and active flags, the name of the class that implements it, and metadata. Unlike
 * the order entities, its metadata JSON goes through System.Text.Json rather than Newtonsoft.Json,
 * so the same list may be written and read differently.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.OrderService.Entities
{
    /// <summary>
    /// PaymentProvider
    /// </summary>
    [Table("PaymentProviders")]
    public class PaymentProviderEntity : BaseEntity, IIdEntity, IBaseEntity, IApplicationEntity, IOrderEntity, IIsActiveEntity, INameEntity, IImageEntity, IDescriptionEntity, IMetadataContent, IMetadataContentObjs
    {
        /// <summary>
        /// Id
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        /// <summary> 
        /// Name
        /// </summary>
        [StringLength(200)] 
        public virtual string Name { get; set; }

        /// <summary> 
        /// Description
        /// </summary>
        [StringLength(400)] 
        public virtual string Description { get; set; }

        /// <summary>
        /// SystemKeyword
        /// </summary>
        [StringLength(30)] 
        public virtual string? SystemKeyword { get; set; }

        /// <summary>
        /// PaymentImplementationClassName
        /// </summary>
        [StringLength(255)] 
        public virtual string PaymentImplementationClassName { get; set; }

        /// <summary>
        /// Order
        /// </summary>
        public virtual int? Order { get; set; }
        /// <summary>
        /// IsDefault
        /// </summary>
        public virtual bool IsDefault { get; set; }

        /// <summary>
        /// IsActive
        /// </summary>
        public virtual bool IsActive { get; set; }

        /// <summary>
        /// ImageUrl
        /// </summary>
        public virtual string? ImageUrl { get; set; }

        /// <summary>
        /// MetaContentType
        /// </summary>
        public virtual string MetaContentType { get; set; }

        /// <summary>
        /// MetadataContentObjs
        /// </summary>
        [NotMapped]
        public List<MetadataValue>? MetadataContentObjs { get; set; }

        /// <summary>
        /// MetadataContent
        /// </summary>
        public virtual string? MetadataContent
        {
            // A null list gives a null column and an empty list gives "[]". Default serializer
            // options are used, so property names are written as declared.
            get => MetadataContentObjs == null ? null : JsonSerializer.Serialize(MetadataContentObjs);
            // Null, empty or whitespace-only text clears the list. Default System.Text.Json
            // options match property names case-sensitively, so JSON written with other casing
            // leaves those properties unset. Malformed JSON throws JsonException.
            set => MetadataContentObjs = string.IsNullOrWhiteSpace(value) ? null : JsonSerializer.Deserialize<List<MetadataValue>>(value);
        }
    }
}
