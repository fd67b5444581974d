// Stand-in for GALREVAN.Framework.Entities, the framework that the order entities are built on.
namespace GALREVAN.Framework.Entities
{
    /// <summary>
    /// A label attached to an entity. Its only constructor is the one JSON readers build it through,
    /// so a plain JSON string is not read as a label.
    /// </summary>
    public class LabelsObj
    {
        /// <summary>
        /// Creates a label from its id, code and name.
        /// </summary>
        public LabelsObj(string id, string code, string name)
        {
            Id = id;
            Code = code;
            Name = name;
        }

        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
    }
}
