/*
 * Starts the web app as interactive server-rendered Razor components with Radzen, setting Greek
 * culture on every thread first.
 */
using System.Globalization;
using Radzen;
using ShipCashCounts.Components;
using ShipCashCounts.Services;

CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("el-GR");

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddRazorComponents()
    .AddInteractiveServerComponents();
builder.Services.AddRadzenComponents();
// Scoped, so each circuit gets its own client.
builder.Services.AddScoped<ShipApiClient>();

var app = builder.Build();

app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>()
    .AddInteractiveServerRenderMode();

app.Run();
