/*
 * Contract for a whole order: identity, customer and address references, dates, a status, labels,
 * workflow text, and the order's addresses and order forms as read-only sequences. Each form
 * reaches its line items and payments through IOrderForm, so this interface is the root of that
 * tree.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Enums;
using GALREVAN.OrderService.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace GALREVAN.OrderService.Entities.Interfaces
{
        public interface IOrderGroup : IBaseEntity, IApplicationEntity, IMetadataContentObjs
        {
            Guid Id { get; set; }
            string Type { get; set; }
            string OrderNumber { get; set; }

            [StringLength(255)]
            string Name { get; set; }

            [StringLength(100)]
            string DisplayName { get; set; }

            string BillingCurrency { get; }

            [StringLength(100)]
            string CustomerId { get; set; }

            [StringLength(200)]
            string CustomerName { get; set; }

            string Description { get; set; }

            /// <summary>
            /// AddressId and CustomerAddressId carry a 64-character limit, while SupplierAddressId
            /// has none.
            /// </summary>
            [StringLength(64)]
            string AddressId { get; set; }

            string SupplierAddressId { get; }

            [StringLength(64)]
            string CustomerAddressId { get; }

            /// <summary>
            /// Settable and nullable, and not derived from OrderForms here, so it can differ from
            /// the sum of the forms' Total values unless callers keep the two in step.
            /// </summary>
            decimal? OrderFormsTotal { get; set; }
            DateTime? CustomTermEndDate { get; set; }
            DateTime? LastPaymentDate { get; set; }
            DateTime? OrderDate { get; set; }

            OrderStatusEnum StatusEnumObj { get; set; }


            List<MetadataValue> MetadataObjs { get; set; }
            List<MetadataValue> MetadataContentObjs { get; set; }
            [StringLength(64)]
            string CreatedChannel { get; set; }
            [StringLength(50)]
            string MetaContentType { get; set; }
            List<LabelsObj> LabelsObjs { get; set; }
            [StringLength(30)]
            string WorkflowState { get; set; }

            string TrackingNumber { get; set; }
            bool? IsSync { get; set; }
            IEnumerable<IOrderAddress> Addresses { get; }
            IEnumerable<IOrderForm> OrderForms { get; }

            Guid ApplicationId { set; get; }

            /// <summary>
            /// The audit members are read-only through this interface, so callers cannot set who
            /// made a change or when through it.
            /// </summary>
            Guid? CreatedByUserId { get; }
            Guid? LastModifiedByUserId { get; }
            DateTime? LastModifiedOnDate { get; }
            DateTime? CreatedOnDate { get; }


        }


}
