/*
 * Static pass-through layer for the purchasing mobile features. Every public method gets an
 * IPurMobileService for the given Context from ServiceFactory and forwards its arguments unchanged
 * to the service method of the same name. It then returns the service's result as is. No state is
 * kept between calls: each call gets its own service instance and releases it through
 * ServiceFactory.CloseService in a finally block. That release happens whether the forwarded call
 * returns or throws. Callers need no setup or call order beyond a usable Context, and all
 * querying, counting and saving happens behind the service interface.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.Core.SCM.Mobile;
using Kingdee.K3.SCM.Contracts;
using System;
using System.Collections.Generic;
using System.Web;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 采购移动相关共用方法
    /// </summary>
    public class PurMobileServiceHelper
    {
        /// <summary>
        /// 获取当前登录人可访问的组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetUserOrgs(Context ctx)
        {
            // The service is obtained before the try block. If ServiceFactory throws here, nothing
            // has been acquired, the finally block is never entered, and CloseService is not
            // called on a null reference.
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The return expression is evaluated before the finally block runs. The caller
                // therefore receives the collection even though the service is closed straight
                // afterwards. An exception from this call propagates unchanged once the close has
                // run.
                return service.GetUserOrgs(ctx);
            }
            finally
            {
                // Placing the release in finally pairs each GetPurMobileService with one
                // CloseService on every path. Every method below repeats the same acquire, try,
                // release shape, so a new wrapper should copy it rather than keep a service in a
                // field.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="filter"></param>
        /// <param name="orgList"></param>
        /// <param name="orgFunctions"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOrganizations(Context ctx, string filter, List<long> orgList, Kingdee.BOS.Core.Enums.BOSEnums.Enu_OrgFuncs orgFunctions = (Kingdee.BOS.Core.Enums.BOSEnums.Enu_OrgFuncs)102)
        {
            // filter and orgList go to the service untouched. This helper does no defaulting or
            // null check, so the handling of an empty filter or a null or empty orgList is decided
            // entirely by the service.
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // orgFunctions is either the caller's value or the signature default, the numeric
                // value 102 cast to Enu_OrgFuncs. The helper neither inspects nor validates it, so
                // an undefined enum value is forwarded as well.
                return service.GetOrganizations(ctx, filter, orgList, orgFunctions);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 取我有权限的组织列表(非组织多选基础资料)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgField">组织控件如FPURCHASEORGID</param>
        /// <param name="business">业务单据信息</param>
        /// <param name="lngRefOrgId">当前组织ID</param>
        /// <param name="strPermissionItemId">权限ID,默认"业务组织使用权"</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOrganizations(Context ctx, OrgField orgField, BusinessInfo business, long lngRefOrgId, string strPermissionItemId = "fce8b1aca2144beeb3c6655eaf78bc34")
        {
            // This overload takes the org field and the business metadata instead of a text filter
            // and an id list. It lets the service derive the organization list from form metadata,
            // a reference organization and a permission item. C# picks the overload by the
            // parameter types at the call site.
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // When the caller omits strPermissionItemId, the fixed identifier in the signature
                // is sent. lngRefOrgId is forwarded as given, including 0.
                return service.GetOrganizations(ctx, orgField, business, lngRefOrgId, strPermissionItemId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取欠料数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetRemainReq(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            // The statistics methods from here on share one shape: an organization id and a
            // startTime to endTime window go in, and the figure comes back as a string built by
            // the service, not as a number. Callers that need arithmetic must parse it themselves.
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The window is not validated here. A startTime later than endTime, equal bounds
                // or an orgId of 0 all reach the service unchanged, and the service decides the
                // result for them.
                return service.GetRemainReq(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取审核中的供应商数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetUnAuditSupplier(Context ctx, DateTime startTime, DateTime endTime)
        {
            // Unlike its neighbours, this query takes no orgId, only the time window. This helper
            // does not narrow the count by organization, so any scoping must come from the service
            // or from the Context.
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                return service.GetUnAuditSupplier(ctx, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取有效入库金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetInstockAllAmount(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The amount also arrives as a string. Its number format, such as decimal places
                // or separators, is set by the service, so parsing it back needs to match that
                // format.
                return service.GetInstockAllAmount(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取收料数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetPdtReceive(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                return service.GetPdtReceive(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取订单逾期未入库数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetOverDueOrder(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // Like the other windowed counts, the result is passed through without caching.
                // Two calls with the same arguments each make a separate service round trip.
                return service.GetOverDueOrder(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取采购订单未审核
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetUnAuditOrder(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                return service.GetUnAuditOrder(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取入库数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetInOrder(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                return service.GetInOrder(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取期末应付余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetCurrentPayable(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The four-argument version of GetCurrentPayable takes a date window. The
                // two-argument overload further down takes only orgId, so the argument count
                // decides which service query runs.
                return service.GetCurrentPayable(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取逾期付款数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetOverduePayable(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // This mirrors GetCurrentPayable: it also has a windowed form here and an
                // orgId-only form below, each forwarding to the matching service overload.
                return service.GetOverduePayable(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        //----------------------------------------供应商详情中计算当期应付、逾期付款

        /// <summary>
        /// 获取期末应付余额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static string GetCurrentPayable(Context ctx, long orgId)
        {
            // This overload has no time window, so any period the service applies is chosen on its
            // side and not by the caller.
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                return service.GetCurrentPayable(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取逾期付款数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static string GetOverduePayable(Context ctx, long orgId)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // This uses the same orgId-only shape as the previous method. Passing a startTime
                // and endTime instead would bind to the four-argument GetOverduePayable above.
                return service.GetOverduePayable(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取退货数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetPdtRefund(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The refund count follows the same orgId plus window contract as the other
                // statistics and is returned as a string.
                return service.GetPdtRefund(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取采购订单已核对未知天数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetCheckUnkown(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                return service.GetCheckUnkown(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取单价失效数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetPriceInvalid(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The count is again a string. A caller comparing it with the other figures must
                // convert each one the same way.
                return service.GetPriceInvalid(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取统计表中的配置
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="code"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static MobConfig GetHisMobConfig(Context ctx, string code, long userId)
        {
            // The configuration is looked up by the pair of code and userId. InsertHisMobConfig
            // below accepts the same MobConfig type, so an object read here can be changed and
            // passed back to it.
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                return service.GetHisMobConfig(ctx, code, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 插入或更新
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static bool InsertHisMobConfig(Context ctx, MobConfig config)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The service's bool is returned directly. The helper adds no retry or logging, so
                // a false result and an exception both reach the caller as produced.
                return service.InsertHisMobConfig(ctx, config);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取单据工作流相关数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billFormId">单据标识</param>
        /// <param name="billId">单据内码</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetWorkFlowData(Context ctx, string billFormId, long billId)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // billFormId and billId together identify the bill whose workflow data is read.
                // Neither is checked here, so a null form id or a billId of 0 goes to the service
                // as is.
                return service.GetWorkFlowData(ctx, billFormId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 维护我常用的物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <param name="favTime"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        public static bool ModifyFavoriteMaterial(Context ctx, long materialId, DateTime favTime, bool isNew)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The helper does not branch on isNew. Both the flag and favTime are forwarded,
                // and what each flag value does to the favourite entry is decided by the service.
                return service.ModifyFavoriteMaterial(ctx, materialId, favTime, isNew);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取我常买的物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList">多组织列表</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFavoriteMaterial(Context ctx, List<long> orgList = null)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // When the caller omits orgList it defaults to null. That null is forwarded as is
                // rather than replaced with an empty list, so the service sees a different value
                // for "not given" than for an empty list.
                return service.GetFavoriteMaterial(ctx, orgList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询物料选择器和供应商选择器的历史数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetAllHotHistroy(Context ctx, string formId, int count)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // count is forwarded unchecked, so zero or negative values reach the service.
                // GetAllHotHistroy, DeleteSearchHistroy and InsertIntoHistory all take a formId
                // naming the selector whose history they read, clear or write.
                return service.GetAllHotHistroy(ctx, formId, count);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 清除物料选择器和供应商选择器的历史数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static bool DeleteSearchHistroy(Context ctx, string formId)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The bool reports the service's outcome for clearing the history of the given
                // formId. A null formId is not rejected here.
                return service.DeleteSearchHistroy(ctx, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 插入或更新
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="searchText"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static bool InsertIntoHistory(Context ctx, string searchText, string formId)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // searchText is forwarded as typed, with no trimming or empty check. An empty or
                // whitespace string reaches the service unchanged.
                return service.InsertIntoHistory(ctx, searchText, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料单位集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMatUnitCollection(Context ctx, long materialId)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // Returns the unit rows for one material id as the service builds them. A
                // materialId of 0 or an unknown id is not caught here.
                return service.GetMatUnitCollection(ctx, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料主键
        /// </summary>
        /// <param name="materialIds"></param>
        /// <returns></returns>
        public static Dictionary<long, long> GetMaterialMasterId(Context ctx, List<long> materialIds)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The id list is not deduplicated or checked for null before forwarding. The keys
                // of the returned dictionary are whatever the service produces for the ids it
                // receives.
                return service.GetMaterialMasterId(ctx, materialIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取常用供应商
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId">组织ID</param>
        /// <returns></returns>
        public static List<long> GetCommonSuppliers(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // GetCommonSuppliers takes a time window, while GetFavSuppliers below takes only
                // orgId. Both return plain supplier ids as List<long>, not full supplier rows.
                return service.GetCommonSuppliers(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取我常用的供应商
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static List<long> GetFavSuppliers(Context ctx, long orgId)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                return service.GetFavSuppliers(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 维护我常用的供应商
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="supplierId"></param>
        /// <param name="favTime"></param>
        /// <param name="isNew"></param>
        /// <returns></returns>
        public static bool ModifyFavSuppliers(Context ctx, long orgId, long supplierId, DateTime favTime, bool isNew)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // orgId, supplierId, favTime and isNew pass straight through. As with
                // ModifyFavoriteMaterial, this helper gives isNew no meaning of its own.
                return service.ModifyFavSuppliers(ctx, orgId, supplierId, favTime, isNew);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取常购物料TableName
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static string GetUsedBuyMaterialTableName(Context ctx, long orgId, DateTime startTime, DateTime endTime)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // The result is the name of a table as a string, not the rows themselves. Reading
                // the material data needs a separate query against that name.
                return service.GetUsedBuyMaterialTableName(ctx, orgId, startTime, endTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取物料申请人
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static long GetApplicantIdByUserId(Context ctx)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // Only the Context is passed, so the user for whom the applicant id is resolved
                // can come only from ctx. The long is returned unchanged, including any 0 the
                // service may return.
                return service.GetApplicantIdByUserId(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 父级物料分组
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetMaterialGroup(Context ctx, long parentId)
        {
            IPurMobileService service = ServiceFactory.GetPurMobileService(ctx);
            try
            {
                // parentId is forwarded unchanged. What a parentId of 0 or an id with no children
                // returns is decided by the service.
                return service.GetMaterialGroup(ctx, parentId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
