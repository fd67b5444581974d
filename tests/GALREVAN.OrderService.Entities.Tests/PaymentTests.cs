/*
 * Tests payments, payment providers, transaction control periods and control records. Payments
 * store the transaction type by name and the status by number. Providers serialize their metadata
 * with System.Text.Json instead of Newtonsoft, so their escaping, exception type and name matching
 * differ from the other entities.
 */
using System.Text.Json;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.OrderService.Entities.Enums;
using GALREVAN.OrderService.Entities.Interfaces;

namespace GALREVAN.OrderService.Entities.Tests;

/// <summary>
/// Jobs 7 to 10: payments, payment providers, transaction control periods and records.
/// </summary>
public class PaymentTests
{
    /// <summary>
    /// Builds a one-entry list with the value "v", so assertions differ only by key.
    /// </summary>
    private static List<MetadataValue> List(string key) => new() { new MetadataValue { Key = key, Value = "v" } };

    /// <summary>
    /// Through IPayment, the transaction type is stored as its member name and the status as its
    /// number. Processed writes 64, "Void" reads back as Void, and a stored 36 reads back as
    /// Failed.
    /// </summary>
    [Fact]
    public void PaymentKeepsTransactionTypeByNameAndStatusByNumberThroughTheInterface()
    {
        var entity = new BaseOrderFormPaymentEntity();
        IPayment payment = entity;
        payment.TransactionTypeObj = TransactionTypeEnum.Capture;
        payment.StatusEnumObj = PaymentStatusEnum.Processed;
        payment.MetadataContentObjs = List("a");
        Assert.Equal("Capture", payment.TransactionType);
        Assert.Equal(64, entity.Status);
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"v\"}]", entity.MetadataContent);

        IPayment loaded = new BaseOrderFormPaymentEntity { TransactionType = "Void", Status = 36, MetadataContent = entity.MetadataContent };
        Assert.Equal(TransactionTypeEnum.Void, loaded.TransactionTypeObj);
        Assert.Equal(PaymentStatusEnum.Failed, loaded.StatusEnumObj);
        Assert.Equal("a", Assert.Single(loaded.MetadataContentObjs).Key);
    }

    /// <summary>
    /// Reading the transaction type accepts a member number ("2" gives Capture) and matches names
    /// with exact case only. A lowercase name, an unknown name, empty text and null all read as
    /// Undefined.
    /// </summary>
    [Theory]
    [InlineData("2", TransactionTypeEnum.Capture)]
    [InlineData("capture", TransactionTypeEnum.Undefined)]
    [InlineData("Refund", TransactionTypeEnum.Undefined)]
    [InlineData("", TransactionTypeEnum.Undefined)]
    [InlineData(null, TransactionTypeEnum.Undefined)]
    public void TransactionTypeParsesCaseSensitivelyWithDigitsAndUndefinedOtherwise(string? text, TransactionTypeEnum expected)
    {
        IPayment payment = new BaseOrderFormPaymentEntity { TransactionType = text };

        Assert.Equal(expected, payment.TransactionTypeObj);
    }

    [Fact]
    public void PaymentProviderMetadataContentIsSystemTextJson()
    {
        var provider = new PaymentProviderEntity { MetadataContentObjs = List("<a>") };
        // System.Text.Json escapes '<' by default, where Newtonsoft would not.
        Assert.Equal("[{\"Key\":\"\\u003Ca\\u003E\",\"Value\":\"v\"}]", provider.MetadataContent);

        var loaded = new PaymentProviderEntity { MetadataContent = provider.MetadataContent };
        Assert.Equal("<a>", Assert.Single(loaded.MetadataContentObjs!).Key);
        loaded.MetadataContent = " ";
        Assert.Null(loaded.MetadataContentObjs);
    }

    /// <summary>
    /// This JsonException is the System.Text.Json type. ThrowsAny is used because the thrown
    /// exception may be a subclass of it.
    /// </summary>
    [Fact]
    public void PaymentProviderThrowsJsonExceptionAndMatchesNamesCaseSensitively()
    {
        var provider = new PaymentProviderEntity { MetadataContentObjs = List("a") };
        var previous = provider.MetadataContentObjs;

        Assert.ThrowsAny<JsonException>(() => provider.MetadataContent = "[{\"Key\":");
        Assert.Same(previous, provider.MetadataContentObjs);

        // Property names must match exactly: "key" does not bind to Key, so Key stays null while
        // Value is still read.
        provider.MetadataContent = "[{\"key\":\"a\",\"Value\":\"v\"}]";
        var item = Assert.Single(provider.MetadataContentObjs!);
        Assert.Null(item.Key);
        Assert.Equal("v", item.Value);
    }

    /// <summary>
    /// The period's status is numeric: Done stores 4 and a stored 2 reads back as Processing.
    /// Loading only Metadata leaves MetadataContent null.
    /// </summary>
    [Fact]
    public void TransactionControlPeriodStatusAndMetadataColumns()
    {
        var period = new TransactionControlPeriodEntity
        {
            StatusEnumObj = TransactionControlPeriodStatusEnum.Done,
            MetadataObjs = List("a"),
            MetadataContentObjs = List("b")
        };
        Assert.Equal(4, period.Status);
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"v\"}]", period.Metadata);
        Assert.Equal("[{\"Key\":\"b\",\"Value\":\"v\"}]", period.MetadataContent);

        var loaded = new TransactionControlPeriodEntity { Status = 2, Metadata = period.Metadata };
        Assert.Equal(TransactionControlPeriodStatusEnum.Processing, loaded.StatusEnumObj);
        Assert.Equal("a", Assert.Single(loaded.MetadataObjs).Key);
        Assert.Null(loaded.MetadataContent);
    }

    /// <summary>
    /// A control record uses the same status numbers as a payment. Processed stores 64 on both, and
    /// a stored 95 reads back as Confirmed.
    /// </summary>
    [Fact]
    public void TransactionControlRecordUsesThePaymentStatusNumbers()
    {
        var payment = new BaseOrderFormPaymentEntity { StatusEnumObj = PaymentStatusEnum.Processed };
        var control = new OrderFormPaymentTransactionControlEntity { StatusEnumObj = PaymentStatusEnum.Processed, MetadataContentObjs = List("a") };
        Assert.Equal(64, control.Status);
        Assert.Equal(payment.Status, control.Status);
        Assert.Equal("[{\"Key\":\"a\",\"Value\":\"v\"}]", control.MetadataContent);

        var loaded = new OrderFormPaymentTransactionControlEntity { Status = 95, MetadataContent = control.MetadataContent };
        Assert.Equal(PaymentStatusEnum.Confirmed, loaded.StatusEnumObj);
        Assert.Equal("a", Assert.Single(loaded.MetadataContentObjs!).Key);
    }
}
