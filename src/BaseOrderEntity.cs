/*
 * Holds one order header for storage: identifying and customer strings with length limits, a few
 * dates, a decimal total, an int Status and three JSON text columns. Each JSON column is paired
 * with a [NotMapped] list that code works with. The string property serializes that list on every
 * read and replaces it on every write, so the list is the real state and the string is a view over
 * it. StatusEnumObj is likewise a typed view over Status with no storage of its own. LabelsJson
 * accepts two stored shapes, while the metadata setters accept only a JSON array of MetadataValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.OrderService.Entities.Base;
using GALREVAN.OrderService.Entities.Enums;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.OrderService.Entities
{
    /// <summary>
    /// BaseOrderEntity
    /// </summary>
    public class BaseOrderEntity : OrderEntityBase, IIdEntity, INameEntity, IDescriptionEntity,ILabelObjectsEntity,IStatusEntity,IWorkflow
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
        [Required]
        [StringLength(255)]
        public virtual string Name { get; set; } = null!;

        /// <summary>
        /// Type
        /// </summary>
        [Required]
        [StringLength(30)]
        public virtual string Type { get; set; } = null!;
        /// <summary>
        /// Gets or sets the channel that was used to place this order
        /// </summary>
        [StringLength(64)]
        public virtual string CreatedChannel { get; set; } = null!;

        /// <summary>
        /// OrderNumber
        /// </summary>
        [Required]
        [StringLength(64)]
        public virtual string OrderNumber { get; set; } = null!;

        /// <summary>
        /// DisplayName
        /// </summary>
        [StringLength(100)]
        public virtual string DisplayName { get; set; } = null!;
        /// <summary>
        /// Description
        /// </summary>
        public virtual string Description { get; set; } = null!;

        /// <summary>
        /// CustomerId
        /// </summary>
        [StringLength(100)]
        public virtual string CustomerId { get; set; } = null!;

       
        /// <summary>
        /// CustomerName
        /// </summary>
        [StringLength(200)]
        public virtual string CustomerName { get; set; } = null!;

        /// <summary>
        /// AddressId
        /// </summary>
        [StringLength(64)]
        public virtual string AddressId { get; set; } = null!;

        /// <summary>
        /// SupplierAddressId
        /// </summary>
        [StringLength(64)]
        public virtual string SupplierAddressId { get; set; } = null!;

        /// <summary>
        /// CustomerAddressId
        /// </summary>
        [StringLength(64)]
        public virtual string CustomerAddressId { get; set; } = null!;

        /// <summary>
        /// BillingCurrency
        /// </summary>
        [StringLength(10)]
        public virtual string BillingCurrency { get; set; } = "VND";
        /// <summary>
        /// OrderFormsTotal
        /// </summary>
        public virtual decimal? OrderFormsTotal { get; set; }

        /// <summary>
        /// CustomTermEndDate
        /// </summary>
        public virtual DateTime? CustomTermEndDate { get; set; }

        /// <summary>
        /// LastPaymentDate
        /// </summary>
        public virtual DateTime? LastPaymentDate { get; set; }
        
        /// <summary>
        /// OrderDate
        /// </summary>
        public virtual DateTime? OrderDate { get; set; }
        
        /// <summary>
        /// StatusEnumObj
        /// </summary>
        [NotMapped]
        public virtual OrderStatusEnum StatusEnumObj
        {
            get
            {
                try
                {
                    // Casting an int to the enum always succeeds, so IsDefined does the real
                    // check. A Status of, say, 999 that names no member reads back as Undefined
                    // instead of as a raw out-of-range value. The catch also turns any exception
                    // into Undefined.
                    return Enum.IsDefined((OrderStatusEnum)Status) ? (OrderStatusEnum)Status : OrderStatusEnum.Undefined;
                }
                catch
                {
                    return OrderStatusEnum.Undefined;
                }
            }
            set
            {
                // Writes the member's number straight into Status, so setting a defined member and
                // reading it back returns that same member.
                Status = (int)value;
            }
        }

        /// <summary>
        /// Status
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
                // A null list gives a null column, whereas an empty list gives "[]", so the two
                // cases stay distinct through a round trip.
                if (MetadataObjs != null)
                {
                    // Serialized afresh on each read, so in-place changes to MetadataObjs show up
                    // the next time Metadata is read, for example when the entity is saved.
                    return JsonConvert.SerializeObject(MetadataObjs);
                }
                return null;
            }
            set
            {
                // Null, empty and whitespace-only text all clear the list, so a stored " " reads
                // back as null.
                if (string.IsNullOrWhiteSpace(value))
                {
                    MetadataObjs = null;
                    return;
                }
                // The literal "null" also leaves the list null. Malformed JSON throws out of the
                // setter, with no fallback of the kind LabelsJson has.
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
                // Follows the same scheme as Metadata but over a separate list, so the two JSON
                // columns never share content.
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

        ///<inheritdoc />
        [StringLength(50)]
        public override string? MetaContentType { get; set; }

        
        /// <summary>
        /// LabelsObjs
        /// </summary>
        [NotMapped]
        public List<LabelsObj>? LabelsObjs { get; set; }

        /// <summary>
        /// LabelsJson
        /// </summary>
        public string LabelsJson
        {
            get
            {
                if(LabelsObjs == null)
                {
                    return null;
                }
                // Null entries are dropped from the stored text only and LabelsObjs itself keeps
                // them. For example, a list holding a and null stores just a.
                return JsonConvert.SerializeObject(LabelsObjs.Where(x => x != null).ToList());
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    LabelsObjs = null;
                    return;
                }
                try
                {
                    // The structured shape, a JSON array of LabelsObj, is tried first.
                    LabelsObjs = JsonConvert.DeserializeObject<List<LabelsObj>>(value);
                }
                catch (Exception)
                {
                    try
                    {
                        // Fallback for a plain array of strings such as ["vip","new"], where each
                        // string is passed as all three LabelsObj constructor arguments.
                        var lbs = JsonConvert.DeserializeObject<List<string>>(value);
                        LabelsObjs = lbs.Select(x => new LabelsObj(x, x, x)).ToList();
                    }
                    catch
                    {
                        // Text that matches neither shape clears the labels instead of throwing.
                        LabelsObjs = null;
                    }
                }
            }
        }

        ///<inheritdoc />
        [StringLength(100)]
        public virtual string? WorkflowState { get; set; }

        ///<inheritdoc />
        [StringLength(50)]
        public virtual string? WorkflowStatus { get; set; }
    }
}
