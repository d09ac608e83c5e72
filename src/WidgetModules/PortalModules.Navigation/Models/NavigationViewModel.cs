/*
 * Holds what the navigation view needs: the home page URL, the module's own view model, the sorted
 * root entries, and the full flat entry list used to look up children.
 */
using GALREVAN.PortalModules.Base.Models;
using GALREVAN.WidgetMng.Entities;
using System.Collections.Generic;

namespace GALREVAN.PortalModules.Navigation.Models
{
    public class NavigationViewModel : ModuleViewModel
    {
        public string HomePageUrl { get; set; }

        public ModuleViewModel ModuleViewModels { get; set; }

        public List<PortalNavigationEntity> ListNavigation { get; set; }

        public List<PortalNavigationEntity> MenuList { get; set; }
    }
}
