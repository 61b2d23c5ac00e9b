/*
 * Forwards two batch updates to IMisBillService. Each takes a list of long ids and returns the
 * service's success flag, and each call gets its own service from ServiceFactory and closes it in
 * finally.
 */
using Kingdee.BOS;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
	/// <summary>
	/// 混凝土单据服务类
	/// </summary>
	public class MisBillServiceHelper
	{
		/// <summary>
		/// 回写混凝土交货单下游单据*总金额批量更改。如：收料通知单、销售出库单、销售退货单
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="Ids">混凝土交货单内码列表</param>
		/// <returns>是否成功</returns>
		public static bool UpdateMisDeliveryRefAmount(Context ctx, List<long> Ids)
		{
			IMisBillService service = ServiceFactory.GetService<IMisBillService>(ctx);
			bool result;
			try
			{
				// Ids is forwarded without a null or empty check. A false result and a thrown
				// exception are separate outcomes, and an exception still closes the service
				// first.
				result = service.UpdateMisDeliveryRefAmount(ctx, Ids);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 回写混凝土杂项单下游单据*总金额批量更改。如：生产领料单、定制部件入库单
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="Ids">混凝土杂项单内码列表</param>
		/// <returns>是否成功</returns>
		public static bool UpdateMisCellaneousRefAmount(Context ctx, List<long> Ids)
		{
			IMisBillService service = ServiceFactory.GetService<IMisBillService>(ctx);
			bool result;
			try
			{
				// This method has the same shape as UpdateMisDeliveryRefAmount but calls the
				// service's miscellaneous-bill method.
				result = service.UpdateMisCellaneousRefAmount(ctx, Ids);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
