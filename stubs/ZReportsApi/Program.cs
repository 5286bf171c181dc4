// Stand-in for the ZReports HTTP API that ShipApiClient calls, which can't be had here. It serves the
// three calls the app makes from zreports.json, read into the ShipLibraries.Models types. It checks no
// ApiKey: sign-in is not rebuilt.
using System.Text.Json;
using ShipLibraries.Models;

var app = WebApplication.CreateBuilder(args).Build();

var data = JsonSerializer.Deserialize<ZReportsData>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "zreports.json")),
    new JsonSerializerOptions(JsonSerializerDefaults.Web))!;
foreach (var bar in data.Bars) bar.Ship = data.Ships.Single(s => s.ID == bar.ShipID);
foreach (var closure in data.ZClosures) closure.Bar = data.Bars.Single(b => b.ID == closure.BarID);

app.MapGet("/api/mobile/getzclosures", (DateTime from, DateTime to) =>
    data.ZClosures.Where(z => z.Date.Date >= from.Date && z.Date.Date <= to.Date));
app.MapGet("/api/mobile/getzclosuredetails", (Guid zClosureId) =>
    data.ZClosures.FirstOrDefault(z => z.ID == zClosureId) is { } closure ? Results.Ok(closure) : Results.NotFound());
app.MapGet("/api/mobile/getdocumentsbyz", (Guid zClosureId) =>
    data.Documents.Where(d => d.ZClosureID == zClosureId));

app.Run();

record ZReportsData(List<Ship> Ships, List<Bar> Bars, List<ZClosure> ZClosures, List<Document> Documents);
