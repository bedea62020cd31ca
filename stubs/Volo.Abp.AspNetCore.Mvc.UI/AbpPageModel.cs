// ABP Framework stand-in: AbpPageModel.
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.MultiTenancy;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

/// <summary>
/// Resolves both services from the request's services on each access.
/// </summary>
public abstract class AbpPageModel : PageModel
{
    public IObjectMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IObjectMapper>();
    public ICurrentTenant CurrentTenant => HttpContext.RequestServices.GetRequiredService<ICurrentTenant>();
}
