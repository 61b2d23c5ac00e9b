/*
 * Forwards two sales report requests to the common sales service and returns the string that
 * service produces. Each method opens a proxy for the context, passes the condition object
 * through, and closes the proxy in finally even when the call fails.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.SAL;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 销售中公用的服务调用帮助类
    /// </summary>
    public class SaleServiceForCommonHelper
    {
        /// <summary>
        /// 检查购销存客户统计分析报表数据集中数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="condition">过滤条件集合</param>
        /// <returns>临时表名</returns>
        public static string GetSalCollectRptTableNameAfterBuildData(Context ctx, CheckSalCollectRptCondition condition)
        {
            ISaleServiceForCommon serviceProxy = ServiceFactory.GetSaleServiceForCommon(ctx);
            try
            {
                // The condition object is passed unchanged; any building of report data happens
                // inside the service, not in this helper.
                return serviceProxy.GetSalCollectRptTableNameAfterBuildData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }

        /// <summary>
        /// 检查客户送货及时率指标数据集中数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="condition">过滤条件集合</param>
        /// <returns>临时表名</returns>
        public static string GetCustArrRateRptData(Context ctx, CheckCustArrRateRptCondition condition)
        {
            ISaleServiceForCommon serviceProxy = ServiceFactory.GetSaleServiceForCommon(ctx);
            try
            {
                // The service's string is returned untouched, so an empty or null result reaches
                // the caller as is.
                return serviceProxy.GetCustArrRateRptData(ctx, condition);
            }
            finally
            {
                ServiceFactory.CloseService(serviceProxy);
            }
        }
    }
 }
