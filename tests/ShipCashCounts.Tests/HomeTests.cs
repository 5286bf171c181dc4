/*
 * Tests the Home page inside MainLayout with bUnit against a live ZReports server on loopback, and
 * tests ShipApiClient on its own. ZReportsServer hosts that server on real Kestrel so the client
 * makes real HTTP calls, and RenderHome registers services as Program does and points
 * ShipApi:BaseAddress at it. The UI tests render the page and reload a date range through Reload.
 * They then check the cards, the details dialog, or the error text shown when the server is
 * unreachable or stopped. The alias tells the ZReports Program apart from the app's own.
 */
extern alias ZReports;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using Bunit;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Radzen;
using ShipCashCounts.Components.Layout;
using ShipCashCounts.Components.Pages;
using ShipCashCounts.Services;
using Xunit;

namespace ShipCashCounts.Tests;

/// <summary>The ZReports stand-in, started on a free loopback port.</summary>
public sealed class ZReportsServer : IDisposable
{
    readonly WebApplicationFactory<ZReports::Program> factory = new();

    public ZReportsServer()
    {
        // Port 0 lets the OS pick a free port, and it must be set before StartServer.
        factory.UseKestrel(0);
        factory.StartServer();
        // Read after the server starts, so it holds the port actually bound.
        Address = factory.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
    }

    public string Address { get; }

    public void Dispose() => factory.Dispose();
}

/// <summary>
/// xUnit makes one instance per test, so each test has fresh services and JS interop. The el-GR
/// culture makes dates read as dd/MM/yyyy and amounts print as 34,72 €.
/// </summary>
public class HomeTests : BunitContext
{
    public HomeTests() => CultureInfo.CurrentCulture = new CultureInfo("el-GR");

    static IConfiguration Settings(string baseAddress) => new ConfigurationBuilder()
        .AddInMemoryCollection(new Dictionary<string, string?> { ["ShipApi:BaseAddress"] = baseAddress }).Build();

    /// <summary>Home inside MainLayout, with the services registered as Program registers them.</summary>
    IRenderedComponent<MainLayout> RenderHome(string baseAddress)
    {
        // Registrations must come before Render, which builds the service provider.
        Services.AddSingleton(Settings(baseAddress));
        Services.AddRadzenComponents();
        Services.AddScoped<ShipApiClient>();
        // Loose mode answers Radzen's JS calls that have no setup with defaults instead of
        // failing.
        JSInterop.Mode = JSRuntimeMode.Loose;
        var cut = Render<MainLayout>(p => p.Add(l => l.Body, b => { b.OpenComponent<Home>(0); b.CloseComponent(); }));
        cut.WaitForAssertion(() => Assert.Contains("Ανανέωση", cut.Markup));
        return cut;
    }

    /// <summary>Types the dates into the pickers (Radzen reads a picker's text through JS) and presses "Ανανέωση".</summary>
    void Reload(IRenderedComponent<MainLayout> cut, string from, string to)
    {
        // The picker reads its text through this call, so the result is set before each Change,
        // and the later setup wins for the second picker.
        JSInterop.Setup<string>("Radzen.getInputValue", _ => true).SetResult(from);
        cut.FindAll("input.rz-inputtext")[0].Change(from);
        JSInterop.Setup<string>("Radzen.getInputValue", _ => true).SetResult(to);
        cut.FindAll("input.rz-inputtext")[1].Change(to);
        cut.FindAll("button").First(b => b.TextContent.Contains("Ανανέωση")).Click();
        // Waits for closure #101#, which both tested ranges contain.
        cut.WaitForAssertion(() => Assert.Contains("#101#", cut.Markup));
    }

    static void OpenDetails(IRenderedComponent<MainLayout> cut, string number) =>
        cut.FindAll(".rz-card").First(c => c.TextContent.Contains(number)).QuerySelector("button")!.Click();

    [Fact]
    public void UnreachableServerShowsErrorAndLeavesWaitState()
    {
        // Binding port 0 and stopping at once yields a port nothing listens on, so the first load
        // is refused.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        var cut = RenderHome($"http://localhost:{port}");

        cut.WaitForAssertion(() => Assert.Contains("Error reloading data", cut.Markup));
        // The inputs are still rendered, which shows the page left its wait state after the error.
        Assert.NotEmpty(cut.FindAll("input.rz-inputtext"));
    }

    [Fact]
    public void ReloadListsTheRangeNewestFirst()
    {
        using var server = new ZReportsServer();
        var cut = RenderHome(server.Address);

        Reload(cut, "01/11/2026", "20/11/2026");

        // From 01/11 to 20/11 exactly two closures come back, newest date first.
        var cards = cut.FindAll(".rz-card").Select(c => c.TextContent).ToList();
        Assert.Equal(2, cards.Count);
        Assert.Contains("Aegean Star - Pool Bar - #55#", cards[0]);
        Assert.Contains("20/11/2026", cards[0]);
        Assert.Contains("Συνολική Αξία: 34,72 €", cards[0]);
        Assert.Contains("Κάρτα: 14,80 €", cards[0]);
        Assert.Contains("Aegean Star - Κεντρικό Bar - #101#", cards[1]);
    }

    [Fact]
    public void DetailsOpensTheClosuresReceipts()
    {
        using var server = new ZReportsServer();
        var cut = RenderHome(server.Address);
        Reload(cut, "01/11/2026", "30/11/2026");

        OpenDetails(cut, "#101#");

        cut.WaitForAssertion(() => Assert.Contains("Λεπτομέρεις Ζ", cut.Markup));
        var dialog = cut.Find(".rz-dialog");
        Assert.Contains("Aegean Star - Κεντρικό Bar - #101#", dialog.TextContent);
        var receipts = dialog.QuerySelectorAll(".rz-card").Select(c => c.TextContent).ToList();
        Assert.Equal(2, receipts.Count);
        Assert.Contains("Γιώργος Παπαδόπουλος", receipts[0]);
        Assert.Contains("Καθ. Αξία: 20,00 €", receipts[0]);
        Assert.Contains("Πληρωμή: Μετρητά", receipts[0]);
        Assert.Contains("Πληρωμή: Κάρτα", receipts[1]);
    }

    [Fact]
    public void DetailsOfAStoppedServerShowsError()
    {
        var server = new ZReportsServer();
        var cut = RenderHome(server.Address);
        Reload(cut, "01/11/2026", "30/11/2026");
        // The list is loaded and then the server stops, so only the details call fails.
        server.Dispose();

        OpenDetails(cut, "#101#");

        cut.WaitForAssertion(() => Assert.Contains("Error fetching closure details", cut.Markup));
        Assert.DoesNotContain("Λεπτομέρεις Ζ", cut.Markup);
    }

    [Fact]
    public async Task GetZClosureDetailsFindsOneClosureById()
    {
        using var server = new ZReportsServer();
        var client = new ShipApiClient(Settings(server.Address));

        var closure = await client.GetZClosureDetailsAsync(Guid.Parse("30000000-0000-0000-0000-000000000003"));
        Assert.Equal(12, closure!.Number);
        Assert.Equal("Ionian Wave", closure.Bar.Ship.Name);

        // An unknown id gets a 404, and the client throws a plain Exception carrying the reason
        // phrase, which ThrowsAsync matches by exact type.
        var error = await Assert.ThrowsAsync<Exception>(() => client.GetZClosureDetailsAsync(Guid.NewGuid()));
        Assert.Equal("Error fetching closure details: Not Found", error.Message);
    }
}
