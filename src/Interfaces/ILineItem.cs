/*
 * Contract for one line of an order form: identifiers that link it upward, customer and item text,
 * quantity and money amounts, and the same metadata and sync members the other order interfaces
 * carry.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace GALREVAN.OrderService.Entities.Interfaces
{
    public interface ILineItem : IApplicationEntity, IMetadataContentObjs
    {
        Guid OrderId { get; set; }
        Guid OrderFormId { get; set; }
        Guid LineItemId { get; set; }

        [StringLength(100)]
        string CustomerId { get; set; }

        [StringLength(200)]
        string CustomerName { get; set; }

        string ItemId { get; set; }
        string ItemName { get; set; }
        string ItemDescription { get; set; }
        string Unit { get; set; }
        /// <summary>
        /// Quantity and the amounts are double, while the IOrderForm totals are decimal, so summing
        /// lines into a form total needs an explicit double to decimal cast.
        /// </summary>
        double Quantity { get; set; }


        double PlacedPrice { get; set; }
        double ListPrice { get; set; }
        double LineItemDiscountAmount { get; set; }
        double OrderLevelDiscountAmount { get; set; }
        double ExtendPrice { get; set; }
        double SaleTax { get; set; }

        OrderStatusEnum OrderStatusObj { get; set; }
        string MetaContentType { get; set; }
        List<MetadataValue> MetadataContentObjs { get; set; }
        bool? IsSync { get; set; }
        Guid ApplicationId { set; get; }
    }
}
