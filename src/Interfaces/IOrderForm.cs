/*
 * Contract for a form within an order, carrying its totals as decimals, a status, and its line
 * items and payments as read-only sequences.
 */
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Enums;
using System;
using System.Collections.Generic;

namespace GALREVAN.OrderService.Entities.Interfaces
{

    public interface IOrderForm : IApplicationEntity, IMetadataContentObjs
    {
        Guid OrderId { get; set; }
        Guid OrderFormId { get; set; }

        /// <summary>
        /// Name, Type, BillingAddressId and OrderNumber are get-only here, so code that holds only
        /// this interface cannot change them.
        /// </summary>
        string Name { get; }
        string Type { get; }
        string BillingAddressId { get; }
        string OrderNumber { get; }
        decimal DiscountAmount { get; set; }
        decimal SubTotal { get; set; }
        decimal ShippingTotal { get; }
        decimal HandlingTotal { get; }
        decimal TaxTotal { get; set; }
        decimal Total { get; set; }
        OrderStatusEnum StatusObj { get; set; }

        /// <summary>
        /// Only the captured total is settable through this interface; the authorized total has to
        /// be set through the implementing type.
        /// </summary>
        decimal AuthorizedPaymentTotal { get; }
        decimal CapturedPaymentTotal { get; set; }

        List<MetadataValue> MetadataObjs { get; set; }
        string MetaContentType { get; set; }
        bool? IsSync { get; set; }
        List<MetadataValue> MetadataContentObjs { get; set; }
        IEnumerable<ILineItem> LineItems { get; }
        IEnumerable<IPayment> Payments { get; }
        Guid ApplicationId { get; set; }

    }
}
