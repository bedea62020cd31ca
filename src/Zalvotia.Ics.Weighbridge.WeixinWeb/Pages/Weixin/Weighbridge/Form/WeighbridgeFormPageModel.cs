/*
 * Base page model for the weighbridge form pages; TenantId stays null until InitAsync copies the
 * current request's tenant id into it.
 */
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weighbridge.WeixinWeb.Pages.Weixin.Weighbridge.Form;

public abstract class WeighbridgeFormPageModel : AbpPageModel
{
    public Guid? TenantId { get; set; }

    protected Task InitAsync()
    {
        TenantId = CurrentTenant.Id;
        return Task.CompletedTask;
    }
}
