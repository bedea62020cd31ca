/*
 * Confirmation page that Step1 redirects to after saving; its GET handler loads nothing.
 */
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Weighbridge.WeixinWeb.Pages.Weixin.Weighbridge.Form
{
    public class SuccessModel : AbpPageModel
    {
        public Task OnGetAsync()
        {
            return Task.CompletedTask;
        }
    }
}
