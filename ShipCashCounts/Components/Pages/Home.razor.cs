using Microsoft.AspNetCore.Components;

namespace ShipCashCounts.Components.Pages;

public partial class Home
{

}
