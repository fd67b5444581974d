namespace GALREVAN.OrderService.Entities.Enums
{
    /// <summary>
    /// Provides a list of payment statuses.
    /// </summary>
    public enum PaymentStatusEnum
    {
        /// <summary>
        /// "Undefined".
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// "Pending".
        /// </summary>
        Pending = 1,
        /// <summary>
        /// "Processing".
        /// </summary>
        Processing = 32,
        /// <summary>
        /// "Failed".
        /// </summary>
        Failed = 36,
        /// <summary>
        /// "Processed".
        /// </summary>
        Processed = 64,
        /// <summary>
        /// "Confirmed".
        /// </summary>
        Confirmed = 95
    }
}
