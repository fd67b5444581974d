using System;

namespace GALREVAN.OrderService.Entities.Enums
{
    /// <summary>
    /// Provides a list of transaction types.
    /// </summary>
    public enum TransactionTypeEnum
    {
        /// <summary>
        /// Each value is a distinct power of two; new members should keep that pattern.
        /// </summary>
        Undefined = 0,
        Authorization = 1,
        Capture = 2,
        Sale = 4,
        Void = 8,
        Credit = 16,
        Other = 32,
        /// <summary>
        /// Capture only.
        /// </summary>
        CaptureOnly = 64
    }
}
