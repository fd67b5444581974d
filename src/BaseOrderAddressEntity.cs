#nullable enable
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using GALREVAN.OrderService.Entities.Base;
using GALREVAN.OrderService.Entities.Interfaces;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.OrderService.Entities;

/// <summary>
/// BaseOrderAddressEntity
/// </summary>
public class BaseOrderAddressEntity: OrderEntityBase, IOrderAddress, IApplicationEntity, IMetadataContentObjs
{
    /// <summary>
    /// OrderId
    /// </summary>
    public virtual Guid OrderId { get; set; }
    /// <summary>
    /// OrderAddressId
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public virtual Guid OrderAddressId { get; set; }
    
    /// <summary>
    /// Name
    /// </summary>
    public virtual string? Name { get; set; }

    /// <summary>
    /// FirstName
    /// </summary>
    [StringLength(50)]
    public virtual string? FirstName { get; set; }

    /// <summary>
    /// LastName
    /// </summary>
    [StringLength(50)]
    public virtual string? LastName { get; set; }
    
    /// <summary>
    /// Line1
    /// </summary>
    [StringLength(200)]
    public virtual string? Line1 { get; set; }
    
    /// <summary>
    /// Line2
    /// </summary>
    [StringLength(200)]
    public virtual string? Line2 { get; set; }

    /// <summary>
    /// DaytimePhoneNumber
    /// </summary>
    [StringLength(30)]
    public string DaytimePhoneNumber { get; set; } = null!;
    
    /// <summary>
    /// EveningPhoneNumber
    /// </summary>
    [StringLength(30)]
    public string EveningPhoneNumber { get; set; } = null!;
    
    /// <summary>
    /// Email
    /// </summary>
    [StringLength(100)]
    public virtual string? Email { get; set; }
    
    /// <summary>
    /// FaxNumber
    /// </summary>
    [StringLength(30)]
    public string FaxNumber { get; set; } = null!;
    
    /// <summary>
    /// Organization
    /// </summary>
    [StringLength(100)]
    public virtual string? Organization { get; set; }
    
    /// <summary>
    /// TaxNo
    /// </summary>
    [StringLength(50)]
    public virtual string? TaxNo { get; set; }
    
    /// <summary>
    /// CountryId
    /// </summary>
    public virtual Guid? CountryId { get; set; }
    
    /// <summary>
    /// CountryCode
    /// </summary>
    [StringLength(5)]
    public virtual string? CountryCode { get; set; }
    
    /// <summary>
    /// CountryName
    /// </summary>
    [StringLength(100)]
    public virtual string? CountryName { get; set; }
    
    /// <summary>
    /// StateId
    /// </summary>
    public virtual Guid? StateId { get; set; }
    
    /// <summary>
    /// Province
    /// </summary>
    /// <remarks>
    /// Thành phố, Tỉnh
    /// </remarks>
    [StringLength(50)]
    public virtual string? Province { get; set; }
    
    /// <summary>
    /// ProvinceName
    /// </summary>
    /// <remarks>
    /// Thành phố, Tỉnh
    /// </remarks>
    [StringLength(50)]
    public virtual string? ProvinceName { get; set; }

    /// <summary>
    /// District
    /// </summary>
    /// <remarks>
    /// Mã Quận, Huyện
    /// </remarks>
    [StringLength(50)]
    public virtual string? District { get; set; }

    /// <summary>
    /// DistrictName
    /// </summary>
    /// <remarks>
    /// Tên Quận, Huyện
    /// </remarks>
    [StringLength(100)]
    public virtual string? DistrictName { get; set; }

    /// <summary>
    /// Ward
    /// </summary>
    /// <remarks>
    /// Phường, Xã
    /// </remarks>
    [StringLength(50)]
    public virtual string? Ward { get; set; }
    
    /// <summary>
    /// WardName
    /// </summary>
    /// <remarks>
    /// Phường, Xã
    /// </remarks>
    [StringLength(100)]
    public virtual string? WardName { get; set; }
    
    /// <summary>
    /// Street
    /// </summary>
    /// <remarks>
    /// Số nhà, Tên đường
    /// </remarks>
    [StringLength(200)]
    public virtual string? Street { get; set; }
    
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
        // MetadataContent is the stored column. It keeps no text of its own and is rebuilt from
        // MetadataContentObjs on every read, so changes made to the list are picked up by the next
        // read without touching this property.
        get
        {
            if(MetadataContentObjs != null)
            {
                // An empty list serializes to "[]", not null. Only a null list leaves the column
                // empty.
                return JsonConvert.SerializeObject(MetadataContentObjs);
            }
            return null;
        }
        // Assigning text here replaces MetadataContentObjs with a new list. A list reference taken
        // earlier is no longer the one this property reads from.
        set
        {
            // Null, empty and whitespace-only text all clear the list, so they read back as null
            // rather than "[]".
            if(string.IsNullOrWhiteSpace(value))
            {
                this.MetadataContentObjs = null;
                return;
            }
            // Text that is not a JSON array of MetadataValue makes Newtonsoft throw, and the
            // previous list stays in place. The JSON literal null yields a null list.
            this.MetadataContentObjs = JsonConvert.DeserializeObject<List<MetadataValue>>(value);
        }
        
    }
}
