// ABP Framework stand-in: abp-card tags as Bootstrap's card divs.
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Card;

/// <summary>
/// Renders each card tag as a div classed with its name minus abp-.
/// </summary>
[HtmlTargetElement("abp-card")]
[HtmlTargetElement("abp-card-header")]
[HtmlTargetElement("abp-card-title")]
[HtmlTargetElement("abp-card-body")]
public class AbpCardTagHelper : TagHelper
{
    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        output.AddClass(context.TagName[4..], HtmlEncoder.Default);
        output.TagName = "div";
    }
}
