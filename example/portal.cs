/*
 * Runs a minimal MVC web app whose home page renders the Navigation view component from the
 * referenced project, with the stub portal services registered for it.
 */
#:sdk Microsoft.NET.Sdk.Web
#:project ../src/WidgetModules/PortalModules.Navigation
#:property PublishAot=false
using GALREVAN.PortalMng.Business;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddMvc();
builder.Services.AddSingleton<INavigationPortalService, PortalService>();
builder.Services.AddSingleton<IPortalSettingService, PortalService>();
builder.Services.AddSingleton<IPluginCatalog, PluginCatalog>();
var app = builder.Build();
app.MapDefaultControllerRoute();
app.Run();

public class HomeController : Controller
{
    /// <summary>
    /// moduleConfig comes from the query string, since the default route has no segment for it.
    /// </summary>
    public IActionResult Index(string moduleConfig) => ViewComponent("Navigation", new { moduleConfig });
}
