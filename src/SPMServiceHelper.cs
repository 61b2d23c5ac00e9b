/*
 * Exposes promotion matching, match logs, promotion application figures and a promotion count as
 * static calls. Unlike the other helpers, it gets its services through dedicated ServiceFactory
 * methods. GetSPMPromotionMatchService serves matching and logs. GetSPMApplyService serves the
 * cost, receivable, payable, gross-margin and quantity queries, and GetSPMPromotionCountService
 * serves the count. Each method makes one forwarding call and closes the service in finally.
 * CheckIsMatch, GetPromotionMatchLog and DeletePromotionMatchLog key on the same pageId and billId
 * pair, but the class enforces no order among them and shares no state.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.SPM;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{

    /// <summary>
    /// 商品促销服务 提供对象
    /// </summary>
    public class SPMServiceHelper
    {

        /// <summary>
        /// 直降返利-促销政策匹配
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="conditionDatas">条件数据</param>
        /// <returns>满足条件的促销政策。。</returns>
        public static List<PromotionPolicyMatchData> PromotionMatch(Context ctx, List<PromotionPolicyMatchData> conditionDatas)
        {
            // This overload passes only the condition list, leaving both flags to whatever the
            // service's two-argument overload uses.
            ISPMPromotionMatchService svr = ServiceFactory.GetSPMPromotionMatchService(ctx);
            try
            {
                return svr.PromotionMatch(ctx, conditionDatas);
            }
            finally
            {
                // Closing in finally means an exception from matching still releases the service
                // before it propagates.
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 直降返利-促销政策匹配
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="conditionDatas">条件数据</param>
        /// <param name="isAllPolicy">是否匹配所有促销政策</param>
        /// <returns>满足条件的促销政策。。</returns>
        public static List<PromotionPolicyMatchData> PromotionMatch(Context ctx, List<PromotionPolicyMatchData> conditionDatas, bool isAllPolicy)
        {
            ISPMPromotionMatchService svr = ServiceFactory.GetSPMPromotionMatchService(ctx);
            try
            {
                // isAllPolicy is added here. Each overload calls the service overload with the
                // same parameters instead of filling defaults itself, so changing one helper
                // overload does not change the others.
                return svr.PromotionMatch(ctx, conditionDatas, isAllPolicy);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 直降返利-促销政策匹配
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="conditionDatas">条件数据</param>
        /// <param name="isAllPolicy">是否匹配所有促销政策</param>
        /// <param name="isAllMatchPolicy">是否返回所有匹配到的促销政策</param>
        /// <returns>满足条件的促销政策。。</returns>
        public static List<PromotionPolicyMatchData> PromotionMatch(Context ctx, List<PromotionPolicyMatchData> conditionDatas, bool isAllPolicy, bool isAllMatchPolicy)
        {
            ISPMPromotionMatchService svr = ServiceFactory.GetSPMPromotionMatchService(ctx);
            try
            {
                // isAllMatchPolicy is the extra flag over the previous overload. Both booleans are
                // passed in declaration order, so swapping them at a call site compiles silently.
                return svr.PromotionMatch(ctx, conditionDatas, isAllPolicy, isAllMatchPolicy);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 直降返利-促销政策匹配(简易匹配)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="conditionDatas">条件数据</param>
        /// <returns>满足条件的促销政策。。</returns>
        public static DynamicObjectCollection PromotionSimpleMatch(Context ctx, List<PromotionPolicyMatchData> conditionDatas)
        {
            ISPMPromotionMatchService svr = ServiceFactory.GetSPMPromotionMatchService(ctx);
            try
            {
                // The simple match returns a DynamicObjectCollection rather than a list of
                // PromotionPolicyMatchData, so its result cannot be handled like PromotionMatch's.
                return svr.PromotionSimpleMatch(ctx, conditionDatas);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 写入匹配日志
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="writeMatchLogDataList"></param>
        public static void WriteMatchLog(Context ctx, List<PromotionPolicyMatchData> writeMatchLogDataList)
        {
            ISPMPromotionMatchService svr = ServiceFactory.GetSPMPromotionMatchService(ctx);
            try
            {
                // No result is returned, so the only signal from the service here is an exception.
                // That exception propagates after the finally block closes the service.
                svr.WriteMatchLog(ctx, writeMatchLogDataList);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 判断单据是否已匹配过
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pageId"></param>
        /// <param name="billId"></param>
        /// <returns></returns>
        public static bool CheckIsMatch(Context ctx, string pageId, long billId)
        {
            ISPMPromotionMatchService svr = ServiceFactory.GetSPMPromotionMatchService(ctx);
            try
            {
                // pageId and billId go to the service as given; an empty pageId or zero billId is
                // not rejected here.
                return svr.CheckIsMatch(ctx, pageId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取促销匹配引用日志
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pageId"></param>
        /// <param name="billId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetPromotionMatchLog(Context ctx, string pageId, long billId)
        {
            ISPMPromotionMatchService svr = ServiceFactory.GetSPMPromotionMatchService(ctx);
            try
            {
                // Uses the same pageId and billId key as CheckIsMatch and DeletePromotionMatchLog.
                return svr.GetPromotionMatchLog(ctx, pageId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 删除促销匹配引用日志
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pageId"></param>
        /// <param name="billId"></param>
        public static void DeletePromotionMatchLog(Context ctx, string pageId, long billId)
        {
            ISPMPromotionMatchService svr = ServiceFactory.GetSPMPromotionMatchService(ctx);
            try
            {
                // Deletion is forwarded in one call with no prior existence check. Calling
                // CheckIsMatch first is left to the caller.
                svr.DeletePromotionMatchLog(ctx, pageId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 获取组织的成本
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="saleOrgIds">销售组织</param>
        /// <param name="dateFrom">开始日期</param>
        /// <param name="dateTo">截至日期</param>
        /// <returns>组织的成本</returns>
        public static DynamicObjectCollection GetHistoryCost(Context ctx, string saleOrgIds, DateTime dateFrom, DateTime dateTo)
        {
            ISPMApplyService svr = ServiceFactory.GetSPMApplyService(ctx);
            try
            {
                // saleOrgIds is a single string, not a list, so several org ids must already be
                // packed into it by the caller. dateFrom and dateTo are not ordered or checked
                // here.
                return svr.GetHistoryCost(ctx, saleOrgIds, dateFrom, dateTo);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 取下游应收(当前单据)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="id">单据内码</param>        
        /// <returns>发票集合</returns>
        public static DynamicObjectCollection GetSPMApplyARAmount(Context ctx, long id)
        {
            ISPMApplyService svr = ServiceFactory.GetSPMApplyService(ctx);
            try
            {
                // From here through GetSPMApplyPMatSaleQty, each query takes only the bill id and
                // goes through ISPMApplyService.
                return svr.GetSPMApplyARAmount(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 取下游应付
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="id">单据内码</param>        
        /// <returns>发票集合</returns>
        public static DynamicObjectCollection GetSPMApplyAPAmount(Context ctx, long id)
        {
            ISPMApplyService svr = ServiceFactory.GetSPMApplyService(ctx);
            try
            {
                // Same shape as GetSPMApplyARAmount, differing only in the service member called.
                return svr.GetSPMApplyAPAmount(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 取本组织销售毛利（单据）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="id">单据内码</param>        
        /// <returns>发票集合</returns>
        public static DynamicObjectCollection GetSPMApplyOrgSaleAmount(Context ctx, long id)
        {
            ISPMApplyService svr = ServiceFactory.GetSPMApplyService(ctx);
            try
            {
                // The returned collection is passed back untouched, and an empty one stays empty.
                return svr.GetSPMApplyOrgSaleAmount(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 取物料销售数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="id">单据内码</param>        
        /// <returns>发票集合</returns>
        public static DynamicObjectCollection GetSPMApplyMatSaleQty(Context ctx, long id)
        {
            ISPMApplyService svr = ServiceFactory.GetSPMApplyService(ctx);
            try
            {
                // Per-material quantities; GetSPMApplyPMatSaleQty below calls a separate member
                // for grouped figures.
                return svr.GetSPMApplyMatSaleQty(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 取物料分组销售数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="id">单据内码</param>        
        /// <returns>发票集合</returns>
        public static DynamicObjectCollection GetSPMApplyPMatSaleQty(Context ctx, long id)
        {
            ISPMApplyService svr = ServiceFactory.GetSPMApplyService(ctx);
            try
            {
                return svr.GetSPMApplyPMatSaleQty(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }

        /// <summary>
        /// 统计促销未被引用数量
        /// </summary>
        public static int CountPromotion(Context ctx)
        {
            ISPMPromotionCountService svr = ServiceFactory.GetSPMPromotionCountService(ctx);
            try
            {
                // Takes only the Context, so the count depends solely on what the service reads
                // for it. The int is returned unchanged.
                return svr.CountPromotion(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(svr);
            }
        }
    }
}
