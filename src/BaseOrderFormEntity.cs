/*
 * Holds one form of an order, linked to its order by OrderId. It stores the form's money totals as
 * decimals that start at 0, a Name that defaults to "Default", an int Status and two JSON metadata
 * columns. The totals are plain stored values, and nothing here derives Total from the other
 * amounts. StatusObj gives a StatusEnum view of Status. Each metadata string is a serialized view
 * of its [NotMapped] list, rebuilt on every read and replaced on every write.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.Framework.Entities.Enums;
using GALREVAN.OrderService.Entities.Base;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.OrderService.Entities
{
    /// <summary>
    /// OrderForm
    /// </summary>
    public class BaseOrderFormEntity : OrderEntityBase, IWorkflow, IDescriptionEntity
    {
        /// <summary>
        /// OrderId
        /// </summary>
        public virtual Guid OrderId { get; set; }

        /// <summary>
        /// OrderFormId
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid OrderFormId { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        [Required]
        [StringLength(64)]
        public virtual string Name { get; set; } = "Default";

        /// <summary>
        /// Type
        /// </summary>
        [Required]
        [StringLength(30)]
        public virtual string Type { get; set; } = null!;

        /// <summary>
        /// OrderNumber
        /// </summary>
        /// <remarks>
        /// Mã phiếu
        /// </remarks>
        [StringLength(64)]
        public virtual string OrderNumber { get; set; } = null!;

        /// <summary>
        /// BillingAddressId
        /// </summary>
        [StringLength(64)]
        public virtual string BillingAddressId { get; set; } = null!;

        /// <summary>
        /// DiscountAmount
        /// </summary>
        public virtual decimal DiscountAmount { get; set; } = 0;

        /// <summary>
        /// SubTotal
        /// </summary>
        public virtual decimal SubTotal { get; set; } = 0;

        /// <summary>
        /// ShippingTotal
        /// </summary>
        public virtual decimal ShippingTotal { get; set; } = 0;

        /// <summary>
        /// HandlingTotal
        /// </summary>
        public virtual decimal HandlingTotal { get; set; } = 0;

        /// <summary>
        /// TaxTotal
        /// </summary>
        public virtual decimal TaxTotal { get; set; } = 0;

        /// <summary>
        /// Total
        /// </summary>
        public virtual decimal Total { get; set; } = 0;

        /// <summary>
        /// AuthorizedPaymentTotal
        /// </summary>
        public virtual decimal AuthorizedPaymentTotal { get; set; } = 0;

        /// <summary>
        /// CapturedPaymentTotal
        /// </summary>
        public virtual decimal CapturedPaymentTotal { get; set; } = 0;

        /// <summary>
        /// Description
        /// </summary>
        public virtual string Description { get; set; } = null!;

        /// <summary>
        /// StatusObj
        /// </summary>
        [NotMapped]
        public virtual StatusEnum StatusObj
        {
            get
            {
                try
                {
                    // A Status that names no member, such as 7, reads as Deactivated, so unknown
                    // values are treated as inactive rather than raising an error. The catch maps
                    // any exception the same way.
                    return Enum.IsDefined((StatusEnum)Status) ? (StatusEnum)Status : StatusEnum.Deactivated;
                }
                catch
                {
                    return StatusEnum.Deactivated;
                }
            }
            set
            {
                // The value passes through byte before widening to int, so only the low 8 bits
                // survive. That is fine for 0 and 1, but an underlying value of 256 would be
                // stored as 0.
                Status = (byte)value;
            }
        }

        /// <summary>
        /// Status
        /// 0 - Deactivated
        /// 1 - Activated
        /// </summary>
        public virtual int Status { get; set; }

        /// <summary>
        /// MetadataObjs
        /// </summary>
        [NotMapped]
        public override List<MetadataValue>? MetadataObjs { get; set; }
        /// <summary>
        /// Metadata
        /// </summary>
        public override string? Metadata
        {
            get
            {
                // A null list gives a null column, while an empty list gives "[]".
                if (MetadataObjs != null)
                {
                    // Rebuilt on every read, so in-place edits to MetadataObjs are picked up the
                    // next time Metadata is read.
                    return JsonConvert.SerializeObject(MetadataObjs);
                }
                return null;
            }
            set
            {
                // Null, empty or whitespace-only text clears the list.
                if (string.IsNullOrWhiteSpace(value))
                {
                    MetadataObjs = null;
                    return;
                }
                // The literal "null" leaves the list null, and malformed JSON throws out of the
                // setter.
                MetadataObjs = JsonConvert.DeserializeObject<List<MetadataValue>>(value);
            }
        }

        /// <summary>
        /// MetadataContentObjs
        /// </summary>
        [NotMapped]
        public override List<MetadataValue>? MetadataContentObjs { get; set; }

        /// <summary>
        /// MetadataContent
        /// </summary>
        public override string? MetadataContent
        {
            get
            {
                // Separate from Metadata: this pair has its own list and column but is handled by
                // the same rules.
                if(MetadataContentObjs != null)
                {
                    return JsonConvert.SerializeObject(MetadataContentObjs);
                }
                return null;
            }
            set
            {
                if(string.IsNullOrWhiteSpace(value))
                {
                    MetadataContentObjs = null;
                    return;
                }
                MetadataContentObjs = JsonConvert.DeserializeObject<List<MetadataValue>>(value);
            }
        }
        
        /// <inheritdoc />
        public override string MetaContentType { get; set; }

        ///<inheritdoc />
        [StringLength(100)]
        public virtual string? WorkflowState { get; set; }

        ///<inheritdoc />
        [StringLength(50)]
        public virtual string? WorkflowStatus { get; set; }
    }
}
