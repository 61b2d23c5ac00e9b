/*
 * Provides static access to in-stock entry picking and combined-material source queries. Three
 * methods use ISpInStockService and one uses IMFGServiceForSCM from the manufacturing contracts.
 * All follow the same steps: get the service for the Context from ServiceFactory, make one
 * forwarding call, close it in finally. The class is static and holds no state.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.BD.Contracts.MFG;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Contracts.SP;
using Kingdee.K3.Core.SCM.STK.SP;
using System.Collections.Generic;


namespace Kingdee.K3.SCM.ServiceHelper.SP
{

    /// <summary>
    /// 尾差处理服务
    /// </summary>
    public static class SpInStockServiceHelper
    {
        /// <summary>
        /// 重置入库单已经拉单的行的GET_QTY为0
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstInStockEntryId"></param>
        public static void ResetIsPickInInStcokEntry(Context ctx, List<long> lstInStockEntryId)
        {
            var service = ServiceFactory.GetService<ISpInStockService>(ctx);
            try
            {
                // The whole id list is handled in one call, and an empty list is still forwarded.
                service.ResetIsPickInInStcokEntry(ctx, lstInStockEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据入库单单据体的内码，组合物料的头内码，查询出单身的原始单据信息+bomid days#221085
        /// </summary>
        /// <param name="validationErrorInfos">带回执行错误信息</param>
        /// <param name="ctx"></param>
        /// <param name="lstInStockEntryId">入库单单据体的内码</param>
        /// <param name="lstInStockHeadId">组合物料的头内码(可空)</param>
        /// <param name="listFilter">ListFilter控件传入参数</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetBomSourceInfoByInStockEntryId(out List<ValidationErrorInfo> validationErrorInfos,
            Context ctx, List<long> lstInStockEntryId, List<long> lstInStockHeadId = null, string listFilter = null)
        {
            var service = ServiceFactory.GetService<ISpInStockService>(ctx);
            try
            {
                // validationErrorInfos is filled only by the service. lstInStockHeadId and
                // listFilter default to null and reach the service as null when omitted.
                return service.GetBomSourceInfoByInStockEntryId(out validationErrorInfos, ctx, lstInStockEntryId, lstInStockHeadId, listFilter);
            }
            finally
            {
                // If the service throws before assigning validationErrorInfos, this still closes
                // it. The exception then reaches the caller, and the out value is never read.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据前端传入正向查询来源订单的组合物料构成单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sourceData">需要查询组合物料构成清单的单据集合</param>
        /// <param name="option">增加预拉下游单据参数类 days#221085</param>
        /// <returns></returns>
        public static List<DynamicObject> GetBomQueryForwardResult_ForPSV(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option)
        {
            // Only this method goes through IMFGServiceForSCM, so changes to ISpInStockService do
            // not affect it. sourceData and option are handed over unchanged.
            var service = ServiceFactory.GetService<IMFGServiceForSCM>(ctx);
            try
            {
                return service.GetBomQueryForwardResult_ForPSV(ctx, sourceData, option);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取已拉单的入库单分录信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ids"></param>
        /// <param name="isEntryId"></param>
        /// <returns></returns>
        public static List<SPInstockPickInfo> GetPickedInstockEntrys(Context ctx, List<long> ids, bool isEntryId)
        {
            var service = ServiceFactory.GetService<ISpInStockService>(ctx);
            try
            {
                // isEntryId is forwarded alongside ids unchanged. The helper does not check that
                // the ids match the flag.
                return service.GetPickedInstockEntrys(ctx, ids, isEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
