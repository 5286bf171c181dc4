/*
 * Renders the body of a dialog that shows one Z closure and the documents recorded under it, using
 * Radzen layout components. A centred bold header names the ship, the bar and the closure number.
 * Below it, a vertical stack holds one card per document. Each card shows the customer name when
 * there is one, then the net amount, tax, total and payment method. Nothing renders while ZClosure
 * is null, and the document stack is left out while Documents is null, so either parameter can
 * arrive before the other.
 */
using Microsoft.AspNetCore.Components;
using Radzen;
using Radzen.Blazor;
using ShipLibraries.Models;
namespace ShipCashCounts.Components.Pages
{
    /// <summary>
    /// ComponentBase supplies the parameter-setting and re-render cycle. This class only overrides
    /// BuildRenderTree, so all output is derived from the two parameters on each render.
    /// </summary>
    public class ZClosureDialog : ComponentBase
    {
        /// <summary>
        /// The closure whose header is shown. While it is null, BuildRenderTree emits nothing at
        /// all, even if Documents is set.
        /// </summary>
        [Parameter]
        public ZClosure? ZClosure { get; set; }

        /// <summary>
        /// The documents, shown as cards in list order. An empty list yields an empty stack, and
        /// null yields no stack.
        /// </summary>
        [Parameter]
        public List<ShipLibraries.Models.Document>? Documents { get; set; }

        [Inject]
        private DialogService DialogService { get; set; }

