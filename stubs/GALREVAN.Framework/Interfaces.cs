// Stand-in for GALREVAN.Framework.Entities, the framework that the order entities are built on.
// Each interface names one member that its implementers hold.
using GALREVAN.Framework.Entities.Metadata;

namespace GALREVAN.Framework.Entities.Interfaces
{
    /// <summary>
    /// Marks a stored entity of the framework.
    /// </summary>
    public interface IBaseEntity
    {
    }

    /// <summary>
    /// An entity owned by an application.
    /// </summary>
    public interface IApplicationEntity
    {
        /// <summary>
        /// ApplicationId
        /// </summary>
        Guid ApplicationId { get; set; }
    }

    /// <summary>
    /// An entity with a Guid key.
    /// </summary>
    public interface IIdEntity
    {
        /// <summary>
        /// Id
        /// </summary>
        Guid Id { get; set; }
    }

    /// <summary>
    /// An entity with a name.
    /// </summary>
    public interface INameEntity
    {
        /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }
    }

    /// <summary>
    /// An entity with a description.
    /// </summary>
    public interface IDescriptionEntity
    {
        /// <summary>
        /// Description
        /// </summary>
        string Description { get; set; }
    }

    /// <summary>
    /// An entity with a stored integer status.
    /// </summary>
    public interface IStatusEntity
    {
        /// <summary>
        /// Status
        /// </summary>
        int Status { get; set; }
    }

    /// <summary>
    /// An entity that carries labels as objects.
    /// </summary>
    public interface ILabelObjectsEntity
    {
        /// <summary>
        /// LabelsObjs
        /// </summary>
        List<LabelsObj> LabelsObjs { get; set; }
    }

    /// <summary>
    /// An entity that moves through a workflow.
    /// </summary>
    public interface IWorkflow
    {
        /// <summary>
        /// WorkflowState
        /// </summary>
        string WorkflowState { get; set; }

        /// <summary>
        /// WorkflowStatus
        /// </summary>
        string WorkflowStatus { get; set; }
    }

    /// <summary>
    /// An entity with a stored metadata content text.
    /// </summary>
    public interface IMetadataContent
    {
        /// <summary>
        /// MetadataContent
        /// </summary>
        string MetadataContent { get; set; }
    }

    /// <summary>
    /// An entity with a metadata content list.
    /// </summary>
    public interface IMetadataContentObjs
    {
        /// <summary>
        /// MetadataContentObjs
        /// </summary>
        List<MetadataValue> MetadataContentObjs { get; set; }
    }

    /// <summary>
    /// An entity with a display order.
    /// </summary>
    public interface IOrderEntity
    {
        /// <summary>
        /// Order
        /// </summary>
        int? Order { get; set; }
    }

    /// <summary>
    /// An entity that can be switched on and off.
    /// </summary>
    public interface IIsActiveEntity
    {
        /// <summary>
        /// IsActive
        /// </summary>
        bool IsActive { get; set; }
    }

    /// <summary>
    /// An entity with an image.
    /// </summary>
    public interface IImageEntity
    {
        /// <summary>
        /// ImageUrl
        /// </summary>
        string ImageUrl { get; set; }
    }
}
