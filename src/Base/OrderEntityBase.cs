/*
 * Base for order entities that keeps two lists of metadata values and exposes each as a JSON
 * string. The lists are the only state: Metadata and MetadataContent have no field of their own.
 * Each read serializes the current list and each write replaces it. A null list reads as a null
 * string, and a blank string clears the list.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Metadata;
using Newtonsoft.Json;
using System.Collections.Generic;
using GALREVAN.Framework.Entities.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.OrderService.Entities.Base
{
    public class OrderEntityBase : BaseEntity, IApplicationEntity, IMetadataContent, IMetadataContentObjs
    {
        public bool? IsSync { get; set; }
        /// <summary>
        /// Excluded from mapping; the Metadata string is its storable form.
        /// </summary>
        [NotMapped]
        public virtual List<MetadataValue> MetadataObjs { get; set; }
        public virtual string Metadata
        {
            get
            {
                return this.MetadataObjs != null ? JsonConvert.SerializeObject(this.MetadataObjs) : null;
            }
            set
            {
                // Whitespace-only input clears the list instead of reaching the JSON parser.
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.MetadataObjs = null;
                    return;
                }
                this.MetadataObjs = JsonConvert.DeserializeObject<List<MetadataValue>>(value);
            }
        }

        [NotMapped]
        public virtual List<MetadataValue> MetadataContentObjs { get; set; }
        public virtual string MetadataContent
        {
            get
            {
                return this.MetadataContentObjs != null ? JsonConvert.SerializeObject(this.MetadataContentObjs) : null;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.MetadataContentObjs = null;
                    return;
                }
                this.MetadataContentObjs = JsonConvert.DeserializeObject<List<MetadataValue>>(value);
            }
        }

        public virtual string MetaContentType { get; set; }

    }
}