        /// <summary>
        /// The markup is built by nesting. Each Open/Close pair wraps one Radzen component, and its
        /// ChildContent is a RenderFragment lambda with its own builder. The first integer argument
        /// is a sequence number the renderer uses to match frames between renders, so each call
        /// site keeps a fixed number rather than a computed one.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            if (ZClosure != null)
            {
                // The header text is joined from five pieces. For example, ship "Aurora", bar
                // "Deck 5" and number 12 give "Aurora - Deck 5 - #12#".
                __builder.OpenComponent<Radzen.Blazor.RadzenRow>(0);
                // TypeCheck returns its argument unchanged; it only fixes the parameter's type as
                // Radzen.JustifyContent.
                __builder.AddComponentParameter(1, "JustifyContent", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.JustifyContent>(Radzen.JustifyContent.Center));
                __builder.AddComponentParameter(2, "Style", "width:100%");
                __builder.AddAttribute(3, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
                {
                    __builder2.OpenComponent<Radzen.Blazor.RadzenLabel>(4);
                    __builder2.AddComponentParameter(5, "Style", "font-weight:bold");
                    __builder2.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) =>
                    {
                        __builder3.AddContent(7, ZClosure.Bar.Ship.Name);
                        __builder3.AddContent(8, " - ");
                        __builder3.AddContent(9, ZClosure.Bar.Name);
                        __builder3.AddContent(10, " - #");
                        // The number is rendered through its string form, with no formatting or
                        // padding.
                        __builder3.AddContent(11, ZClosure.Number);
                        __builder3.AddContent(12, "#");
                    }
                    ));
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                // The header above is always shown once ZClosure is set; only the document list
                // depends on this check.
                if (Documents != null)
                {
                    __builder.OpenComponent<Radzen.Blazor.RadzenStack>(13);
                    __builder.AddComponentParameter(14, "Orientation", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.Orientation>(Radzen.Orientation.Vertical));
                    __builder.AddAttribute(15, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) =>
                    {
                        // The loop runs inside the stack's ChildContent, so every card reuses the
                        // same sequence numbers, 16 to 60. With no key set, the renderer pairs old
                        // and new cards by position when the list changes between renders.
                        foreach (var document in Documents)
                        {
                            __builder2.OpenComponent<Radzen.Blazor.RadzenCard>(16);
                            // The bottom margin spaces consecutive cards apart, since the stack
                            // itself is given no gap.
                            __builder2.AddComponentParameter(17, "Style", "width:100%; margin-bottom:5px;");
                            __builder2.AddAttribute(18, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) =>
                            {
                                // The customer row appears only when a customer is attached. Cards
                                // without one start directly with the net amount row.
                                if (document.Customer != null)
                                {
                                    __builder3.OpenComponent<Radzen.Blazor.RadzenRow>(19);
                                    __builder3.AddComponentParameter(20, "JustifyContent", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.JustifyContent>(Radzen.JustifyContent.Center));
                                    __builder3.AddComponentParameter(21, "Style", "width:100%");
                                    __builder3.AddAttribute(22, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                                    {
                                        __builder4.OpenComponent<Radzen.Blazor.RadzenLabel>(23);
                                        __builder4.AddAttribute(24, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                                        {
                                            __builder5.AddContent(25, document.Customer.Name);
                                        }
                                        ));
                                        __builder4.CloseComponent();
                                    }
                                    ));
                                    __builder3.CloseComponent();
                                }
                                __builder3.OpenComponent<Radzen.Blazor.RadzenRow>(26);
                                __builder3.AddComponentParameter(27, "JustifyContent", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.JustifyContent>(Radzen.JustifyContent.Start));
                                __builder3.AddComponentParameter(28, "Style", "width:100%");
                                __builder3.AddAttribute(29, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                                {
                                    __builder4.OpenComponent<Radzen.Blazor.RadzenLabel>(30);
                                    __builder4.AddAttribute(31, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                                    {
                                        // The Greek label is added as raw markup, so it is not
                                        // HTML-encoded. The document values next to each label go
                                        // through AddContent, which encodes them.
                                        __builder5.AddMarkupContent(32, "Καθ. Αξία: ");
                                        // C2 formats with the current culture's currency symbol
                                        // and two decimals. For example, 12.5 shows as 12.50 with
                                        // that culture's symbol and separators.
                                        __builder5.AddContent(33, document.NetAmount.ToString("C2"));
                                    }
                                    ));
                                    __builder4.CloseComponent();
                                }
                                ));
                                __builder3.CloseComponent();
                                // A whitespace text node between rows; it adds no visible content
                                // beyond the spacing HTML gives to whitespace.
                                __builder3.AddMarkupContent(34, "\r\n                    ");
                                __builder3.OpenComponent<Radzen.Blazor.RadzenRow>(35);
                                __builder3.AddComponentParameter(36, "JustifyContent", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.JustifyContent>(Radzen.JustifyContent.Start));
                                __builder3.AddComponentParameter(37, "Style", "width:100%");
                                __builder3.AddAttribute(38, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                                {
                                    __builder4.OpenComponent<Radzen.Blazor.RadzenLabel>(39);
                                    __builder4.AddAttribute(40, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                                    {
                                        __builder5.AddMarkupContent(41, "Φ.Π.Α.: ");
                                        // The tax uses the same current-culture currency format as
                                        // the net amount.
                                        __builder5.AddContent(42, document.TaxAmount.ToString("C2"));
                                    }
                                    ));
                                    __builder4.CloseComponent();
                                }
                                ));
                                __builder3.CloseComponent();
                                __builder3.AddMarkupContent(43, "\r\n                    ");
                                __builder3.OpenComponent<Radzen.Blazor.RadzenRow>(44);
                                __builder3.AddComponentParameter(45, "JustifyContent", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.JustifyContent>(Radzen.JustifyContent.Start));
                                __builder3.AddComponentParameter(46, "Style", "width:100%");
                                __builder3.AddAttribute(47, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                                {
                                    __builder4.OpenComponent<Radzen.Blazor.RadzenLabel>(48);
                                    __builder4.AddAttribute(49, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                                    {
                                        __builder5.AddMarkupContent(50, "Συν. Αξία: ");
                                        // The total is shown as the document stores it, not
                                        // computed here from net plus tax.
                                        __builder5.AddContent(51, document.TotalAmount.ToString("C2"));
                                    }
                                    ));
                                    __builder4.CloseComponent();
                                }
                                ));
                                __builder3.CloseComponent();
                                __builder3.AddMarkupContent(52, "\r\n                    ");
                                __builder3.OpenComponent<Radzen.Blazor.RadzenRow>(53);
                                __builder3.AddComponentParameter(54, "JustifyContent", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Radzen.JustifyContent>(Radzen.JustifyContent.Start));
                                __builder3.AddComponentParameter(55, "Style", "width:100%");
                                __builder3.AddAttribute(56, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) =>
                                {
                                    __builder4.OpenComponent<Radzen.Blazor.RadzenLabel>(57);
                                    __builder4.AddAttribute(58, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) =>
                                    {
                                        __builder5.AddMarkupContent(59, "Πληρωμή: ");
                                        // PaymentMethod is rendered through its string form, with
                                        // none of the currency formatting used above.
                                        __builder5.AddContent(60, document.PaymentMethod);
                                    }
                                    ));
                                    __builder4.CloseComponent();
                                }
                                ));
                                __builder3.CloseComponent();
                            }
                            ));
                            __builder2.CloseComponent();
                        }
                    }
                    ));
                    __builder.CloseComponent();
                }
            }
        }
    }
}
