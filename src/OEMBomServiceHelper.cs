/*
 * Forwards sales-order work on OEM BOMs to IOEMBomService. The calls generate them from orders,
 * update one from an order entry, handle un-audit, fetch the one tied to an order entry, and
 * validate order-change saves and row deletions. Each method resolves its own service through
 * ServiceFactory.GetOEMBomService, makes one call and closes the service in finally, so nothing
 * carries over between calls. Most methods return the service's IOperationResult, bool or
 * DynamicObject unchanged. SaleOrderUnAuditProcessOEMBom returns nothing, so its failure shows
 * only as an exception.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
	/// <summary>
	/// OEMBom辅助类
	/// </summary>
	public class OEMBomServiceHelper
	{
		#region 销售订单操作OEMBOM
		/// <summary>
		/// 销售队单调用该方法生成OEMBOM
		/// </summary>
		/// <param name="context">当前上下文</param>
		/// <param name="saleOrders">销售订单动态对象数据包</param>
		/// <returns></returns>
		public static IOperationResult SaleOrderToOEMBom(Context context, DynamicObject[] saleOrders)
		{
			IOEMBomService service = ServiceFactory.GetOEMBomService(context);
			IOperationResult result;
			try
			{
				// The saleOrders array is forwarded as is. The returned IOperationResult is handed
				// back without inspection, so callers must read its outcome themselves.
				result = service.SaleOrderToOEMBom(context, saleOrders);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 销售订单关联OEMBOM
		/// </summary>
		/// <param name="context">当前上下文</param>
		/// <param name="dySaleOrder">销售订单动态对象</param>
		/// <param name="dySaleOrderEntry">销售订单明细行动态对象</param>
		/// <returns></returns>
		public static IOperationResult SaleOrderEntryUpdateOEMBom(Context context, DynamicObject dySaleOrder, DynamicObject dySaleOrderEntry, DynamicObject newItem = null)
		{
			IOEMBomService service = ServiceFactory.GetOEMBomService(context);
			IOperationResult result;
			try
			{
				// newItem defaults to null and is passed on unchanged, so calls that omit it send
				// null to the service.
				result = service.SaleOrderEntryUpdateOEMBom(context, dySaleOrder, dySaleOrderEntry, newItem);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 销售订单反审核处理OEMBom
		/// </summary>
		/// <param name="context">当前上下文</param>
		/// <param name="dySaleOrders">销售订单动态对象数据包</param>
		public static void SaleOrderUnAuditProcessOEMBom(Context context, DynamicObject[] dySaleOrders)
		{
			IOEMBomService service = ServiceFactory.GetOEMBomService(context);
			try
			{
				// The dySaleOrders array is forwarded without a length or null check.
				service.SaleOrderUnAuditProcessOEMBom(context, dySaleOrders);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取销售订单关联OEMBOM
		/// </summary>
		/// <param name="context">当前上下文</param>
		/// <param name="saleOrderId">销售订单Id</param>
		/// <param name="saleOrderEntryId">销售订单明细Id</param>
		/// <returns></returns>
		public static DynamicObject GetOEMBomBySaleOrder(Context context, long saleOrderId, long saleOrderEntryId)
		{
			IOEMBomService service = ServiceFactory.GetOEMBomService(context);
			DynamicObject oemBomBySaleOrder;
			try
			{
				// Both the order id and the entry id go to the service. The DynamicObject it
				// returns is passed back without a null check.
				oemBomBySaleOrder = service.GetOEMBomBySaleOrder(context, saleOrderId, saleOrderEntryId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return oemBomBySaleOrder;
		}


		/// <summary>
		/// 订单变更保存前坐前台校验
		/// 销售订单关联OEMbom，订单变更要先取消关联OEMBom，才能订单变更保存
		/// </summary>
		/// <param name="context"></param>
		/// <param name="dySaleOrder"></param>
		/// <returns></returns>
		public static IOperationResult OrderChangeSaveOEMBomValidator(Context context, DynamicObject dySaleOrder)
		{
			IOEMBomService service = ServiceFactory.GetOEMBomService(context);
			IOperationResult result;
			try
			{
				// Only the order object is sent. The returned IOperationResult carries the
				// validation outcome untouched.
				result = service.OrderChangeSaveOEMBomValidator(context, dySaleOrder);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 检查订单变更删除行是否下推了OEMBom，如果下推了则提示需要取消下推如OEMBom才能操作订单变更删除行操作
		/// </summary>
		/// <param name="context">上下文</param>
		/// <param name="dySaleOrder">订单变更销售订单单据体</param>
		/// <param name="saleOrderEntrySeq">要进行删除的订单变更销售订单单据体行中的销售订单行号</param>
		/// <returns></returns>
		public static bool CheckOrderChangeDeleteRowIsPush(Context context, DynamicObject dySaleOrder, int saleOrderEntrySeq)
		{
			IOEMBomService service = ServiceFactory.GetOEMBomService(context);
			bool result;
			try
			{
				// saleOrderEntrySeq is an int row sequence, not a long entry id as in
				// GetOEMBomBySaleOrder. The bool result comes straight from the service.
				result = service.CheckOrderChangeDeleteRowIsPush(context, dySaleOrder, saleOrderEntrySeq);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		#endregion
	}
}
