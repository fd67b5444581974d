/*
 * Order status values; the numbers skip, so a cast from int can produce undeclared statuses.
 */
namespace GALREVAN.OrderService.Entities.Enums
{
    public enum OrderStatusEnum
    {
        Undefined = 0,
        OnHold = 1,
        PartiallyShipped = 2,
        InProgress = 3,
        Completed = 8,
        Confirmed = 11,
        Cancelled = 16,
        Denied = 20,
        OutOfDate = 27,
        AwaitingExchange=32
    }
}
