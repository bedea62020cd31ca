// ABP Framework stand-in: abp-input, ASP.NET Core's input with a label.
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

/// <summary>
/// Renders through ASP.NET Core's input helper plus a label, with no wrapper div or validation
/// span, unlike ABP's.
/// </summary>
public class AbpInputTagHelper(IHtmlGenerator generator) : TagHelper
{
    public ModelExpression AspFor { get; set; }
    public string Label { get; set; }

    [ViewContext]
    public ViewContext ViewContext { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.TagName = "input";
        new InputTagHelper(generator) { For = AspFor, ViewContext = ViewContext }.Process(context, output);
        if (AspFor.Metadata.TemplateHint != "HiddenInput")
        {
            output.Attributes.Add("class", "form-control");
            output.PreElement.AppendHtml(generator.GenerateLabel(ViewContext, AspFor.ModelExplorer, AspFor.Name, Label, null));
        }
    }
}
