/*
 * Contract for one payment within an order form: links to the order and form, customer and billing
 * references, typed status and transaction type, provider and invoice identifiers, amount,
 * submission details and the shared metadata members.
 */
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Enums;
using System;
using System.Collections.Generic;

namespace GALREVAN.OrderService.Entities.Interfaces
{
    public interface IPayment : IApplicationEntity, IMetadataContentObjs
    {
        /// <summary>
        /// OrderId, OrderFormId and PaymentId are get-only here, so a payment's links cannot be
        /// changed through this interface.
        /// </summary>
        Guid OrderId { get; }
        Guid OrderFormId { get; }
        string CustomerId { get; set; }
        string CustomerName { get; set; }
        string BillingAddressId { get; set; }
        Guid PaymentId { get; }

        PaymentStatusEnum StatusEnumObj { get; set; }

        /// <summary>
        /// The enum and string forms of the transaction type are both settable, and nothing here
        /// keeps them in agreement; PaymentType is a separate member typed as int.
        /// </summary>
        TransactionTypeEnum TransactionTypeObj { get; set; }
        string TransactionType { get; set; }
        string TransactionId { get; set; }
        string ProviderTransactionId { get; set; }
        string InvoiceNumber { get; set; }
        Guid PaymentMethodId { get; set; }
        string PaymentMethodName { get; set; }
        decimal Amount { get; set; }
        DateTime SubmittedTime { get; set; }
        string SubmittedUserId { get; set; }
        string ValidationCode { get; set; }
        string AuthorizationCode { get; set; }
        int PaymentType { get; set; }
        string Description { get; set; }
        string PaymentDescriptionStatus { get; set; }

        string MetaContentType { get; set; }
        List<MetadataValue> MetadataContentObjs { get; set; }
        bool? IsSync { get; set; }
        Guid ApplicationId { get; set; }

    }
}
