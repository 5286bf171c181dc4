/*
 * Checks the model arithmetic with small decimal cases: document totals under line and document
 * discounts, payment labels, how a line takes price and rate from a product or a net price,
 * purchase invoice sums and customer turnover.
 */
using ShipLibraries.Models;
using Xunit;

namespace ShipCashCounts.Tests;

public class DocumentTests
{
    [Fact]
    public void AmountsApplyLineAndDocumentDiscounts()
    {
        var document = new Document { Discount = 2m };
        document.ReceiptLines.Add(new DocumentLine { Quantity = 2, Price = 12.40m, TaxRate = 24 });
        document.ReceiptLines.Add(new DocumentLine { Quantity = 1, Price = 6.20m, TaxRate = 24, Discount = 1.24m });

        // 2 × 12.40 + 6.20 = 31.00, and less the 1.24 line discount that gives 29.76 gross, split
        // at 24% into 24.00 net and 5.76 VAT. The 2.00 document discount comes off only the total,
        // giving 27.76.
        Assert.Equal(31.00m, document.InitialAmount);
        Assert.Equal(24.00m, document.NetAmount);
        Assert.Equal(5.76m, document.TaxAmount);
        Assert.Equal(29.76m, document.SubTotalAmount);
        Assert.Equal(27.76m, document.TotalAmount);
    }

    [Theory]
    [InlineData("N/A")]
    [InlineData("Μετρητά", PaymentType.Cash)]
    [InlineData("Κάρτα", PaymentType.CreditCard)]
    [InlineData("Πολλαπλοί Τρόποι Πληρωμής", PaymentType.Cash, PaymentType.CreditCard)]
    public void PaymentMethodIsLabelledByPayments(string label, params PaymentType[] types)
    {
        var document = new Document();
        foreach (var type in types)
            document.DocumentPayments.Add(new DocumentPayment { PaymentType = type });

        // With no payments the label is N/A, one payment gives its type's name, and two types give
        // the multiple-methods label.
        Assert.Equal(label, document.PaymentMethod);
        if (types.Length == 1)
            Assert.Equal(label, document.DocumentPayments.Single().PaymentTypeName);
    }
}

public class DocumentLineTests
{
    [Fact]
    public void ProductSetsPriceAndRateUnlessItIsTheSame()
    {
        // The rate comes from ByingTax, the only tax set here.
        var product = new Product { ID = Guid.NewGuid(), Price1 = 3.39m, ByingTax = new Tax { Rate = 13 } };
        var line = new DocumentLine { Product = product };
        Assert.Equal(product.ID, line.ProductID);
        Assert.Equal(3.39m, line.Price);
        Assert.Equal(13m, line.TaxRate);

        line.Price = 3m;
        // Assigning the same product again leaves the hand-set price of 3.
        line.Product = product;
        Assert.Equal(3m, line.Price);

        // Clearing the product zeroes the id, the price and the rate.
        line.Product = null;
        Assert.Equal(Guid.Empty, line.ProductID);
        Assert.Equal(0m, line.Price);
        Assert.Equal(0m, line.TaxRate);
    }

    [Fact]
    public void NetPriceSetsGrossPrice()
    {
        var line = new DocumentLine { TaxRate = 24, NetPrice = 10m };

        // 10 net × 1.24 = 12.40 gross.
        Assert.Equal(12.40m, line.Price);
        Assert.Equal(24m, line.TaxRatePercentage);
    }

    [Fact]
    public void AmountsSubtractLineDiscount()
    {
        var line = new DocumentLine { Quantity = 2, Price = 12.40m, TaxRate = 24, Discount = 2.48m };

        // 2 × 12.40 = 24.80, less 2.48 = 22.32, and 22.32 / 1.24 gives 18.00 net and 4.32 VAT.
        Assert.Equal(24.80m, line.InitialAmount);
        Assert.Equal(22.32m, line.TotalAmount);
        Assert.Equal(18.00m, line.NetAmount);
        Assert.Equal(4.32m, line.TaxAmount);
    }
}

public class PurchaseAndCustomerTests
{
    [Fact]
    public void PurchaseInvoiceTotalsItsLinesLessDiscount()
    {
        var invoice = new PurchaseInvoice { Discount = 4.60m };
        invoice.PurchaseInvoiceLines.Add(new PurchaseInvoiceLine { NetAmount = 50m, TaxAmount = 12m, TotalAmount = 62m });
        invoice.PurchaseInvoiceLines.Add(new PurchaseInvoiceLine { NetAmount = 20m, TaxAmount = 2.60m, TotalAmount = 22.60m });

        // Line amounts are summed as given: net 70, VAT 14.60 and subtotal 84.60, and less the
        // 4.60 discount that gives 80.
        Assert.Equal(70m, invoice.NetAmount);
        Assert.Equal(14.60m, invoice.TaxAmount);
        Assert.Equal(84.60m, invoice.SubTotalAmount);
        Assert.Equal(80m, invoice.TotalAmount);
    }

    [Fact]
    public void AddTurnoverAddsAndStamps()
    {
        var customer = new Customer { MonthlyTurnover = 100m };
        var before = DateTime.Now;

        customer.AddTurnover(10.66m);

        // 100 + 10.66 = 110.66, and LastUpdated is checked only against a time taken before the
        // call.
        Assert.Equal(110.66m, customer.MonthlyTurnover);
        Assert.True(customer.LastUpdated >= before);
    }
}
