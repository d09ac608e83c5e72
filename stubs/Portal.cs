// Stand-in for the GALREVAN portal and Weikio's plugin framework, which are not to be had here.
using GALREVAN.PortalMng.Business;
using GALREVAN.PortalModules.Base.Models;
using GALREVAN.WidgetMng.Entities;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Weikio.PluginFramework.Abstractions;

namespace Weikio.PluginFramework.Abstractions
{
    /// <summary>
    /// Empty in this stub, unlike Weikio's interface, which declares members for initializing the
    /// catalog and getting its plugins.
    /// </summary>
    public interface IPluginCatalog
    {
    }

    public class PluginCatalog : IPluginCatalog
    {
    }
}

namespace GALREVAN.WidgetMng.Entities
{
    public class PortalNavigationEntity
    {
        public Guid Id { get; set; }

        public Guid? ParentId { get; set; }

        public string Name { get; set; }

        public string Url { get; set; }

        public int Order { get; set; }
    }

    public class PortalSettingEntity
    {
        public string HomePageUrl { get; set; }
    }
}

namespace GALREVAN.PortalModules.Base.Models
{
    public class ModuleViewModel
    {
    }
}

namespace GALREVAN.PortalMng.Business
{
    public interface INavigationPortalService
    {
        Task<PortalNavigationEntity[]> GetNavigationsAsync(string applicationId, string menuCode);
    }

    public interface IPortalSettingService
    {
        Task<PortalSettingEntity> GetPortalSettingAsync(string applicationId);
    }

    public class PortalService(IConfiguration configuration) : INavigationPortalService, IPortalSettingService
    {
        public Task<PortalNavigationEntity[]> GetNavigationsAsync(string applicationId, string menuCode) =>
            Task.FromResult(configuration.GetSection($"{applicationId}:{menuCode}").Get<PortalNavigationEntity[]>() ?? []);

        public Task<PortalSettingEntity> GetPortalSettingAsync(string applicationId) =>
            Task.FromResult(configuration.GetSection(applicationId).Get<PortalSettingEntity>());
    }
}

namespace GALREVAN.PortalModules.Base.Business
{
    public abstract class BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService) : ViewComponent
    {
        public abstract Task<IViewComponentResult> InvokeAsync(string moduleConfig, string title);

        protected string GetApplicationId() => HttpContext.Request.Host.Host;

        protected Task<PortalSettingEntity> GetPortalSetting() => portalSettingService.GetPortalSettingAsync(GetApplicationId());

        protected string GetMetaFieldValue(string moduleConfig, string name) => JsonNode.Parse(moduleConfig)?[name]?.GetValue<string>();

        protected Task<ModuleViewModel> Process(string moduleConfig, string title) => Task.FromResult(new ModuleViewModel());

        protected string GetViewPath(ModuleViewModel moduleViewModel, string moduleName, string viewName) => $"~/Views/{moduleName}/{viewName}";
    }
}
