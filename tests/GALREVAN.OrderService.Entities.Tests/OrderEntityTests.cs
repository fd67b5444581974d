/*
 * Tests the order entity's three derived columns. The status is stored as an enum number. Metadata
 * and MetadataContent are two separate JSON lists. LabelsJson is read from two JSON shapes. Each
 * test sets one side, checks the other, then loads the stored value into a fresh entity to confirm
 * the round trip.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Enums;

namespace GALREVAN.OrderService.Entities.Tests;

/// <summary>
/// Jobs 1 to 3: the order's status, its two metadata columns and its labels.
/// </summary>
public class OrderEntityTests
{
    /// <summary>
    /// The status is kept as the enum's number: Confirmed writes 11, and a stored 16 reads back as
    /// Cancelled.
    /// </summary>
    [Fact]
    public void StatusEnumObjStoresTheMemberNumberAndReadsItBack()
    {
        var order = new BaseOrderEntity { StatusEnumObj = OrderStatusEnum.Confirmed };
        Assert.Equal(11, order.Status);

        var loaded = new BaseOrderEntity { Status = 16 };
        Assert.Equal(OrderStatusEnum.Cancelled, loaded.StatusEnumObj);
    }

    /// <summary>
    /// Loading only Metadata leaves MetadataContent and its list null, so neither column is filled
    /// from the other.
    /// </summary>
    [Fact]
    public void MetadataAndMetadataContentAreIndependentJsonColumns()
    {
        var order = new BaseOrderEntity
        {
            MetadataObjs = new List<MetadataValue> { new MetadataValue { Key = "a", Value = "1" } },
            MetadataContentObjs = new List<MetadataValue> { new MetadataValue { Key = "b", Value = "2" } }
        };
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"1\"}]", order.Metadata);
        Assert.Equal("[{\"Key\":\"b\",\"Value\":\"2\"}]", order.MetadataContent);

        var loaded = new BaseOrderEntity { Metadata = order.Metadata };
        Assert.Equal("a", Assert.Single(loaded.MetadataObjs!).Key);
        Assert.Null(loaded.MetadataContentObjs);
        Assert.Null(loaded.MetadataContent);
    }

    /// <summary>
    /// A null entry in the list is left out of the JSON, so only two labels come back.
    /// </summary>
    [Fact]
    public void LabelsJsonDropsNullLabelsAndReadsTheObjectsBack()
    {
        var order = new BaseOrderEntity
        {
            LabelsObjs = new List<LabelsObj> { new LabelsObj("1", "vip", "VIP"), null!, new LabelsObj("2", "new", "New") }
        };
        Assert.Equal("[{\"Id\":\"1\",\"Code\":\"vip\",\"Name\":\"VIP\"},{\"Id\":\"2\",\"Code\":\"new\",\"Name\":\"New\"}]", order.LabelsJson);

        var loaded = new BaseOrderEntity { LabelsJson = order.LabelsJson };
        Assert.Collection(loaded.LabelsObjs!,
            l => Assert.Equal(("1", "vip", "VIP"), (l.Id, l.Code, l.Name)),
            l => Assert.Equal(("2", "new", "New"), (l.Id, l.Code, l.Name)));
    }

    /// <summary>
    /// A plain array of strings is still read: each string becomes a label whose id, code and name
    /// are all that string.
    /// </summary>
    [Fact]
    public void LabelsJsonReadsTheOlderStringArrayAsOneLabelPerString()
    {
        var order = new BaseOrderEntity { LabelsJson = "[\"vip\",\"new\"]" };

        Assert.Collection(order.LabelsObjs!,
            l => Assert.Equal(("vip", "vip", "vip"), (l.Id, l.Code, l.Name)),
            l => Assert.Equal(("new", "new", "new"), (l.Id, l.Code, l.Name)));
    }

    /// <summary>
    /// Text that is not JSON, a single object instead of an array, or blank text all end up as no
    /// labels, and the labels set before are discarded.
    /// </summary>
    [Theory]
    [InlineData("not json")]
    [InlineData("{\"Id\":\"1\"}")]
    [InlineData("   ")]
    public void LabelsJsonOfNeitherShapeOrBlankReadsAsNoLabels(string text)
    {
        var order = new BaseOrderEntity { LabelsObjs = new List<LabelsObj> { new LabelsObj("1", "vip", "VIP") } };

        order.LabelsJson = text;

        Assert.Null(order.LabelsObjs);
        Assert.Null(order.LabelsJson);
    }
}
