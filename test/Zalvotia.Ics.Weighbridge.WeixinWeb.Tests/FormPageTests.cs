/*
 * Integration tests that start the app on a new temporary SQLite file for each test, and seed
 * records for random tenants through a context taken from the app's services. They then drive the
 * form pages over HTTP. PostFormAsync fetches Step1 under the record's tenant to scrape the
 * antiforgery token, posts the four editable fields to the chosen page, and reloads the entity to
 * check the saved values and the Submitted state.
 */
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.Weighbridge.Records;

namespace Zalvotia.Ics.Weighbridge.WeixinWeb.Tests;

public class FormPageTests : IClassFixture<WebApplicationFactory<Program>>
{
    private const string Form = "/Weixin/Weighbridge/Form/";
    private readonly HttpClient _client;
    private readonly WeighbridgeDbContext _db;

    public FormPageTests(WebApplicationFactory<Program> factory)
    {
        var app = factory.WithWebHostBuilder(b => b.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName()));
        // Redirects are not followed, so a test can read the Location header of the Step1 post.
        _client = app.CreateClient(new() { AllowAutoRedirect = false });
        // This context is resolved outside any request, so the tenant middleware never sets a
        // tenant on it.
        _db = app.Services.CreateScope().ServiceProvider.GetRequiredService<WeighbridgeDbContext>();
    }

    private WeighbridgeRecord Add()
    {
        // A fresh tenant id gives each record an owner no other test uses; the weights 30.5 and
        // 12.25 make the Step2 check for 18.25.
        var record = _db.Add(new WeighbridgeRecord { TenantId = Guid.NewGuid(), VehicleNo = "V1", Weight1 = 30.5m, Weight2 = 12.25m, Image1 = "/1.jpg" }).Entity;
        _db.SaveChanges();
        return record;
    }

    private async Task<HttpResponseMessage> PostFormAsync(string page, WeighbridgeRecord record, Guid? tenant)
    {
        // The query ends in __tenant= so each call appends a tenant. A null tenant appends
        // nothing, and the empty value fails Guid parsing, so the request runs with no tenant.
        var query = $"?Id={record.Id}&__tenant=";
        var form = await _client.GetStringAsync(Form + "Step1" + query + record.TenantId);
        // The regex takes the value of the hidden input whose name ends in Token, and that
        // antiforgery token is sent back with the post.
        var response = await _client.PostAsync(Form + page + query + tenant, new FormUrlEncodedContent(
        [
            new("__RequestVerificationToken", Regex.Match(form, "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value),
            new("ViewModel.DriverPhone", "138"),
            new("ViewModel.GoodsName", "Coal"),
            new("ViewModel.ForwardingUnit", "Mill"),
            new("ViewModel.ReceivingUnit", "Port")
        ]));
        // The post changed the row through the app's own context, so the tracked entity must be
        // reread from the database.
        _db.Entry(record).Reload();
        // The form posts no State field, so the Submitted state must be set on the server.
        Assert.Equal(("138", "Coal", "Mill", "Port", WeighbridgeRecordStateEnum.Submitted), (record.DriverPhone, record.GoodsName, record.ForwardingUnit, record.ReceivingUnit, record.State));
        return response;
    }

    [Fact]
    public async Task Step1Get_ShowsTheRecordOfTheLinksTenantOnly()
    {
        var record = Add();
        Assert.Contains("V1", await _client.GetStringAsync(Form + $"Step1?Id={record.Id}&__tenant={record.TenantId}"));
        // Under another tenant the tenant filter hides the record, and the page must answer with
        // status 500.
        Assert.Equal(500, (int)(await _client.GetAsync(Form + $"Step1?Id={record.Id}&__tenant={Guid.NewGuid()}")).StatusCode);
    }

    [Fact]
    public async Task Step1Post_SavesTheFormAndRedirectsToSuccess()
    {
        var record = Add();
        Assert.Equal(Form + "Success", (await PostFormAsync("Step1", record, record.TenantId)).Headers.Location?.ToString());
    }

    [Fact]
    public async Task Step2Get_ShowsARecordOfAnyTenant()
    {
        // No __tenant is given, so the request has no tenant, yet the page must still find the
        // record.
        var html = await _client.GetStringAsync(Form + $"Step2?Id={Add().Id}");
        // 18.25 is 30.5 minus 12.25, the two seeded weights.
        Assert.Contains("18.25", html);
        // Image1's relative path must appear prefixed with a fixed host.
        Assert.Contains("src=\"http://localhost:7075/1.jpg\"", html);
    }

    [Fact]
    public async Task Step2Post_SavesThePostedFieldsAndShowsTheResult()
    {
        // This post carries no tenant, yet it must save, and the result page must show the posted
        // goods name.
        Assert.Contains("Coal", await (await PostFormAsync("Step2", Add(), null)).Content.ReadAsStringAsync());
    }

    [Theory]
    [InlineData("Success", "已提交")]
    [InlineData("Unkown", "未知的过磅记录")]
    public async Task Notices_AreShown(string page, string notice)
    {
        // Each page is fetched with no Id and no tenant and must contain its notice text.
        Assert.Contains(notice, await _client.GetStringAsync(Form + page));
    }
}
