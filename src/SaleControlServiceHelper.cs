/*
 * Forwards a sales control argument to ISaleControlService to get a SQL filter for salespeople in
 * the controlled scope, opening the service for the context and closing it in a finally block.
 */
using Kingdee.BOS;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Contracts;
using System;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 销售控制服务帮助类
    /// </summary>
    public class SaleControlServiceHelper
    {
        /// <summary>
        /// 获取控制范围内销售员Sql过滤语句（不包含'in'）
        /// </summary>
        public static String GetSalerFilterSql(Context ctx, SalCtrlArgs salCtrlArgs)
        {
            ISaleControlService service = ServiceFactory.GetService<ISaleControlService>(ctx);
            try
            {
                return service.GetSalerFilterSql(ctx, salCtrlArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
