/*
 * Tests order forms, addresses, line items and their shared OrderEntityBase. Each derived column
 * is set from its typed side and read back from the stored side. Several tests go through
 * IOrderAddress, ILineItem or OrderEntityBase instead of the concrete class, to show that the
 * interface members reach the same storage.
 */
using GALREVAN.Framework.Entities.Enums;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Base;
using GALREVAN.OrderService.Entities.Enums;
using GALREVAN.OrderService.Entities.Interfaces;

namespace GALREVAN.OrderService.Entities.Tests;

/// <summary>
/// Jobs 4, 5, 6 and 11: order forms, addresses, line items and the shared base.
/// </summary>
public class OrderPartsTests
{
    /// <summary>
    /// Every list built here has one entry with the value "v", so the expected JSON differs only in
    /// the key.
    /// </summary>
    private static List<MetadataValue> List(string key) => new() { new MetadataValue { Key = key, Value = "v" } };

    /// <summary>
    /// StatusEnum maps straight to its number: Activated is 1 and Deactivated is 0, and a stored 1
    /// reads back as Activated.
    /// </summary>
    [Fact]
    public void OrderFormStatusObjStoresActivatedAsOneAndDeactivatedAsZero()
    {
        var form = new BaseOrderFormEntity { StatusObj = StatusEnum.Activated };
        Assert.Equal(1, form.Status);
        form.StatusObj = StatusEnum.Deactivated;
        Assert.Equal(0, form.Status);

        var loaded = new BaseOrderFormEntity { Status = 1 };
        Assert.Equal(StatusEnum.Activated, loaded.StatusObj);
    }

    [Fact]
    public void OrderFormMetadataColumnsFollowTheirOwnLists()
    {
        var form = new BaseOrderFormEntity { MetadataObjs = List("a"), MetadataContentObjs = List("b") };
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"v\"}]", form.Metadata);
        Assert.Equal("[{\"Key\":\"b\",\"Value\":\"v\"}]", form.MetadataContent);

        // Loading only MetadataContent leaves MetadataObjs null, because the two columns do not
        // share a list.
        var loaded = new BaseOrderFormEntity { MetadataContent = form.MetadataContent };
        Assert.Equal("b", Assert.Single(loaded.MetadataContentObjs!).Key);
        Assert.Null(loaded.MetadataObjs);
    }

    /// <summary>
    /// Assigning new text builds a new list instead of changing the old one. The first list still
    /// holds only "a" after the text is replaced.
    /// </summary>
    [Fact]
    public void AddressMetadataContentIsTheJsonOfTheListAndTextReplacesIt()
    {
        var entity = new BaseOrderAddressEntity();
        IOrderAddress address = entity;
        var first = List("a");
        address.MetadataContentObjs = first;
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"v\"}]", entity.MetadataContent);

        entity.MetadataContent = "[{\"Key\":\"b\",\"Value\":\"w\"}]";

        Assert.NotSame(first, address.MetadataContentObjs);
        Assert.Equal(("b", "w"), (address.MetadataContentObjs[0].Key, address.MetadataContentObjs[0].Value));
        Assert.Equal("a", Assert.Single(first).Key);
    }

    /// <summary>
    /// Through ILineItem, OrderStatusObj writes the entity's Status: Completed stores 8, and a
    /// stored 20 reads back as Denied.
    /// </summary>
    [Fact]
    public void LineItemOrderStatusObjAndMetadataContentGoThroughTheInterface()
    {
        var entity = new BaseOrderLineItemEntity();
        ILineItem item = entity;
        item.OrderStatusObj = OrderStatusEnum.Completed;
        item.MetadataContentObjs = List("a");
        Assert.Equal(8, entity.Status);
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"v\"}]", entity.MetadataContent);

        ILineItem loaded = new BaseOrderLineItemEntity { Status = 20, MetadataContent = entity.MetadataContent };
        Assert.Equal(OrderStatusEnum.Denied, loaded.OrderStatusObj);
        Assert.Equal("a", Assert.Single(loaded.MetadataContentObjs).Key);
    }

    /// <summary>
    /// Adding to the list after it was assigned changes the Metadata text without a new assignment,
    /// so the text follows the list's current contents.
    /// </summary>
    [Fact]
    public void BaseMetadataIsKeptInStepThroughAnAddress()
    {
        OrderEntityBase address = new BaseOrderAddressEntity { MetadataObjs = List("a") };
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"v\"}]", address.Metadata);

        address.MetadataObjs!.Add(new MetadataValue { Key = "b", Value = "w" });
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"v\"},{\"Key\":\"b\",\"Value\":\"w\"}]", address.Metadata);

        // Text written by an address loads into a line item, because both go through the Metadata
        // members of the shared base.
        OrderEntityBase loaded = new BaseOrderLineItemEntity { Metadata = address.Metadata };
        Assert.Equal(2, loaded.MetadataObjs!.Count);
    }
}
