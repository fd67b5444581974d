/*
 * Shows how an order and a payment turn typed values into stored column values and back. Typed
 * properties are set first and the column values derived from them are printed. Those same values
 * are then assigned to fresh entities, as if loaded from rows, and the typed properties rebuilt
 * from them are printed. The metadata and labels texts copied here come from non-empty lists, so
 * the loops over the loaded lists are not handed a null list, which blank text would give.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities;
using GALREVAN.OrderService.Entities.Enums;

// An order and a payment as a program sets them: typed values in, column texts out.
var order = new BaseOrderEntity
{
    StatusEnumObj = OrderStatusEnum.Confirmed,
    LabelsObjs = new List<LabelsObj> { new LabelsObj("1", "vip", "VIP customer") },
    MetadataObjs = new List<MetadataValue> { new MetadataValue { Key = "source", Value = "web" } }
};
// TransactionTypeObj is kept as the member name ("Capture") and StatusEnumObj as the member number
// (64 for Processed), as PaymentTests asserts.
var payment = new BaseOrderFormPaymentEntity
{
    TransactionTypeObj = TransactionTypeEnum.Capture,
    StatusEnumObj = PaymentStatusEnum.Processed
};

Console.WriteLine("Stored columns:");
// Prints the number stored for Confirmed, which is 11.
Console.WriteLine($"  Order.Status = {order.Status}");
Console.WriteLine($"  Order.LabelsJson = {order.LabelsJson}");
// Prints the JSON array of key/value objects, here [{"Key":"source","Value":"web"}].
Console.WriteLine($"  Order.Metadata = {order.Metadata}");
Console.WriteLine($"  Payment.TransactionType = {payment.TransactionType}");
Console.WriteLine($"  Payment.Status = {payment.Status}");

// The same texts loaded into fresh entities, as a program reading the rows would.
var loadedOrder = new BaseOrderEntity
{
    Status = order.Status,
    LabelsJson = order.LabelsJson,
    Metadata = order.Metadata
};
var loadedPayment = new BaseOrderFormPaymentEntity
{
    TransactionType = payment.TransactionType,
    Status = payment.Status
};

Console.WriteLine("Typed values read back:");
Console.WriteLine($"  Order.StatusEnumObj = {loadedOrder.StatusEnumObj}");
foreach (var label in loadedOrder.LabelsObjs)
{
    Console.WriteLine($"  Order label = {label.Id} / {label.Code} / {label.Name}");
}
foreach (var item in loadedOrder.MetadataObjs)
{
    Console.WriteLine($"  Order metadata = {item.Key}: {item.Value}");
}
Console.WriteLine($"  Payment.TransactionTypeObj = {loadedPayment.TransactionTypeObj}");
Console.WriteLine($"  Payment.StatusEnumObj = {loadedPayment.StatusEnumObj}");
