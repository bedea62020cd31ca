/*
 * Builds and runs the Razor Pages web app on a SQLite WeighbridgeDbContext using the Default
 * connection string, creating the database at startup before any request is served.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Weighbridge.Records;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages().AddViewLocalization();
builder.Services.AddAbpStandIn()
    .AddDbContext<WeighbridgeDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Default")))
    .AddScoped<IWeighbridgeRecordAppService, WeighbridgeRecordAppService>();
var app = builder.Build();
// A scope is needed because AddDbContext registers the context as scoped.
using (var scope = app.Services.CreateScope())
    scope.ServiceProvider.GetRequiredService<WeighbridgeDbContext>().Database.EnsureCreated();
app.UseMultiTenancy();
app.MapRazorPages();
app.Run();
