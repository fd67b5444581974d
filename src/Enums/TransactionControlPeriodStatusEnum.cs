/*
 * Status of a transaction control period, held as its int Status.
 */
namespace GALREVAN.OrderService.Entities.Enums
{
    public enum TransactionControlPeriodStatusEnum
    {
        Undefined = 0,
        Processing = 2,
        Done = 4,
    }
}
