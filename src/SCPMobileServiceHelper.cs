/*
 * Serves supplier-side mobile pages. It covers supplier account lookup by user, message read
 * state, message counts and message-center lists, and return analysis. It also handles purchaser
 * phone and contact data, currency symbol, balances and payables, and the link between supplier
 * users and cloud accounts. Every method obtains an ISCPMobileService for the caller's Context
 * from ServiceFactory, forwards its arguments unchanged in a single call, and closes the service
 * in finally, so no instance outlives one method. The methods do not depend on each other or on
 * shared state.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata;
using Kingdee.K3.Core.SCM.SCP;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 供应链协同-个人H5专用
    /// </summary>
    public class SCPMobileServiceHelper
    {
        /// <summary>
        /// 获取当前登录用户的供应商主账户ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">当前用户Id</param>
        /// <returns></returns>
        public static Tuple<long, long> GetSupplierIdByUserId(Context ctx, long userId)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // Both Tuple items come straight from the service; the helper does not unpack or
                // validate them.
                return service.GetSupplierIdByUserId(ctx, userId);
            }
            finally
            {
                // Because closing happens in finally, an exception from the service still releases
                // the instance before it reaches the caller.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 设置阅读状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="messageId">消息ID</param>
        /// <param name="read">是否已读</param>
        /// <returns></returns>
        public static int SetMessageRead(Context ctx, string messageId, bool read = true)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // read defaults to true, so a call with only the message id marks it as read; pass
                // false for the opposite. The int result is the service's, returned unchanged.
                return service.SetMessageRead(ctx, messageId, read);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取相应分类单据的消息数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId">当前登录用户Id</param>
        /// <param name="supplierMasterId">供应商主账户ID</param>
        /// <returns></returns>
        public static JSONObject GetMessageCount(Context ctx, long userId, long supplierMasterId)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // userId and supplierMasterId are separate arguments, and both go to the service
                // as given.
                return service.GetMessageCount(ctx, userId, supplierMasterId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 供应链协同-消息中心页面
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="unread">是否查询未读消息</param>
        /// <returns></returns>
        public static JSONArray GetSCPMessageCenter(Context ctx, long userId, bool unread)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // This three-argument overload has no top limit; the four-argument overload
                // further down adds one.
                return service.GetSCPMessageCenter(ctx, userId, unread);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 退货分析
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="supplieriId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetReturnGoodsAnalysis(Context ctx, long supplieriId, DateTime dtNow)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // dtNow is supplied by the caller rather than read from the clock here, so the
                // reference date is under the caller's control.
                return service.GetReturnGoodsAnalysis(ctx, supplieriId, dtNow);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取采购员关联的手机号
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purchaserId"></param>
        /// <returns></returns>
        public static string GetPurchaserMobilePhone(Context ctx, long purchaserId)
        {
            var svr = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // A null or empty phone string from the service is returned as is.
                return svr.GetPurchaserMobilePhone(ctx, purchaserId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 更新异动人信息 (协同)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="currentSupplierMasterId"></param>
        /// <param name="fid"></param>
        public static void UpdateConfirmInfo(Context ctx, string formId, long currentSupplierMasterId, long fid)
        {
            var svr = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // formId, currentSupplierMasterId and fid are passed in that order. Swapping the
                // two long ids at a call site would compile without complaint, since both are
                // long.
                svr.UpdateConfirmInfo(ctx, formId, currentSupplierMasterId, fid);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取采购员关联的iMFG联系人账户列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="purchaserId">采购员基础资料内码</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPurchaserChatInfo(Context ctx, long purchaserId)
        {
            var svr = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // The collection comes back unchanged; an empty result is not turned into null or
                // an error here.
                return svr.GetPurchaserChatInfo(ctx, purchaserId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// BIZOrgID返回当前默认币别
        /// </summary>
        /// <param name="bizOrgID"></param>
        public static string GetDefalutCurrecySymbolByBizOrgID(Context ctx, long bizOrgID)
        {
            var svr = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // bizOrgID is the only lookup key. The helper adds no fallback currency if the
                // service returns null or empty.
                return svr.GetDefalutCurrecySymbolByBizOrgID(ctx, bizOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 根据当前用户找到供应商主账户Id与名称
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        public static DynamicObjectCollection GetSupplierOrgByUserId(Context ctx, long userId)
        {
            var svr = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // The result is a collection, unlike GetSupplierIdByUserId's tuple, and the helper
                // does not reduce it to one row.
                return svr.GetSupplierOrgByUserId(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取供应商欠款
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgList">已授权组织列表</param>
        /// <param name="masterId"></param>
        /// <returns>供应商欠款列表</returns>
        public static DynamicObjectCollection GetSupplierRecBalances(Context ctx, List<long> orgList, long masterId)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // orgList is the caller's own List instance, handed on as is. An empty list is
                // forwarded rather than short-circuited here.
                return service.GetSupplierRecBalances(ctx, orgList, masterId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 入库应付 期间指定
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgList">已授权组织列表</param>
        /// <param name="masterId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>供应商欠款列表</returns>
        public static DynamicObjectCollection GetSupplierStockRecAmount(Context ctx, List<long> orgList, long masterId,
         DateTime startDate, DateTime endDate)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // startDate and endDate are not ordered or clamped here, so a reversed range
                // reaches the service unchanged.
                return service.GetSupplierStockRecAmount(ctx, orgList, masterId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 优化品灵云消息请求机制，请求给客户端传云账户id:yunUserid
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userIds"></param>
        /// <returns></returns>
        public static List<SCPUserInfo> GetSCPUserInfo(Context ctx, List<long> userIds)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // userIds goes over as one list, so a single service call covers all the ids.
                return service.GetSCPUserInfo(ctx, userIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 供应商用户与品灵云账户关系维护
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstYunUserInfo"></param>
        /// <returns></returns>
        public static int UpdateSupplierUserYunInfo(Context ctx, List<SCPYunUserInfo> lstYunUserInfo)
        {
            ISCPMobileService service = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // Returns the service's int, unlike
                // SCPBaseServiceHelper.UpdateSupplierUserYunInfo, which is void and goes through
                // ISCPBaseService.
                return service.UpdateSupplierUserYunInfo(ctx, lstYunUserInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取相应分类单据的消息数量, 用于微协同消息推送
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId">微协同的用户Id, 不是跟供应商账户ID</param>
        /// <param name="unread">是否都未读</param>
        /// <param name="top"></param>
        /// <returns></returns>
        public static JSONArray GetSCPMessageCenter(Context ctx, long userId, bool unread, int top)
        {
            var svr = ServiceFactory.GetService<ISCPMobileService>(ctx);
            try
            {
                // top is forwarded with no range check, so zero or negative values reach the
                // service as given.
                return svr.GetSCPMessageCenter(ctx, userId, unread, top);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
