using System.Globalization;
using ShipLibraries.Models;

// Amounts print in euros, as the app shows them.
CultureInfo.CurrentCulture = new CultureInfo("el-GR");

var tax = new Tax { Name = "ΦΠΑ 24%", Rate = 24 };
var coffee = new Product { ID = Guid.NewGuid(), Name = "Freddo Espresso", Price1 = 3.10m, ByingTax = tax, SellingTax = tax };

// A receipt: a line set through the product, a line set through its net price with a line discount,
// a document discount and two payments.
var receipt = new Document { Discount = 0.50m };
receipt.ReceiptLines.Add(new DocumentLine { Product = coffee, Quantity = 2 });
receipt.ReceiptLines.Add(new DocumentLine { TaxRate = 24, NetPrice = 5m, Quantity = 1, Discount = 1.24m });
receipt.DocumentPayments.Add(new DocumentPayment { PaymentType = PaymentType.Cash, Amount = 10m });
receipt.DocumentPayments.Add(new DocumentPayment { PaymentType = PaymentType.CreditCard, Amount = 0.66m });
Console.WriteLine($"Receipt: initial {receipt.InitialAmount:C2}, net {receipt.NetAmount:C2}, VAT {receipt.TaxAmount:C2}, " +
    $"subtotal {receipt.SubTotalAmount:C2}, total {receipt.TotalAmount:C2}, payment {receipt.PaymentMethod}");

// A purchase invoice keeps its line amounts as given.
var invoice = new PurchaseInvoice { Discount = 4.60m };
invoice.PurchaseInvoiceLines.Add(new PurchaseInvoiceLine { ProductName = "Coffee beans", NetAmount = 50m, TaxAmount = 12m, TotalAmount = 62m });
invoice.PurchaseInvoiceLines.Add(new PurchaseInvoiceLine { ProductName = "Milk", NetAmount = 20m, TaxAmount = 2.60m, TotalAmount = 22.60m });
Console.WriteLine($"Purchase invoice: net {invoice.NetAmount:C2}, VAT {invoice.TaxAmount:C2}, " +
    $"subtotal {invoice.SubTotalAmount:C2}, total {invoice.TotalAmount:C2}");

var customer = new Customer { Name = "Γιώργος Παπαδόπουλος", MonthlyTurnover = 100m };
customer.AddTurnover(receipt.TotalAmount);
Console.WriteLine($"Customer {customer.Name}: monthly turnover {customer.MonthlyTurnover:C2}");
