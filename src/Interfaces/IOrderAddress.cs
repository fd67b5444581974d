/*
 * Contract for an address attached to an order: contact fields, optional country and state ids
 * beside country code and name text, and the shared metadata and sync members.
 */
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using System;
using System.Collections.Generic;

namespace GALREVAN.OrderService.Entities.Interfaces
{
    public interface IOrderAddress : IApplicationEntity, IMetadataContentObjs
    {
        Guid OrderId { get; set; }
        Guid OrderAddressId { get; set; }

        string Name { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string Line1 { get; set; }
        string Line2 { get; set; }
        string DaytimePhoneNumber { get; set; }
        string EveningPhoneNumber { get; set; }
        string Email { get; set; }
        string FaxNumber { get; set; }
        string Organization { get; set; }
        string TaxNo { get; set; }
        /// <summary>
        /// Nullable, so an address can carry only codes and names without a country id.
        /// </summary>
        Guid? CountryId { set; get; }
        string CountryCode { get; set; }
        string CountryName { get; set; }
        Guid? StateId { set; get; }
        /// <summary>
        /// Province, District and Ward each come as a value plus a separate name string, and the
        /// interface leaves keeping each pair in agreement to the implementer.
        /// </summary>
        string Province { get; set; }
        string ProvinceName { get; set; }
        string District { get; set; }
        string DistrictName { get; set; }
        string Ward { get; set; }
        string WardName { get; set; }
        string Street { get; set; }

        bool? IsSync { get; set; }
        string MetaContentType { get; set; }
        List<MetadataValue> MetadataContentObjs { get; set; }
        Guid ApplicationId { get; set; }

    }
}
