/*
 * Exposes the console service's card, menu, function-detail, warning and warning-field queries as
 * static calls. Every method follows the same path. It asks ServiceFactory for an
 * ISCMConsoleService bound to the caller's Context, passes its arguments straight through with no
 * checks or conversions, and returns whatever the service returns. It then closes the service in a
 * finally block. The class keeps no state of its own, so its methods may be called in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{

    /// <summary>
    ///  供应链H5站点提供服务
    /// </summary>
    public class SCMConsoleServiceHelper
    {
        public static DynamicObject GetHtml5CardLayoutData(Context ctx, string mainType, out bool isDefault, bool isClearFPkId = false)
        {
            // The service is fetched on every call rather than cached, so each call opens and
            // closes its own instance.
            var svr = ServiceFactory.GetService<ISCMConsoleService>(ctx);
            try
            {
                // isDefault is assigned by the service call. If that call throws, the exception
                // propagates and the caller never reads an unassigned value. isClearFPkId defaults
                // to false and is forwarded as given.
                return svr.GetHtml5CardLayoutData(ctx, mainType, out isDefault, isClearFPkId);
            }
            finally
            {
                // CloseService runs whether the call returns or throws, so a failing query does
                // not leave the service open. The return value is already computed by the time
                // this runs.
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取H5卡片菜单（经过权限校验的）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="mainType"></param>
        /// <param name="siteId"></param>
        /// <param name="subSystem"></param>
        /// <param name="allHasPermissionObjectTypes"></param>
        /// <returns></returns>
        public static JSONArray GetSearchMenuData(Kingdee.BOS.Context ctx,
            string mainType, string siteId,
            out HashSet<string> subSystem,
            out HashSet<string> allHasPermissionObjectTypes)
        {
            var svr = ServiceFactory.GetService<ISCMConsoleService>(ctx);
            try
            {
                // Both out sets come from the service; the helper neither creates nor alters them.
                return svr.GetSearchMenuData(ctx, mainType, siteId, out subSystem, out allHasPermissionObjectTypes);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取功能描述单据体数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="funcId">功能ID</param>
        public static DynamicObject GetDetailFuncInfo(Context ctx, string funcId)
        {
            var svr = ServiceFactory.GetService<ISCMConsoleService>(ctx);
            try
            {
                // funcId is passed untouched, so an empty or null id reaches the service as is.
                return svr.GetDetailFuncInfo(ctx, funcId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取H5基础卡片菜单列表
        /// </summary>
        public static DynamicObject[] GetHtml5BaseCardList(Context ctx, string mainType)
        {
            var svr = ServiceFactory.GetService<ISCMConsoleService>(ctx);
            try
            {
                return svr.GetHtml5BaseCardList(ctx, mainType);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取H5快捷方式菜单列表
        /// </summary>
        public static DynamicObject[] GetH5DFormList(Context ctx, string mainType)
        {
            var svr = ServiceFactory.GetService<ISCMConsoleService>(ctx);
            try
            {
                return svr.GetH5DFormList(ctx, mainType);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取H5预警列表
        /// </summary>
        public static DynamicObject[] GetH5WarnList(Context ctx, string mainType)
        {
            var svr = ServiceFactory.GetService<ISCMConsoleService>(ctx);
            try
            {
                return svr.GetH5WarnList(ctx, mainType);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 根据预警方案,获取预警要显示的字段集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="schemeId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetWarnFields(Context ctx, long schemeId)
        {
            // schemeId is forwarded with no range check; a zero or negative id is left for the
            // service to handle.
            var svr = ServiceFactory.GetService<ISCMConsoleService>(ctx);
            try
            {
                return svr.GetWarnFields(ctx, schemeId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
