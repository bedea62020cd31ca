// ABP Framework stand-in: the page layout.
namespace Volo.Abp.AspNetCore.Mvc.UI.Layout;

public interface IPageLayout
{
    PageLayout Content { get; }
}

public class PageLayout : IPageLayout
{
    public PageLayout Content => this;
    public string Title { get; set; }
    public List<string> BreadCrumb { get; } = [];
}
