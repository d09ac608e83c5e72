/*
 * Renders a navigation widget. It loads the portal setting and the navigation entries for the
 * current application and for the menu code found in the module configuration. It keeps the
 * top-level entries sorted by Order and passes them, the full list and the home page URL to the
 * view that GetViewPath picks.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using GALREVAN.PortalModules.Base.Business;
using GALREVAN.PortalModules.Navigation.Models;
using GALREVAN.PortalMng.Business;
using System.ComponentModel.DataAnnotations;
using Weikio.PluginFramework.Abstractions;
using System;
using System.Threading.Tasks;
using System.Linq;
using GALREVAN.WidgetMng.Entities;

namespace GALREVAN.PortalModules.Navigation.Components
{
    public class NavigationViewComponent : BaseModuleComponent
    {
        private readonly INavigationPortalService _navigationService;
       
        public NavigationViewComponent(INavigationPortalService navigationService, 
            IServiceProvider serviceProvider,
            IPluginCatalog pluginCatalog,
            IPortalSettingService portalSettingService) : 
            base (serviceProvider, pluginCatalog, portalSettingService)
        {
            _navigationService = navigationService;
        }

        public async override Task<IViewComponentResult> InvokeAsync(string moduleConfig, string title)
        {
            var portalSetting = await GetPortalSetting();

            string menuCode = GetMetaFieldValue(moduleConfig, "MenuCode");

            var menuList = await _navigationService.GetNavigationsAsync(GetApplicationId(), menuCode);

            // Entries with no ParentId are the roots, and OrderBy is stable, so roots with equal
            // Order keep their fetched order. Child entries appear only in MenuList, where
            // NavigationHelper.GetMenuChild can find them.
            var menuParents = menuList.Where(x => !x.ParentId.HasValue).OrderBy(x => x.Order).ToList();

            var moduleViewModel = await Process(moduleConfig, title);

            var model = new NavigationViewModel
            {
                HomePageUrl = portalSetting.HomePageUrl,
                ModuleViewModels = moduleViewModel,
                ListNavigation = menuParents,
                MenuList = menuList.ToList()
            };

            // GetViewPath receives the module view model along with the folder name and the
            // default view file name.
            string viewPath = GetViewPath(moduleViewModel, "Navigation", "NavigationDefault.cshtml");

            return View(viewPath, model);
        }
    }
}
