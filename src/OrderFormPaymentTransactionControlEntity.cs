/*
 * Tracks the state of one payment transaction. It records which payment and order it came from
 * (held as text ids), order and customer details, the original and current amounts, an error
 * message, a status and an optional period. Unlike the order entities it has no shared base class,
 * so its metadata members are declared here directly rather than overridden. Status is stored as
 * an int and read through PaymentStatusEnum. MetadataContent is JSON text rebuilt from
 * MetadataContentObjs on every read and parsed back into it on every write.
 */
#nullable enable
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.OrderService.Entities.Enums;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.OrderService.Entities;

/// <summary>
/// OrderFormPaymentTransactionControlEntity
/// </summary>
public class OrderFormPaymentTransactionControlEntity : IIdEntity, IMetadataContent, IMetadataContentObjs,
    IApplicationEntity
{
    /// <summary>
    /// Id
    /// </summary>
    [Key]
    public virtual Guid Id { get; set; }
    /// <summary>
    /// OriginalPaymentId
    /// </summary>
    public virtual string? OriginalPaymentId { get; set; }
    /// <summary>
    /// OriginalOrderId
    /// </summary>
    public virtual string? OriginalOrderId { get; set; }
    
    /// <summary>
    /// TransactionId
    /// </summary>
    public virtual string? TransactionId { get; set; }

    /// <summary>
    /// OrderNumber
    /// </summary>
    public virtual string? OrderNumber { get; set; }

    /// <summary>
    /// CustomerId
    /// </summary>
    public virtual string? CustomerId { get; set; }

    /// <summary>
    /// CustomerName
    /// </summary>
    public virtual string? CustomerName { get; set; }
    /// <summary>
    /// Description
    /// </summary>
    public virtual string? Description { get; set; }
    /// <summary>
    /// OriginalAmount
    /// </summary>
    public virtual decimal? OriginalAmount { get; set; }

    /// <summary>
    /// Amount
    /// </summary>
    public virtual decimal? Amount { get; set; }

    /// <summary>
    /// ErrorMessage
    /// </summary>
    public virtual string? ErrorMessage { get; set; }

    /// <summary>
    /// StatusEnumObj
    /// </summary>
    [NotMapped]
    public virtual PaymentStatusEnum StatusEnumObj
    {
        get
        {
            try
            {
                // An undefined number such as 999 reads as Undefined rather than as a raw value,
                // and the catch maps any exception the same way.
                return Enum.IsDefined((PaymentStatusEnum)Status) ? (PaymentStatusEnum)Status : PaymentStatusEnum.Undefined;
            }
            catch
            {
                return PaymentStatusEnum.Undefined;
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
    /// SubmittedTime
    /// </summary>
    public virtual DateTime? SubmittedTime { get; set; }

    /// <summary>
    /// PeriodId
    /// </summary>
    public virtual Guid? PeriodId { get; set; }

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
        get
        {
            // A null list gives a null column and an empty list gives "[]". The text is serialized
            // afresh on each read, so in-place edits appear next time.
            if(MetadataContentObjs != null)
            {
                return JsonConvert.SerializeObject(MetadataContentObjs);
            }
            return null;
        }
        set
        {
            // Null, empty or whitespace-only text clears the list, and malformed JSON throws from
            // the deserialize call below.
            if(string.IsNullOrWhiteSpace(value))
            {
                this.MetadataContentObjs = null;
                return;
            }
            this.MetadataContentObjs = JsonConvert.DeserializeObject<List<MetadataValue>>(value);
        }
        
    }

    /// <summary>
    /// MetaContentType
    /// </summary>
    [StringLength(50)]
    public virtual string? MetaContentType { get; set; }
    
    /// <summary>
    /// ApplicationId
    /// </summary>
    public virtual Guid ApplicationId { get; set; }
}
