/*
 * Checks the rules shared by every metadata column serialized with Newtonsoft, reaching each
 * class's text property and its list property through reflection. Each data row names a class and
 * a text property. The Column helper builds the entity, seeds its list and returns both
 * properties, so every theory runs the same assertions on every row.
 */
using System.Reflection;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Base;
using Newtonsoft.Json;

namespace GALREVAN.OrderService.Entities.Tests;

/// <summary>
/// The rules every Newtonsoft metadata column rests on, for each class that writes its own.
/// </summary>
public class MetadataColumnTests
{
    /// <summary>
    /// The list property is found by appending "Objs" to the name, so "Metadata" pairs with
    /// MetadataObjs, and any new row must follow that naming.
    /// </summary>
    public static TheoryData<Type, string> Columns => new()
    {
        { typeof(BaseOrderEntity), "Metadata" },
        { typeof(BaseOrderEntity), "MetadataContent" },
        { typeof(BaseOrderFormEntity), "Metadata" },
        { typeof(BaseOrderFormEntity), "MetadataContent" },
        { typeof(BaseOrderAddressEntity), "MetadataContent" },
        { typeof(BaseOrderLineItemEntity), "MetadataContent" },
        { typeof(BaseOrderFormPaymentEntity), "MetadataContent" },
        { typeof(OrderFormPaymentTransactionControlEntity), "MetadataContent" },
        { typeof(TransactionControlPeriodEntity), "Metadata" },
        { typeof(TransactionControlPeriodEntity), "MetadataContent" },
        { typeof(OrderEntityBase), "Metadata" },
        { typeof(OrderEntityBase), "MetadataContent" },
    };

    /// <summary>
    /// Seeds the list with one entry, so a test can tell "cleared" or "left unchanged" apart from a
    /// list that was never set.
    /// </summary>
    private static (object Entity, PropertyInfo Text, PropertyInfo List) Column(Type type, string name)
    {
        var entity = Activator.CreateInstance(type)!;
        var list = new List<MetadataValue> { new MetadataValue { Key = "a", Value = "1" } };
        var listProperty = type.GetProperty(name + "Objs")!;
        listProperty.SetValue(entity, list);
        return (entity, type.GetProperty(name)!, listProperty);
    }

    [Theory]
    [MemberData(nameof(Columns))]
    public void BlankTextClearsTheListAndAnEmptyListGivesBrackets(Type type, string name)
    {
        var (entity, text, list) = Column(type, name);

        // Whitespace-only text counts as blank. It sets the list to null, and the text then reads
        // back null instead of "[]".
        text.SetValue(entity, "  ");
        Assert.Null(list.GetValue(entity));
        Assert.Null(text.GetValue(entity));

        list.SetValue(entity, new List<MetadataValue>());
        // An empty list is not the same as a null list: it serializes to "[]".
        Assert.Equal("[]", text.GetValue(entity));
    }

    [Theory]
    [MemberData(nameof(Columns))]
    public void MalformedJsonThrowsAndLeavesThePreviousList(Type type, string name)
    {
        var (entity, text, list) = Column(type, name);
        var previous = list.GetValue(entity);

        // PropertyInfo.SetValue wraps an exception thrown by the setter in
        // TargetInvocationException, so the JsonException is checked as the inner exception.
        var thrown = Assert.Throws<TargetInvocationException>(() => text.SetValue(entity, "[{\"Key\":"));

        Assert.IsAssignableFrom<JsonException>(thrown.InnerException);
        // A failed parse must not replace the list, so the text still serializes the seeded entry.
        Assert.Same(previous, list.GetValue(entity));
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"1\"}]", text.GetValue(entity));
    }
}
