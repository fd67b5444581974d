/*
 * Entity for a named period between FromDate and ToDate. Its status is stored as an int and
 * exposed through a typed enum view. It also holds two metadata lists stored as JSON strings and
 * four nullable file flags. StatusEnumObj reads and writes Status, so the int is the only state
 * behind it. The metadata pair works like OrderEntityBase: the NotMapped lists hold the data, and
 * the string properties serialize or parse them on each access.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.OrderService.Entities
{
    public class TransactionControlPeriodEntity : BaseEntity, IApplicationEntity, IMetadataContent, IMetadataContentObjs, IIdEntity, INameEntity
    {
        /// <summary>
        /// The store generates this key on insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        public virtual string Type { get; set; }

        [Required]
        [StringLength(255)]
        public virtual string Name { get; set; }

        [Required]
        public virtual DateTime FromDate { get; set; }

        /// <summary>
        /// Both dates are required, but nothing here checks that FromDate is not after ToDate.
        /// </summary>
        [Required]
        public virtual DateTime ToDate { get; set; }

        [NotMapped]
        public virtual TransactionControlPeriodStatusEnum StatusEnumObj
        {
            get
            {
                try
                {
                    // A cast from int to an enum accepts any number, so a stored value outside the
                    // declared members is checked here and reads as Undefined.
                    return Enum.IsDefined((TransactionControlPeriodStatusEnum)Status) ? (TransactionControlPeriodStatusEnum)Status : TransactionControlPeriodStatusEnum.Undefined;
                }
                catch
                {
                    // Any exception from the check also yields Undefined, so the getter does not
                    // throw.
                    return TransactionControlPeriodStatusEnum.Undefined;
                }
            }
            set
            {
                // Writes the raw number, so an undeclared value survives. Setting
                // (TransactionControlPeriodStatusEnum)3 stores 3, which reads back as Undefined,
                // while 4 reads back as Done.
                Status = (int)value;
            }
        }
        public virtual int Status { get; set; }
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
                // A blank string clears the list, while malformed JSON throws from the
                // deserializer.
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

        [StringLength(50)]
        public virtual string MetaContentType { get; set; }
        /// <summary>
        /// Nullable flags, so an unset value stays distinct from false.
        /// </summary>
        public virtual bool? IsCompletedUploadFile { get; set; }
        public virtual bool? IsErrorUploadFile { get; set; }
        public virtual bool? IsAllowToUploadFile { get; set; }
        public virtual bool? IsAllowToDownloadFile { get; set; }


    }
}
