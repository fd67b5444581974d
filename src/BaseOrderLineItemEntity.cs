/*
 * Holds one line of an order form, keyed by LineItemId and linked by OrderId and OrderFormId. It
 * stores item details, a Quantity that starts at 1, a Unit that starts at the text shown, prices
 * and discounts as double, tax fields, and return fields that point back to an original line.
 * Prices such as ExtendPrice are stored as given, and nothing here computes them from Quantity or
 * discounts. These doubles sit beside the decimal totals of the order form. Status is an int read
 * through OrderStatusEnum, the same enum the order header uses, and MetadataContent is JSON text
 * rebuilt from its [NotMapped] list.
 */
#nullable enable
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.OrderService.Entities.Base;
using GALREVAN.OrderService.Entities.Enums;
using GALREVAN.OrderService.Entities.Interfaces;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.OrderService.Entities
{
    /// <summary>
    /// OrderLineItem
    /// </summary>
    public class BaseOrderLineItemEntity : OrderEntityBase, IStatusEntity, IDescriptionEntity, ILineItem, IApplicationEntity, IMetadataContentObjs
    {
        /// <summary>
        /// OrderId
        /// </summary>
        public virtual Guid OrderId { get; set; }

        /// <summary>
        /// OrderFormId
        /// </summary>
        public virtual Guid OrderFormId { get; set; }

        /// <summary>
        /// CustomerId
        /// </summary>
        [StringLength(100)]
        public virtual string? CustomerId { get; set; }
        
        /// <summary>
        /// CustomerName
        /// </summary>
        [StringLength(200)]
        public virtual string? CustomerName { get; set; }
        
        /// <summary>
        /// LineItemId
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid LineItemId { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public virtual string? Description { get; set; }

        /// <summary>
        /// ItemId
        /// </summary>
        [MaxLength(50)]
        public virtual string? ItemId { get; set; }

        /// <summary>
        /// ItemName
        /// </summary>
        [MaxLength(255)]
        public virtual string ItemName { get; set; }

        /// <summary>
        /// ItemDescription
        /// </summary>
        [MaxLength(500)]
        public virtual string ItemDescription { get; set; }
        
        /// <summary>
        /// Unit
        /// </summary>
        public virtual string Unit { get; set; } = "tháng";
        
        /// <summary>
        /// Quantity
        /// </summary>
        public virtual double Quantity { get; set; } = 1;

        /// <summary>
        /// PlacedPrice
        /// </summary>
        public virtual double PlacedPrice { get; set; }
        
        /// <summary>
        /// ListPrice
        /// </summary>
        public virtual double ListPrice { get; set; }
        /// <summary>
        /// LineItemDiscountAmount
        /// </summary>
        public virtual double LineItemDiscountAmount { get; set; }

        /// <summary>
        /// OrderLevelDiscountAmount
        /// </summary>
        public virtual double OrderLevelDiscountAmount { get; set; }

        /// <summary>
        /// ExtendPrice
        /// </summary>
        public virtual double ExtendPrice { get; set; }

        /// <summary>
        /// OrderStatusObj
        /// </summary>
        [NotMapped]
        public virtual OrderStatusEnum OrderStatusObj
        {
            get
            {
                try
                {
                    // A Status that names no member, such as 999, reads as Undefined. The catch
                    // maps any exception the same way.
                    return Enum.IsDefined((OrderStatusEnum)Status) ? (OrderStatusEnum)Status : OrderStatusEnum.Undefined;
                }
                catch
                {
                    return OrderStatusEnum.Undefined;
                }
            }
            set
            {
                // Stores the member's number, so a defined member reads back unchanged.
                Status = (int)value;
            }
        }
        
        /// <summary>
        /// Status
        /// </summary>
        public virtual int Status { get; set; }
      
        /// <summary>
        /// ReturnReason
        /// </summary>
        [MaxLength(255)]
        public virtual string? ReturnReason { get; set; }

        /// <summary>
        /// OrigLineItemId
        /// </summary>
        public virtual Guid OrigLineItemId { get; set; }

        /// <summary>
        /// ReturnQuantity
        /// </summary>
        public virtual double ReturnQuantity { get; set; }

        /// <summary>
        /// SaleTax
        /// </summary>
        public virtual double SaleTax { get; set; }

        /// <summary>
        /// TaxCategoryId
        /// </summary>
        public virtual string? TaxCategoryId { get; set; }
        
        
        /// <summary>
        /// MetaContentType
        /// </summary>
        public override string? MetaContentType { get; set; }
        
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
                // A null list gives a null column and an empty list gives "[]". The text is
                // serialized on each read, so in-place edits show at the next read.
                if(MetadataContentObjs != null)
                {
                    return JsonConvert.SerializeObject(MetadataContentObjs);
                }
                return null;
            }
            set
            {
                // Null, empty or whitespace-only text clears the list.
                if(string.IsNullOrWhiteSpace(value))
                {
                    this.MetadataContentObjs = null;
                    return;
                }
                // The literal "null" leaves the list null, and malformed JSON throws out of the
                // setter.
                this.MetadataContentObjs = JsonConvert.DeserializeObject<List<MetadataValue>>(value);
            }
        }

    }
}
