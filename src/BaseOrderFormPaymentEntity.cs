/*
 * Records one payment against an order form, keyed by its own PaymentId and pointing at both
 * OrderId and OrderFormId. It holds the payment method, customer, amount, provider codes and
 * submission details. Two fields have typed views with no storage of their own. TransactionTypeObj
 * reads and writes TransactionType as the enum member's name, while StatusEnumObj reads and writes
 * Status as a number, and the two check unknown values differently. MetadataContent is JSON text
 * rebuilt from MetadataContentObjs on each read and parsed back into it on each write.
 */
#nullable enable
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.OrderService.Entities.Enums;
using GALREVAN.OrderService.Entities.Base;
using GALREVAN.OrderService.Entities.Interfaces;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.OrderService.Entities
{
    /// <summary>
    /// OrderFormPayment
    /// </summary>
    public class BaseOrderFormPaymentEntity : OrderEntityBase, IStatusEntity, IDescriptionEntity,IWorkflow, IPayment, IApplicationEntity, IMetadataContentObjs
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
        /// PaymentId
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid PaymentId { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public virtual string? Description { get; set; }

        /// <summary>
        /// PaymentDescriptionStatus
        /// </summary>
        public virtual string? PaymentDescriptionStatus { get; set; }
        
        /// <summary>
        /// BillingAddressId
        /// </summary>
        [StringLength(64)]
        public virtual string? BillingAddressId { get; set; }

        /// <summary>
        /// PaymentMethodId
        /// </summary>
        public virtual Guid PaymentMethodId { get; set; }
        
        /// <summary>
        /// PaymentMethodName
        /// </summary>
        [MaxLength(200)]
        public virtual string PaymentMethodName { get; set; }
        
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
        /// Amount
        /// </summary>
        public virtual decimal Amount { get; set; }

        /// <summary>
        /// ValidationCode
        /// </summary>
        [MaxLength(64)]
        public virtual string ValidationCode { get; set; }
        /// <summary>
        /// AuthorizationCode
        /// </summary>
        [MaxLength(255)]
        public virtual string? AuthorizationCode { get; set; }
        /// <summary>
        /// TransactionTypeObj
        /// </summary>
        [NotMapped]
        public virtual TransactionTypeEnum TransactionTypeObj
        {
            get
            {
                try
                {
                    // Enum.Parse matches member names case-sensitively and also accepts numeric
                    // text. An unknown name or a null TransactionType throws and is caught as
                    // Undefined. However, "42" parses to 42 even when no member has that value,
                    // because no IsDefined check follows.
                    return Enum.Parse<TransactionTypeEnum>(TransactionType);
                }
                catch
                {
                    return TransactionTypeEnum.Undefined;
                }
            }
            set
            {
                // Stores the member's name, not its number. A value with no name is stored as its
                // digits, which the getter parses back unchanged.
                TransactionType = value.ToString();
            }
        }

        /// <summary>
        /// TransactionType
        /// </summary>
        [MaxLength(255)]
        public virtual string? TransactionType { get; set; }

        /// <summary>
        /// TransactionId
        /// </summary>
        [MaxLength(255)]
        public virtual string TransactionId { get; set; }

        /// <summary>
        /// ProviderTransactionId
        /// </summary>
        [MaxLength(255)]
        public virtual string ProviderTransactionId { get; set; }

        /// <summary>
        /// InvoiceNumber
        /// </summary>
        [MaxLength(512)]
        public virtual string InvoiceNumber { get; set; }

        /// <summary>
        /// SubmittedTime
        /// </summary>
        public virtual DateTime SubmittedTime { get; set; }
        /// <summary>
        /// SubmittedUserId
        /// </summary>
        public virtual string? SubmittedUserId { get; set; }

        /// <summary>
        /// PaymentType
        /// </summary>
        public virtual int PaymentType { get; set; }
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
                    // Unlike the transaction type, an undefined number such as 999 reads as
                    // Undefined here. The catch maps any exception the same way.
                    return Enum.IsDefined((PaymentStatusEnum) Status) ? (PaymentStatusEnum) Status : PaymentStatusEnum.Undefined;
                }
                catch
                {
                    return PaymentStatusEnum.Undefined;
                }
            }
            set
            {
                // Stores the member's number in Status, so a defined member reads back unchanged.
                Status = (int)value;
            }
        }
        /// <summary>
        /// Status
        /// </summary>
        public virtual int Status { get; set; }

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
                // A null list gives a null column and an empty list gives "[]". Each read
                // serializes afresh, so in-place list edits appear at the next read.
                if(MetadataContentObjs != null)
                {
                    return JsonConvert.SerializeObject(MetadataContentObjs);
                }
                return null;
            }
            set
            {
                // Null, empty or whitespace-only text clears the list, and malformed JSON throws
                // from the deserialize call below.
                if(string.IsNullOrWhiteSpace(value))
                {
                    this.MetadataContentObjs = null;
                    return;
                }
                this.MetadataContentObjs = JsonConvert.DeserializeObject<List<MetadataValue>>(value);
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
