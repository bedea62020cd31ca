// ABP Framework stand-in: its services, and the tenant of each request.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Layout;
using Volo.Abp.AspNetCore.Mvc.UI.Theming;
using Volo.Abp.Data;
using Volo.Abp.MultiTenancy;
using Volo.Abp.ObjectMapping;

namespace Microsoft.AspNetCore.Builder;

/// <summary>
/// Reads the tenant only from a __tenant query Guid, else none; ABP also resolves names, headers
/// and cookies.
/// </summary>
public static class AbpStandInExtensions
{
    public static IServiceCollection AddAbpStandIn(this IServiceCollection services) => services
        .AddScoped<ICurrentTenant, CurrentTenant>()
        .AddScoped<IDataFilter, DataFilter>()
        .AddScoped<IPageLayout, PageLayout>()
        .AddSingleton<IThemeManager, ThemeManager>()
        .AddSingleton<IObjectMapper, ObjectMapper>();

    public static IApplicationBuilder UseMultiTenancy(this IApplicationBuilder app) => app.Use(async (context, next) =>
    {
        using var tenant = context.RequestServices.GetRequiredService<ICurrentTenant>().Change(Guid.TryParse(context.Request.Query["__tenant"], out var id) ? id : null);
        await next(context);
    });
}
