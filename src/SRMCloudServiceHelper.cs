/*
 * Relays SRM cloud sync results and lookups to an ISRMCloudService. The Success methods hand a
 * SyncSuccessArgs or a list of dictionaries to the service and return nothing. The lookup methods
 * turn names, bill numbers and material numbers into ids or bools. Every static method opens a
 * fresh service from ServiceFactory, makes exactly one call with the given context and closes the
 * service in a finally block, so nothing is shared between calls and the order of calls is left to
 * the caller.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.SRM;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// SRM云同步服务帮助类
    /// </summary>
    public class SRMCloudServiceHelper
    {
        /// <summary>
        /// 成功上传采购商品订单
        /// </summary>
        public static void SuccessPushPurProduct(Context ctx, SyncSuccessArgs args)
        {
            // The service is fetched before the try, so if GetSRMCloudService itself throws, the
            // finally block never runs with an unassigned variable.
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                service.SuccessPushPurProduct(ctx, args);
            }
            finally
            {
                // Runs both on normal return and on an exception, so the service is closed even
                // when the call fails; the exception still propagates to the caller afterwards.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 成功推送销售商品信息
        /// </summary>
        public static void SuccessPushSalProduct(Context ctx, SyncSuccessArgs args)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                service.SuccessPushSalProduct(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新用户token
        /// </summary>
        public static void UpdateUserToken(Context ctx, long orgId, string userName, string token)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                // The token is passed through together with orgId and userName exactly as given;
                // the helper itself does no checks on null or empty values.
                service.UpdateUserToken(ctx, orgId, userName, token);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 成功推送供应商信息
        /// </summary>
        public static void SuccessPushSupplier(Context ctx, SyncSuccessArgs args)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                service.SuccessPushSupplier(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 成功导出客户信息
        /// </summary>
        public static void SuccessPushCustomer(Context ctx, SyncSuccessArgs args)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                service.SuccessPushCustomer(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 成功推送采购商订单信息
        /// </summary>
        public static void SuccessPushPOBill(Context ctx, SyncSuccessArgs args)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                // Same single-call pattern as the other Success methods; no value comes back, so a
                // failure surfaces only as an exception.
                service.SuccessPushPOBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 成功推送销售商订单信息
        /// </summary>
        public static void SuccessPushSOBill(Context ctx, SyncSuccessArgs args)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                service.SuccessPushSOBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 成功获取采购订单信息
        /// </summary>
        public static void SuccessGetPOBill(Context ctx, SyncSuccessArgs args)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                service.SuccessGetPOBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 成功获取销售订单信息
        /// </summary>
        public static void SuccessGetSOBill(Context ctx, SyncSuccessArgs args)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                service.SuccessGetSOBill(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取SRM业务单元信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        public static DynamicObjectCollection GetSRMOrgInfo(Context ctx)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            // Declared outside the try so it can be returned after the finally block; definite
            // assignment holds because control never reaches the return if the service call
            // throws.
            DynamicObjectCollection result;
            try
            {
                // Takes only the context, so the rows returned depend on nothing the caller passes
                // beyond ctx.
                result = service.GetSRMOrgInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 是否已经存在采购订单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织</param>
        /// <param name="billno">订单编号</param>
        /// <returns></returns>
        public static bool IsExistsPOBill(Context ctx, long orgId, string billno)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            bool result;
            try
            {
                // The bool comes straight from the service and nothing is cached, so two calls
                // with the same orgId and billno each reach the service.
                result = service.IsExistsPOBill(ctx, orgId, billno);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 是否已经存在销售订单
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织</param>
        /// <param name="billno">订单编号</param>
        /// <returns></returns>
        public static bool IsExistsSOBill(Context ctx, long orgId, string billno)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            bool result;
            try
            {
                // Mirrors IsExistsPOBill with the same orgId and billno arguments, but asks the
                // sales-order method of the service.
                result = service.IsExistsSOBill(ctx, orgId, billno);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据名称获取供应商ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织id</param>
        /// <param name="supplierName">供应商名称</param>
        public static long GetSupplierId(Context ctx, long orgId, string supplierName)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            long result;
            try
            {
                // The long id is relayed exactly as returned; what value stands for a name with no
                // match is decided by the service, not here.
                result = service.GetSupplierId(ctx, orgId, supplierName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据名称获取客户ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgId">组织id</param>
        /// <param name="custName">客户名称</param>
        public static long GetCustomerId(Context ctx, long orgId, string custName)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            long result;
            try
            {
                // Same shape as GetSupplierId but for customer names; the two methods never share
                // a service instance, since each opens its own.
                result = service.GetCustomerId(ctx, orgId, custName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据物料ID获取物料对应的基本单位ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialId">物料ID</param>
        public static long GetBaseUnitId(Context ctx, long materialId)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            long result;
            try
            {
                // Unlike the other id lookups in this class, this one takes no orgId, only the
                // material id.
                result = service.GetBaseUnitId(ctx, materialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 根据物料编码得到物料ID
        /// </summary>
        public static long GetMaterialIdByNumber(Context ctx, long orgId, string materialNumber)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            long result;
            try
            {
                // Passes orgId along with the material number, unlike GetBaseUnitId, which takes
                // the material id alone.
                result = service.GetMaterialIdByNumber(ctx, orgId, materialNumber);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// 推送询价单状态
        /// </summary>
        public static void SuccessPushInquiryBill(Context ctx, List<Dictionary<string, object>> array)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                // The list of dictionaries is handed over as it is; the helper neither copies it
                // nor validates its keys.
                service.SuccessPushInquiryBill(ctx, array);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 推送需求单状态
        /// </summary>
        public static void SuccessPushRequirementBill(Context ctx, List<Dictionary<string, object>> array)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                // Takes the same list-of-dictionaries shape as SuccessPushInquiryBill rather than
                // a SyncSuccessArgs.
                service.SuccessPushRequirementBill(ctx, array);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新销售订单SRM默认值
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billIds">销售订单id列表</param>
        public static void UpdateSODefValue(Context ctx, List<long> billIds)
        {
            ISRMCloudService service = ServiceFactory.GetSRMCloudService(ctx);
            try
            {
                // An empty billIds list is still sent to the service; the helper does not stop
                // early on it.
                service.UpdateSODefValue(ctx, billIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

    }
}
