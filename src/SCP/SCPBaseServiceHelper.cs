/*
 * Wraps the SCP base service for the current user's info, permission-checked H5 menus,
 * unrestricted permission object types, role deletion checks and supplier-user account updates.
 * Each method gets an ISCPBaseService for the Context from ServiceFactory and makes one forwarding
 * call. It then closes the service in finally, whether that call succeeds or throws. No state is
 * shared between the methods.
 */
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.SCP;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Contracts.SCP;
using System.Collections.Generic;
namespace Kingdee.K3.SCM.ServiceHelper.SCP
{

    /// <summary>
    /// 供应链SCP服务 提供对象
    /// </summary>
    public class SCPBaseServiceHelper
    {

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>当前用户信息</returns>
        public static SCPUserInfo GetCurrentUserInfo(Context ctx)
        {
            ISCPBaseService svr = ServiceFactory.GetService<ISCPBaseService>(ctx);
            try
            {
                return svr.GetCurrentUserInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取供应链H5菜单（经过权限校验的）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="siteId"></param>
        /// <param name="subSystem"></param>
        /// <param name="allHasPermissionObjectTypes"></param>
        /// <returns></returns>
        public static JSONArray GetSearchMenuData(Context ctx, string siteId, out HashSet<string> subSystem,
            out HashSet<string> allHasPermissionObjectTypes)
        {
            ISCPBaseService svr = ServiceFactory.GetService<ISCPBaseService>(ctx);
            try
            {
                // Unlike the console helper's menu query, this one takes no mainType. The two out
                // sets are filled only by the service.
                return svr.GetSearchMenuData(ctx, siteId, out subSystem, out allHasPermissionObjectTypes);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取无限制的权限类型集合。
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bFieldControl"></param>
        /// <returns></returns>
        public static IEnumerable<DynamicObject> GetSCPPermissionObjectType(Context ctx, bool bFieldControl = false)
        {
            ISCPBaseService svr = ServiceFactory.GetService<ISCPBaseService>(ctx);
            try
            {
                // bFieldControl defaults to false, so callers that omit it get the service's
                // behaviour for false.
                return svr.GetSCPPermissionObjectType(ctx, bFieldControl);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 判断角色是否可以删除 
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="RoleID"></param>
        /// <returns></returns>
        public static bool IsCanDeleteRole(Context ctx, string[] RoleID)
        {
            ISCPBaseService service = ServiceFactory.GetService<ISCPBaseService>(ctx);
            try
            {
                // The whole RoleID array goes to the service in one call and a single bool comes
                // back for it. The helper does not split, count or check the array.
                return service.IsCanDeleteRole(ctx, RoleID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 优化品灵云消息请求机制，请求数据库维护相关账户信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstYunUserInfo"></param>
        public static void UpdateSupplierUserYunInfo(Context ctx, List<SCPYunUserInfo> lstYunUserInfo)
        {
            ISCPBaseService service = ServiceFactory.GetService<ISCPBaseService>(ctx);
            try
            {
                // Nothing is returned here. The mobile helper's method of the same name returns an
                // int instead, because it goes through ISCPMobileService.
                service.UpdateSupplierUserYunInfo(ctx, lstYunUserInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
