/*
 * Returns the direct children of one navigation entry from a flat list, sorted by Order. An entry
 * with no children gives an empty list.
 */
using GALREVAN.WidgetMng.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALREVAN.PortalModules.Navigation
{
    public static class NavigationHelper
    {
        public static List<PortalNavigationEntity> GetMenuChild(List<PortalNavigationEntity> menuList, Guid menuId)
        {
            return menuList.Where(x => x.ParentId == menuId).OrderBy(x => x.Order).ToList();
        }
    }
}
