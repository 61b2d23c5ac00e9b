/*
 * Gives callers one entry point per sales-side business operation, each of which is carried out by
 * a remote service proxy. Each member gets a proxy from ServiceFactory using the caller's Context
 * and passes its arguments, in the same order, to the service method of the same name. It then
 * returns whatever that method produces. The proxy is released with ServiceFactory.CloseService in
 * a finally block, so it is closed whether the call returns or throws, and any exception still
 * reaches the caller. No state survives between calls, because every member opens and closes its
 * own proxy. Most members use ISaleService, the simulated-quote members use ISimulateQuoteService,
 * and the order-delivery members use IOrderDeliveryArrService.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Interaction;
using Kingdee.BOS.Core.NetworkCtrl;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.SAL;
using Kingdee.K3.Core.SCM.STK;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.SAL;
using ChangeFlag = Kingdee.K3.Core.SCM.PUR.PurchaseOrderChangeFlagEnum.ChangeFlag;

namespace Kingdee.K3.SCM.ServiceHelper
{
	/// <summary>
	/// The class declares no fields, so the static members share nothing. The four instance members
	/// need an object only because they lack the static modifier, and the default parameterless
	/// constructor provides one.
	/// </summary>
	public class SaleServiceHelper
	{
		public static void SetCustDefList(Context ctx, string[] listIds, List<long> orgIds, bool isPriceList)
		{
			// The proxy is fetched before the try. If fetching fails, there is nothing to close
			// and the finally is never entered; inside the try, the finally could not rely on the
			// variable being assigned.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				// listIds, orgIds and isPriceList are forwarded exactly as given. This wrapper
				// makes no null or empty check, so those cases are handled, or not, by the
				// service.
				saleService.SetCustDefList(ctx, listIds, orgIds, isPriceList);
			}
			finally
			{
				// Closing in finally releases the proxy on success and on failure. Without it,
				// each call would leave one proxy open.
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Both ids are passed as strings, not numbers. The method is void, so a caller learns of
		/// failure only through an exception.
		/// </summary>
		public static void UpdateOrderBom(Context ctx, string entryId, string bomId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateOrderBom(ctx, entryId, bomId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The int-to-decimal map from the service is returned directly, with no default added. An
		/// empty or null map therefore reaches the caller as it came.
		/// </summary>
		public static Dictionary<int, decimal> GetOrderPrice(Context ctx, GetOrderPriceArgs args)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			// result is declared outside the try so that the return after the finally can read it.
			// Definite assignment holds because the only path to that return runs through the
			// successful assignment.
			Dictionary<int, decimal> result;
			try
			{
				result = saleService.GetOrderPrice(ctx, args);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			// This line is reached only when the service call returned normally. If the call
			// throws, the finally closes the proxy and the exception bypasses this return.
			return result;
		}

		/// <summary>
		/// The shape, argument type and result type match GetOrderPrice, but the call goes to
		/// GetOutStockOrderPrice. Swapping the two would send identical arguments to a different
		/// service method.
		/// </summary>
		public static Dictionary<int, decimal> GetOutStockOrderPrice(Context ctx, GetOrderPriceArgs args)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			Dictionary<int, decimal> result;
			try
			{
				result = saleService.GetOutStockOrderPrice(ctx, args);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

        /// <summary>
        /// 获取销售订单实时信用占用金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static Dictionary<int, decimal> GetAROrderPrice(Context ctx, GetOrderPriceArgs args)
        {
            // This is the third member that takes GetOrderPriceArgs and returns an int-to-decimal
            // map. Only the service method it calls differs from its two siblings.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            Dictionary<int, decimal> result;
            try
            {
                result = saleService.GetAROrderPrice(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }
        /// <summary>
        /// 判断销售订单是否已经全部下推到需求分配表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds"></param>
        /// <returns></returns>
        public static Dictionary<string, bool> IsSaleOrderPushReqBills(Context ctx, List<string> entryIds)
		{
			// Keys in the returned map are not remapped here. Whatever string keys the service
			// produces are the keys the caller sees.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			Dictionary<string, bool> result;
			try
			{
				result = saleService.IsSaleOrderPushReqBills(ctx, entryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The result is a long that only the service produces. Any value meaning "no seller" is a
		/// convention of the service, not of this wrapper.
		/// </summary>
		public static long GetSellerIdFromUserId(Context ctx, long orgId, long userId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			long result;
			try
			{
				result = saleService.GetSellerIdFromUserId(ctx, orgId, userId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The overload is chosen by the type of the second argument: a single long org id selects
		/// this method, and a long[] selects the next one. Example: GetSellerIdFromUserIdAll(ctx,
		/// 5L, u) comes here, while new long[] { 5L } goes to the array form.
		/// </summary>
		public static List<long> GetSellerIdFromUserIdAll(Context ctx, long orgId, long userId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			List<long> result;
			try
			{
				result = saleService.GetSellerIdFromUserIdAll(ctx, orgId, userId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The array goes to the service's array overload, even when it holds a single org. The two
		/// overloads are separate service calls and may differ in result.
		/// </summary>
		public static List<long> GetSellerIdFromUserIdAll(Context ctx, long[] orgIds, long userId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			List<long> result;
			try
			{
				result = saleService.GetSellerIdFromUserIdAll(ctx, orgIds, userId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The filters string is passed through unparsed; its syntax is whatever the service
		/// accepts.
		/// </summary>
		public static DynamicObjectCollection GetSaleMaterialInfo(Context ctx, string filters)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSaleMaterialInfo(ctx, filters);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The array is forwarded as given. This wrapper neither removes duplicates nor sorts the
		/// ids.
		/// </summary>
		public static DynamicObjectCollection GetSaleChangingFlag(Context ctx, long[] distinctEntryIds)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSaleChangingFlag(ctx, distinctEntryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// fromBill is an optional parameter defaulting to false. C# copies that default into each
		/// call site at compile time, so changing it here affects only callers that are recompiled.
		/// </summary>
		public static List<LockStockArgs> GetSaleMaterialList(Context ctx, string filters, bool fromBill = false)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			List<LockStockArgs> result;
			try
			{
				result = saleService.GetSaleMaterialList(ctx, filters, fromBill);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

        /// <summary>
        /// 自动锁库专用，客户要求剔除缺料行(缺料或没有库存业务操作的时候的情况剔除)
        /// </summary>
        public static List<LockStockArgs> GetSaleMaterialListForAutoLock(Context ctx, string filters, bool fromBill = false)
        {
            // Takes the same arguments, with the same false default for fromBill, as
            // GetSaleMaterialList, but calls GetSaleMaterialListForAutoLock on the service.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            List<LockStockArgs> result;
            try
            {
                result = saleService.GetSaleMaterialListForAutoLock(ctx, filters, fromBill);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }

        /// <summary>
        /// The boolean comes only from the service; there is no fallback value here.
        /// </summary>
        public static bool IsTaxrule(Context ctx, long materialId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.IsTaxrule(ctx, materialId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Only the Context is sent, so the decimal returned depends only on that context and on
		/// the service.
		/// </summary>
		public static decimal SetTaxRate(Context ctx)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.SetTaxRate(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// pkId is forwarded unchanged, and the decimal rate is returned as the service computed
		/// it.
		/// </summary>
		public static decimal GetTaxRate(Context ctx, long pkId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.GetTaxRate(ctx, pkId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The customer id and material id are passed in that order; swapping them compiles, since
		/// both are long, but asks the service a different question.
		/// </summary>
		public static long GetFirstCustMatId(Context ctx, long custId, long matId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			long result;
			try
			{
				result = saleService.GetFirstCustMatId(ctx, custId, matId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The array of DynamicObject is passed as is. The int result is returned unchanged.
		/// </summary>
		public static int SynCustomerInfoWithSalesControl(Context ctx, DynamicObject[] dySalerCust)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			int result;
			try
			{
				result = saleService.SynCustomerInfoWithSalesControl(ctx, dySalerCust);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// typeFormId is a string that the wrapper passes through without checking.
		/// </summary>
		public static DynamicObjectCollection GetSalesControlData(Context ctx, string typeFormId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSalesControlData(ctx, typeFormId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The parameter p is a string-to-object dictionary whose expected keys are defined by the
		/// service. This wrapper adds or removes none.
		/// </summary>
		public static DynamicObjectCollection GetSaleDeliveryNoticeQueryQty(Context ctx, Dictionary<string, object> p)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSaleDeliveryNoticeQueryQty(ctx, p);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This is one of three members that also catch KDInteractionException. changeObj and soObj
		/// are forwarded in that order.
		/// </summary>
		public static void WriteBackSaleOrder(Context ctx, DynamicObject[] changeObj, DynamicObject[] soObj, OperateOption option)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.WriteBackSaleOrder(ctx, changeObj, soObj, option);
			}
			catch (KDInteractionException ex)
			{
				// The caught KDInteractionException is thrown again, so it still reaches the
				// caller, and the finally runs before it leaves the method. Other exception types
				// skip this catch and propagate directly.
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

        /// <summary>
        /// 回写销售报价单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="changeObj"></param>
        /// <param name="updateObj"></param>
        /// <param name="option"></param>
        public static void WriteBackQuotation(Context ctx, DynamicObject[] changeObj, DynamicObject[] updateObj, OperateOption option)
		{
			// Same catch-and-rethrow layout as WriteBackSaleOrder, with the second array named
			// updateObj and sent to WriteBackQuotation.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.WriteBackQuotation(ctx, changeObj, updateObj, option);
			}
			catch (KDInteractionException ex)
			{
				// KDInteractionException is thrown on to the caller. The finally below still
				// closes the proxy first.
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

        /// <summary>
        /// 更新报价单变更状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="pkFids"></param>
        /// <param name="changeStatus"></param>
        public static void UpdateQuotationChangeStatus(Context ctx, List<long> pkFids, ChangeFlag changeStatus)
		{
			// changeStatus has the type ChangeFlag, which the using alias at the top maps to the
			// purchase-order change-flag enum. Because it is an enum, it must be one of that
			// enum's values.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateQuotationChangeStatus(ctx, pkFids, changeStatus);
			}
			catch (KDInteractionException ex)
			{
				// Rethrows the interaction exception after the catch; the proxy is still closed by
				// the finally.
				throw ex;
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// pricelistId is forwarded unchanged, and the service's long result is returned.
		/// </summary>
		public static long GetRelatedDiscountListId(Context ctx, long pricelistId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			long result;
			try
			{
				result = saleService.GetRelatedDiscountListId(ctx, pricelistId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// A single material id is forwarded, and a row collection is returned.
		/// </summary>
		public static DynamicObjectCollection GetDeliveryNoticeMustQty(Context ctx, long materialid)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetDeliveryNoticeMustQty(ctx, materialid);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Unlike the other members, this one takes Context as its last parameter, and the service
		/// call keeps that order. A caller must supply five values before ctx.
		/// </summary>
		public static bool CheckSalerCust(long lSaler, long lSaleDept, long lSaleGroup, long lCust, string controlItem, Context ctx)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckSalerCust(lSaler, lSaleDept, lSaleGroup, lCust, controlItem, ctx);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The array of entry ids is sent as given. An empty array is passed on, not
		/// short-circuited.
		/// </summary>
		public static bool CheckSalOutStockArrivalConfirm(Context ctx, long[] fentryid)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckSalOutStockArrivalConfirm(ctx, fentryid);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Takes the same entry-id array as CheckSalOutStockArrivalConfirm but returns the
		/// service's row collection instead of a boolean.
		/// </summary>
		public static DynamicObjectCollection SalOutStockArrivalConfirmDynamicObject(Context ctx, long[] fentryid)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.SalOutStockArrivalConfirmDynamicObject(ctx, fentryid);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// updateOrderSignStatus defaults to true. Like every C# default, it is fixed at each call
		/// site at compile time.
		/// </summary>
		public static void UpdateSalOutStockArrivalConfirm(Context ctx, long[] fentryid, bool updateOrderSignStatus = true)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateSalOutStockArrivalConfirm(ctx, fentryid, updateOrderSignStatus);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// This overload is chosen when a status string, a DateTime and a user id follow the array.
		/// For example, (ctx, ids, "A", now, 7L) resolves here, and (ctx, ids) resolves to the
		/// overload above.
		/// </summary>
		public static void UpdateSalOutStockArrivalConfirm(Context ctx, long[] fentryid, string arrivalStatus, DateTime dt, long userId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateSalOutStockArrivalConfirm(ctx, fentryid, arrivalStatus, dt, userId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Same argument list as the arrival overload above, but the status string is passed as
		/// validateStatus to UpdateSalOutStockValidateConfirm.
		/// </summary>
		public static void UpdateSalOutStockValidateConfirm(Context ctx, long[] fentryid, string validateStatus, DateTime dt, long userId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateSalOutStockValidateConfirm(ctx, fentryid, validateStatus, dt, userId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// lCurrSOFId defaults to 0L when omitted. The service receives that 0 like any other id.
		/// </summary>
		public static DynamicObjectCollection GetReceBillList(Context ctx, long custId, long currencyId, long orgId, string sSettleOrgs, long lCurrSOFId = 0L)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetReceBillList(ctx, custId, currencyId, orgId, sSettleOrgs, lCurrSOFId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Identical parameters and default to GetReceBillList, with the call routed to
		/// GetReceBillListExecCust.
		/// </summary>
		public static DynamicObjectCollection GetReceBillListExecCust(Context ctx, long custId, long currencyId, long orgId, string sSettleOrgs, long lCurrSOFId = 0L)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetReceBillListExecCust(ctx, custId, currencyId, orgId, sSettleOrgs, lCurrSOFId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// A list of entry ids and one order id are passed through; the returned rows come straight
		/// from the service.
		/// </summary>
		public static DynamicObjectCollection GetCurrentSORecBillData(Context ctx, List<long> lstRecEntryId, long lSOFId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetCurrentSORecBillData(ctx, lstRecEntryId, lSOFId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Five text and numeric arguments are passed in declared order; createOrgId is a string
		/// here, not a long.
		/// </summary>
		public static DynamicObjectCollection GetIssuedOrgInfo(Context ctx, string pkArray, string billTable, string createOrgId, string billNo, int billType)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetIssuedOrgInfo(ctx, pkArray, billTable, createOrgId, billNo, billType);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The array of ids is passed without filtering or checking for null.
		/// </summary>
		public static DynamicObjectCollection GetFlexValues(Context ctx, long[] auxPropIds)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetFlexValues(ctx, auxPropIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This is the first of three GetHistoryPrice overloads. Each forwards to the service
		/// overload with the same argument list, so the count of trailing arguments picks both this
		/// method and the service method.
		/// </summary>
		public static DynamicObjectCollection GetHistoryPrice(Context ctx, string dataSource, DateTime dateFrom, DateTime dateTo, string materialIds, long SaleOrgId, long SettleCurrId, long CurrentUser)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetHistoryPrice(ctx, dataSource, dateFrom, dateTo, materialIds, SaleOrgId, SettleCurrId, CurrentUser);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The only input is the Context; the collection is returned as the service built it.
		/// </summary>
		public static DynamicObjectCollection GetHistoryPriceEnum(Context ctx)
        {
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = saleService.GetHistoryPriceEnum(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }

		/// <summary>
		/// This overload adds customerId to the eight-argument form; supplying it selects this path
		/// end to end.
		/// </summary>
		public static DynamicObjectCollection GetHistoryPrice(Context ctx, string dataSource, DateTime dateFrom, DateTime dateTo, string materialIds, long SaleOrgId, long SettleCurrId, long CurrentUser, long customerId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetHistoryPrice(ctx, dataSource, dateFrom, dateTo, materialIds, SaleOrgId, SettleCurrId, CurrentUser, customerId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This overload adds sortField and sortStatus as strings after customerId; the wrapper
		/// does not check them.
		/// </summary>
		public static DynamicObjectCollection GetHistoryPrice(Context ctx, string dataSource, DateTime dateFrom, DateTime dateTo, string materialIds, long SaleOrgId, long SettleCurrId, long CurrentUser, long customerId, string sortField, string sortStatus)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetHistoryPrice(ctx, dataSource, dateFrom, dateTo, materialIds, SaleOrgId, SettleCurrId, CurrentUser, customerId, sortField, sortStatus);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Returns the service's string for the given form id, bill type id and org id.
		/// </summary>
		public static string GetBillLimitPriceCtrl(Context ctx, string billformId, string billtypeId, long orgId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			string result;
			try
			{
				result = saleService.GetBillLimitPriceCtrl(ctx, billformId, billtypeId, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Takes the same three keys as GetBillLimitPriceCtrl but returns a row collection instead
		/// of a string.
		/// </summary>
		public static DynamicObjectCollection GetBillLimitPriceCtrlInfo(Context ctx, string billformId, string billtypeId, long orgId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetBillLimitPriceCtrlInfo(ctx, billformId, billtypeId, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// entryIds arrives as one string, not a list, and is forwarded unchanged.
		/// </summary>
		public static DynamicObjectCollection GetOrderDeliveryPlanData(Context ctx, string entryIds)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetOrderDeliveryPlanData(ctx, entryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// A single sale order id is passed, and the service's rows are returned.
		/// </summary>
		public static DynamicObjectCollection GetReceiveBillDetails(Context ctx, long lSaleOrderId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetReceiveBillDetails(ctx, lSaleOrderId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This member and its BySettle sibling differ in how orgs are named: here one long org id,
		/// there a string of settle org ids. The customer and currency ids are shared.
		/// </summary>
		public static decimal GetReceivableAmount(Context ctx, long lSaleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.GetReceivableAmount(ctx, lSaleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// lSettleOrgIds is a single string; any splitting of it into several ids would happen in
		/// the service.
		/// </summary>
		public static decimal BySettleGetReceivableAmount(Context ctx, string lSettleOrgIds, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.BySettleGetReceivableAmount(ctx, lSettleOrgIds, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Same three long keys as GetReceivableAmount, routed to the overdue amount method.
		/// </summary>
		public static decimal GetOverDueReceivableAmount(Context ctx, long lSaleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.GetOverDueReceivableAmount(ctx, lSaleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This is the settle-org string form of GetOverDueReceivableAmount.
		/// </summary>
		public static decimal BySettleGetOverDueReceivableAmount(Context ctx, string lSettleOrgIds, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.BySettleGetOverDueReceivableAmount(ctx, lSettleOrgIds, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Same keys, with the decimal returned as computed by GetNoGenReceivableAmount.
		/// </summary>
		public static decimal GetNoGenReceivableAmount(Context ctx, long lSaleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.GetNoGenReceivableAmount(ctx, lSaleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Same keys, with the decimal returned from GetAdvanceReceivedAmount.
		/// </summary>
		public static decimal GetAdvanceReceivedAmount(Context ctx, long lSaleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.GetAdvanceReceivedAmount(ctx, lSaleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This is the settle-org string form of GetAdvanceReceivedAmount.
		/// </summary>
		public static decimal BySettleGetAdvanceReceivedAmount(Context ctx, string lSettleOrgIds, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			decimal result;
			try
			{
				result = saleService.BySettleGetAdvanceReceivedAmount(ctx, lSettleOrgIds, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// DateTime is a value type, so the service must produce an actual date. Any "no date" case
		/// arrives as whatever date value the service chose.
		/// </summary>
		public static DateTime GetRecentOrderDate(Context ctx, long lSaleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DateTime result;
			try
			{
				result = saleService.GetRecentOrderDate(ctx, lSaleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This is the settle-org string form of GetRecentOrderDate.
		/// </summary>
		public static DateTime BySettleGetRecentOrderDate(Context ctx, string lSettleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DateTime result;
			try
			{
				result = saleService.BySettleGetRecentOrderDate(ctx, lSettleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Same long keys as the other Recent date members, calling GetRecentDeliveryDate.
		/// </summary>
		public static DateTime GetRecentDeliveryDate(Context ctx, long lSaleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DateTime result;
			try
			{
				result = saleService.GetRecentDeliveryDate(ctx, lSaleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This is the settle-org string form of GetRecentDeliveryDate.
		/// </summary>
		public static DateTime BySettleGetRecentDeliveryDate(Context ctx, string lSettleOrgIds, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DateTime result;
			try
			{
				result = saleService.BySettleGetRecentDeliveryDate(ctx, lSettleOrgIds, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Same long keys, calling GetRecentGatherDate.
		/// </summary>
		public static DateTime GetRecentGatherDate(Context ctx, long lSaleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DateTime result;
			try
			{
				result = saleService.GetRecentGatherDate(ctx, lSaleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This is the settle-org string form of GetRecentGatherDate.
		/// </summary>
		public static DateTime BySettleGetRecentGatherDate(Context ctx, string lSettleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DateTime result;
			try
			{
				result = saleService.BySettleGetRecentGatherDate(ctx, lSettleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Same long keys, calling GetRecentInvoiceDate.
		/// </summary>
		public static DateTime GetRecentInvoiceDate(Context ctx, long lSaleOrgId, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DateTime result;
			try
			{
				result = saleService.GetRecentInvoiceDate(ctx, lSaleOrgId, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// This is the settle-org string form of GetRecentInvoiceDate.
		/// </summary>
		public static DateTime BySettleGetRecentInvoiceDate(Context ctx, string lSettleOrgIds, long lSettleCustomerId, long lCurrencyId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DateTime result;
			try
			{
				result = saleService.BySettleGetRecentInvoiceDate(ctx, lSettleOrgIds, lSettleCustomerId, lCurrencyId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Field key, table name and key value are passed as plain strings, and a long is returned.
		/// </summary>
		public static long GetFieldValueByPrimaryKey(Context ctx, string sFieldKey, string sTbName, string sPrimaryKey)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			long result;
			try
			{
				result = saleService.GetFieldValueByPrimaryKey(ctx, sFieldKey, sTbName, sPrimaryKey);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Same string arguments as GetFieldValueByPrimaryKey, routed to GetFieldValueByEntryKey.
		/// </summary>
		public static long GetFieldValueByEntryKey(Context ctx, string sFieldKey, string sTbName, string sPrimaryKey)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			long result;
			try
			{
				result = saleService.GetFieldValueByEntryKey(ctx, sFieldKey, sTbName, sPrimaryKey);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Takes a long org id and returns a string; the wrapper adds nothing.
		/// </summary>
		public static string GetFieldNameByPrimaryKey(Context ctx, long lOrgID)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			string result;
			try
			{
				result = saleService.GetFieldNameByPrimaryKey(ctx, lOrgID);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The list of filter strings is forwarded in one call, and one collection comes back.
		/// </summary>
		public static DynamicObjectCollection GetFieldsValueOneTime(Context ctx, List<string> filters)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetFieldsValueOneTime(ctx, filters);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

        /// <summary>
        /// 更新是否变更标记
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lSOId"></param>
        /// <param name="sFlag"></param>
        public static void UpdateOrderChangeFlagBySOId(Context ctx, long lSOId, string sFlag)
		{
			// The string flag is forwarded as given, and the method returns nothing.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateOrderChangeFlagBySOId(ctx, lSOId, sFlag);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The two-argument match form, chosen when no transfer option is given.
		/// </summary>
		public static DynamicObjectCollection GetMatchResultByInputData(Context ctx, Dictionary<string, DynamicObject> dicNeedMatchData, DynamicObject dyObject)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetMatchResultByInputData(ctx, dicNeedMatchData, dyObject);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Adds a ConsignMatchItemByTransferOption; passing one selects the service overload that
		/// accepts it.
		/// </summary>
		public static DynamicObjectCollection GetMatchResultByInputData(Context ctx, Dictionary<string, DynamicObject> dicNeedMatchData, DynamicObject dyObject, ConsignMatchItemByTransferOption extraOption)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetMatchResultByInputData(ctx, dicNeedMatchData, dyObject, extraOption);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The list of stock match items is forwarded as given.
		/// </summary>
		public static DynamicObjectCollection GetMatchResultByInventory(Context ctx, List<ConsignMatchItemByStock> matchItems)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetMatchResultByInventory(ctx, matchItems);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

        /// <summary>
        /// 系统参数配置销售订单自动下推生成出入库单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="autoPushDrawArgs"></param>
        /// <returns></returns>
        public static IOperationResult AutoPushGenerateBill(Context ctx, AutoPushDrawArgs autoPushDrawArgs)
		{
			// The IOperationResult from the service is returned unchanged, so callers inspect it
			// for success or errors.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			IOperationResult result;
			try
			{
				result = saleService.AutoPushGenerateBill(ctx, autoPushDrawArgs);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Six arguments are passed in order. The two decimal prices and the two lists are not
		/// checked for matching lengths here.
		/// </summary>
		public static void UpdateTransferDirectPrice(Context ctx, bool bIsIncludedTax, decimal deSettlePrice, decimal deSettleTaxPrice, List<int> listSrcSeqs, List<string> listSrcBillNo)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateTransferDirectPrice(ctx, bIsIncludedTax, deSettlePrice, deSettleTaxPrice, listSrcSeqs, listSrcBillNo);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Takes the same AutoPushDrawArgs as AutoPushGenerateBill but is void, so it gives the
		/// caller no operation result.
		/// </summary>
		public static void AutoDrawGenerateBill(Context ctx, AutoPushDrawArgs autoPushDrawArgs)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.AutoDrawGenerateBill(ctx, autoPushDrawArgs);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The second parameter is a string whose name matches a form id. Its value is forwarded
		/// unchanged with the objects, and the service's object result is returned untyped.
		/// </summary>
		public static object Draft(Context ctx, string SAL_ConsignmentSettle, DynamicObject[] dynamicObject)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			object result;
			try
			{
				result = saleService.Draft(ctx, SAL_ConsignmentSettle, dynamicObject);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The primary key values are passed as an object array, so any key type compiles. The
		/// string argument is forwarded like the one in Draft.
		/// </summary>
		public static void Delete(Context ctx, string SAL_ConsignmentSettle, object[] oPkId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.Delete(ctx, SAL_ConsignmentSettle, oPkId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Org id, currency id, type string and two lists are forwarded in order, and the service's
		/// rows are returned.
		/// </summary>
		public static DynamicObjectCollection GetNewOutOrInPriceOfMaterial(Context ctx, long OrgId, long CurrencyId, string type, List<QueryEstimateProfitEntrys> listEstimateProfitEntrys, List<long> listBomMaterialIds)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetNewOutOrInPriceOfMaterial(ctx, OrgId, CurrencyId, type, listEstimateProfitEntrys, listBomMaterialIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Returns the service's string based only on the Context.
		/// </summary>
		public static string GetDefaultStandardSalesFlowId(Context ctx)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			string result;
			try
			{
				result = saleService.GetDefaultStandardSalesFlowId(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Header ids, entry ids and the source string are forwarded together in one call.
		/// </summary>
		public static DynamicObjectCollection GetSaleOrderInfoForEstimateProfit(Context ctx, List<long> listPrimaryKeyValues, List<long> listEntryPrimaryKeyValues, string sSrc)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSaleOrderInfoForEstimateProfit(ctx, listPrimaryKeyValues, listEntryPrimaryKeyValues, sSrc);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
        }
        /// <summary>
        /// 获取计算后的待发货数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dictionarySeqAndParam"></param>
        /// <param name="serviceParams"></param>
        /// <returns></returns>
		public static DynamicObjectCollection GetMaterialAwaitQty(Context ctx, Dictionary<int, GetInvStockDetailArg> dictionarySeqAndParam, Dictionary<string, string> serviceParams)
		{
			// Both dictionaries are passed as given; their keys are whatever the caller and the
			// service agree on.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetMaterialAwaitQty(ctx, dictionarySeqAndParam, serviceParams);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

        /// <summary>
        /// 获取可订量
        /// </summary>
        /// <param name="bOnlyCanSale">只返回可销售的数据</param>
		public static void GetAvailableQty(Context ctx, List<ColumnField> listColumnField, bool bOnlyCanSale)
		{
			// Returns nothing; the column list and the flag are passed through, and any outcome
			// comes from the service.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
                saleService.GetAvailableQty(ctx, listColumnField, bOnlyCanSale);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The password-like string and the bill identifiers are forwarded without inspection. The
		/// boolean comes from the service.
		/// </summary>
		public static bool CheckSaleLimitPricePass(Context ctx, long orgId, long userId, string pass, string billtypeId, string ctrlTime, string billID)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckSaleLimitPricePass(ctx, orgId, userId, pass, billtypeId, ctrlTime, billID);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Takes the same org, bill type, control time and bill id as CheckSaleLimitPricePass,
		/// minus user and pass, and returns a user id.
		/// </summary>
		public static long GetSpecLimitPriceUserId(Context ctx, long orgId, string billtypeId, string ctrlTime, string billID)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			long result;
			try
			{
				result = saleService.GetSpecLimitPriceUserId(ctx, orgId, billtypeId, ctrlTime, billID);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The entry ids are sent in one list, and one collection is returned.
		/// </summary>
		public static DynamicObjectCollection GetLastRelatedQty(Context ctx, List<long> listEntryId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetLastRelatedQty(ctx, listEntryId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The list of entry ids is forwarded, and the service's rows are returned.
		/// </summary>
		public static DynamicObjectCollection GetInstanceLinkData(Context ctx, List<long> lstEntryIds)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetInstanceLinkData(ctx, lstEntryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The boolean result comes from the service for the whole list, not per entry.
		/// </summary>
		public static bool CheckDNRefNoAuditBill(Context ctx, List<long> lstEntryIds)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckDNRefNoAuditBill(ctx, lstEntryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// A single header id is passed, and a boolean is returned.
		/// </summary>
		public static bool CheckDNRefExistsNoUpdateStockData(Context ctx, long fId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckDNRefExistsNoUpdateStockData(ctx, fId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Maps entry ids to decimal quantities. The int returned is the service's own figure.
		/// </summary>
		public static int UpdateSaleOrderDeliQty(Context ctx, Dictionary<long, decimal> modDict)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			int result;
			try
			{
				result = saleService.UpdateSaleOrderDeliQty(ctx, modDict);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Takes one org id and returns the service's rows.
		/// </summary>
		public static DynamicObjectCollection GetAvailableQtyParamByOrgId(Context ctx, long orgId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetAvailableQtyParamByOrgId(ctx, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// lstFromSOEIds defaults to null. When it is omitted, null is what the service receives.
		/// </summary>
		public static List<GetInvStockResult> GetInvQtyWithOutReserver(Context ctx, GetInvStockArgs invArgs, List<long> lstFromSOEIds = null)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			List<GetInvStockResult> result;
			try
			{
                result = saleService.GetInvQtyWithOutReserver(ctx, invArgs, lstFromSOEIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Mirrors UpdateSalOutStockArrivalConfirm's five-argument overload but calls
		/// UpdateSalInitOutStockArrivalConfirm.
		/// </summary>
		public static void UpdateSalInitOutStockArrivalConfirm(Context ctx, long[] fentryid, string arrivalStatus, DateTime dt, long userId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateSalInitOutStockArrivalConfirm(ctx, fentryid, arrivalStatus, dt, userId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Mirrors UpdateSalOutStockValidateConfirm's arguments, calling
		/// UpdateSalInitOutStockValidateConfirm.
		/// </summary>
		public static void UpdateSalInitOutStockValidateConfirm(Context ctx, long[] fentryid, string validateStatus, DateTime dt, long userId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateSalInitOutStockValidateConfirm(ctx, fentryid, validateStatus, dt, userId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

        /// <summary>
        /// 清空销售订单的直接锁库和手工锁库
        /// </summary>
        /// <param name="ctx"></param>
        public static void ClearSaleOrderReserveData(Context ctx)
		{
			// Takes no arguments beyond the Context, so what it clears is decided by the service
			// and that context.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.ClearSaleOrderReserveData(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// billNos is a single string, forwarded unchanged.
		/// </summary>
		public static DynamicObjectCollection GetInvoiceFIDByNo(Context ctx, string billNos)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetInvoiceFIDByNo(ctx, billNos);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Passes one header id and returns the service's boolean.
		/// </summary>
		public static bool CheckSOExistsNotActivedData(Context ctx, long fId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckSOExistsNotActivedData(ctx, fId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Same shape as CheckSOExistsNotActivedData, calling the quotation check.
		/// </summary>
		public static bool CheckQuotationExistsNotActivedData(Context ctx, long fId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckQuotationExistsNotActivedData(ctx, fId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}
        /// <summary>
        /// 封装的可订量接口
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="listColumnField"></param>
        /// <param name="bOnlyCanSale"></param>
        /// <param name="para"></param>
		public static void GetAvailableQtyByTransaction(Context ctx, List<ColumnField> listColumnField, bool bOnlyCanSale, Dictionary<string, object> para)
		{
			// Like GetAvailableQty, but with an extra string-to-object dictionary forwarded to
			// GetAvailableQtyByTransaction.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.GetAvailableQtyByTransaction(ctx, listColumnField, bOnlyCanSale, para);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Passes the transaction id string to ClearAvailableQtyData.
		/// </summary>
		public static void ClearAvailableQtyData(Context ctx, string transID)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.ClearAvailableQtyData(ctx, transID);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The list of sale order entry ids is forwarded, and the rows are returned.
		/// </summary>
		public static DynamicObjectCollection GetSaleLockMatForCheckAvailableQty(Context ctx, List<long> lstFromSOEIds)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSaleLockMatForCheckAvailableQty(ctx, lstFromSOEIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Returns the long chosen by the service for the given sale org.
		/// </summary>
		public static long SetSettleOrgDefValueBySaleOrgBizRelationship(Context ctx, long saleOrgId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			long result;
			try
			{
				result = saleService.SetSettleOrgDefValueBySaleOrgBizRelationship(ctx, saleOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Form id and category strings go through, and the service's list of strings comes back.
		/// </summary>
		public static List<string> GetInitSalOrderBillTypeId(Context ctx, string formId, string category)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			List<string> result;
			try
			{
				result = saleService.GetInitSalOrderBillTypeId(ctx, formId, category);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}
        /// <summary>
        /// 更新预留类型和锁库数量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryId"></param>
        /// <param name="lockQty"></param>
        public static void UpdateLockOrManualReserveFlagAndQty(Context ctx, long entryId, decimal lockQty)
		{
			// Passes one entry id and one decimal quantity; the method is void.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateLockOrManualReserveFlagAndQty(ctx, entryId, lockQty);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Adds a base unit id between the entry id and the quantity, and calls the ForMFG variant.
		/// </summary>
		public static void UpdateLockOrManualReserveFlagAndQtyForMFG(Context ctx, long entryId, long baseUnitId, decimal lockQty)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateLockOrManualReserveFlagAndQtyForMFG(ctx, entryId, baseUnitId, lockQty);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

        /// <summary>
        /// 行解锁时更新锁库数量和锁库标记
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds"></param>
        public static void BatchUpdateLockQtyAndLockFlag(Context ctx, List<long> entryIds)
		{
			// The list of entry ids is forwarded in one batch call.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.BatchUpdateLockQtyAndLockFlag(ctx, entryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

        /// <summary>
        /// 清零销售订单所有行的手工锁库数量和锁库标记
        /// </summary>
        /// <param name="ctx"></param>
        public static void ClearAllLockInfoToOrder(Context ctx)
		{
			// Only the Context is sent; the scope of the change is decided by the service.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.ClearAllLockInfoToOrder(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The Obsolete attribute makes the compiler warn every caller, with its message naming
		/// UnlockSaleOrderWithLog. The call itself still works as before.
		/// </summary>
		[Obsolete("本方法后期不再支持，请使用UnlockSaleOrderWithLog代替")]
		public static void UnLockDataByEntryIds(Context ctx, List<long> entryIds)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UnLockDataByEntryIds(ctx, entryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

        /// <summary>
        /// 销售订单解锁
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="saleOrderEntryIds"></param>
        /// <param name="unlockType"></param>
		public static void UnlockSaleOrderWithLog(Context ctx, List<long> saleOrderEntryIds, UnlockStockOperateType unlockType)
		{
			// The entry ids and the unlock operation type are forwarded together.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UnlockSaleOrderWithLog(ctx, saleOrderEntryIds, unlockType);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}
        /// <summary>
        /// 销售通知单解锁
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="deliveryNoticeEntryIds"></param>
		public static void UnlockDeliveryNoticeWithLog(Context ctx, List<long> deliveryNoticeEntryIds)
		{
			// Takes only the delivery notice entry ids; there is no unlock-type parameter, unlike
			// the sale order form.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UnlockDeliveryNoticeWithLog(ctx, deliveryNoticeEntryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The bill ids as strings and a table name are forwarded; the rows come back unchanged.
		/// </summary>
		public static DynamicObjectCollection GetLogistics(Context ctx, List<string> billId, string tableName)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetLogistics(ctx, billId, tableName);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The ids are an object array, and ignoreParamConfig is passed along as given.
		/// </summary>
		public static void WriteBackOutStockLogisticsInfo(Context ctx, object[] ids, bool ignoreParamConfig)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.WriteBackOutStockLogisticsInfo(ctx, ids, ignoreParamConfig);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The parameter named result is an input of type KuaiDi100Result, not a return value; the
		/// method is void.
		/// </summary>
		public static void SaveLogistics(Context ctx, string entryId, string tableName, string detailOrmObj, KuaiDi100Result result, List<DynamicObject> traceCol)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.SaveLogistics(ctx, entryId, tableName, detailOrmObj, result, traceCol);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Returns the service's string for the given form id.
		/// </summary>
		public static string findBillTypeIdByFormID(Context ctx, string formID)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			string result;
			try
			{
				result = saleService.findBillTypeIdByFormID(ctx, formID);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// lockParams is a single string, forwarded unparsed.
		/// </summary>
		public static void ReleaseWeakReserveByOrder(Context ctx, string lockParams)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.ReleaseWeakReserveByOrder(ctx, lockParams);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Three table names are passed as strings in a fixed order; swapping them compiles but
		/// changes which table each role refers to.
		/// </summary>
		public static void InsertReceivableData(Context ctx, string receivableHelpTable, string receivableTable, string flowTable)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.InsertReceivableData(ctx, receivableHelpTable, receivableTable, flowTable);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Despite its name, this member returns nothing; any output stays in the table named by
		/// receBillnoTable or elsewhere on the service side.
		/// </summary>
		public static void GetReceBillNo(Context ctx, string receivableTable, string receBillnoTable)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.GetReceBillNo(ctx, receivableTable, receBillnoTable);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// The DataTable is passed directly, and the string-to-long map comes back from the
		/// service.
		/// </summary>
		public static Dictionary<string, long> GetRightMaterialIdbyUseOrgDT(Context ctx, DataTable dt)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			Dictionary<string, long> result;
			try
			{
				result = saleService.GetRightMaterialIdbyUseOrgDT(ctx, dt);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Supply org id first, then material master id, both long.
		/// </summary>
		public static bool GetMaterialIsMainPrdBySupplyOrg(Context ctx, long lSupplyOrgId, long lMatMasterId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.GetMaterialIsMainPrdBySupplyOrg(ctx, lSupplyOrgId, lMatMasterId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Returns the service's int for the list of header ids.
		/// </summary>
		public static int UpdateSignComfirm(Context ctx, List<long> fids)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			int result;
			try
			{
				result = saleService.UpdateSignComfirm(ctx, fids);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Passes the single long and returns the service's boolean.
		/// </summary>
		public static bool CheckHasRelateInnerBill(Context ctx, long p)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckHasRelateInnerBill(ctx, p);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Each dictionary in the list is forwarded as built by the caller; the wrapper does not
		/// check the keys.
		/// </summary>
		public static void UpdateLogisticsDeTails(Context ctx, List<Dictionary<string, string>> lstDic)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateLogisticsDeTails(ctx, lstDic);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		/// <summary>
		/// Takes only bill ids, unlike GetLogistics, which also needs a table name.
		/// </summary>
		public static DynamicObjectCollection GetLogisticsInfomation(Context ctx, List<string> billId)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetLogisticsInfomation(ctx, billId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// With only the Context, this overload returns a row collection. Adding a fid selects the
		/// next overload, which returns a string.
		/// </summary>
		public static DynamicObjectCollection GetSimPriceGuideSchemeData(Context ctx)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSimPriceGuideSchemeData(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Passing a fid picks this overload and yields a single string instead of rows.
		/// </summary>
		public static string GetSimPriceGuideSchemeData(Context ctx, long fid)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			string result;
			try
			{
				result = saleService.GetSimPriceGuideSchemeData(ctx, fid);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// The boolean from the service is returned for the given fid and scheme text.
		/// </summary>
		public static bool UpdateSimPriceGuideSchemeData(Context ctx, long fid, string schemeText)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.UpdateSimPriceGuideSchemeData(ctx, fid, schemeText);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		/// <summary>
		/// Passes the fid and returns the service's boolean.
		/// </summary>
		public static bool DeleteSimPriceGuideSchemeData(Context ctx, long fid)
		{
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.DeleteSimPriceGuideSchemeData(ctx, fid);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static SimulateResult CreateSimulateQuotePrice(Context ctx, SimulateParameter sparam)
		{
			// From here the members use ISimulateQuoteService, obtained through the generic
			// GetService and released with the same CloseService.
			ISimulateQuoteService simulateQuoteService = ServiceFactory.GetService<ISimulateQuoteService>(ctx);
			SimulateResult result;
			try
			{
				result = simulateQuoteService.CreateSimulateQuotePrice(ctx, sparam);
			}
			finally
			{
				ServiceFactory.CloseService(simulateQuoteService);
			}
			return result;
		}

		public static List<DynamicObject> CreateSimulateQuotePriceNew(Context ctx, SimulateParameter sparam)
		{
			// Takes the same SimulateParameter as CreateSimulateQuotePrice but returns a list of
			// DynamicObject instead of a SimulateResult.
			ISimulateQuoteService simulateQuoteService = ServiceFactory.GetService<ISimulateQuoteService>(ctx);
			List<DynamicObject> result;
			try
			{
				result = simulateQuoteService.CreateSimulateQuotePriceNew(ctx, sparam);
			}
			finally
			{
				ServiceFactory.CloseService(simulateQuoteService);
			}
			return result;
		}

		public static SimulateResult SaveSimulateQuoteBills(Context ctx, SimulateParameter args, List<DynamicObject> simulateQuoteBills)
		{
			// Both the parameter object and the bill list are forwarded to SaveSimulateQuoteBills.
			ISimulateQuoteService simulateQuoteService = ServiceFactory.GetService<ISimulateQuoteService>(ctx);
			SimulateResult result;
			try
			{
				result = simulateQuoteService.SaveSimulateQuoteBills(ctx, args, simulateQuoteBills);
			}
			finally
			{
				ServiceFactory.CloseService(simulateQuoteService);
			}
			return result;
		}

		public static ReCalcSimulateResult ReCalculateSimulateData(Context ctx, ReCalcSimulateParameter args)
		{
			// Passes the recalculation parameter and returns the service's ReCalcSimulateResult.
			ISimulateQuoteService simulateQuoteService = ServiceFactory.GetService<ISimulateQuoteService>(ctx);
			ReCalcSimulateResult result;
			try
			{
				result = simulateQuoteService.ReCalculateSimulateData(ctx, args);
			}
			finally
			{
				ServiceFactory.CloseService(simulateQuoteService);
			}
			return result;
		}

		public static bool ForbidSimSalStandardExchangeRate(Context ctx, List<long> args)
		{
			// The list of ids is forwarded, and one boolean covers the whole list.
			ISimulateQuoteService simulateQuoteService = ServiceFactory.GetService<ISimulateQuoteService>(ctx);
			bool result;
			try
			{
				result = simulateQuoteService.ForbidSimSalStandardExchangeRate(ctx, args);
			}
			finally
			{
				ServiceFactory.CloseService(simulateQuoteService);
			}
			return result;
		}

		public static bool UnForbidSimSalStandardExchangeRate(Context ctx, List<long> args)
		{
			// This is the counterpart of ForbidSimSalStandardExchangeRate, with the same list-in,
			// boolean-out shape.
			ISimulateQuoteService simulateQuoteService = ServiceFactory.GetService<ISimulateQuoteService>(ctx);
			bool result;
			try
			{
				result = simulateQuoteService.UnForbidSimSalStandardExchangeRate(ctx, args);
			}
			finally
			{
				ServiceFactory.CloseService(simulateQuoteService);
			}
			return result;
		}

		public static int GetFPriorityNumberMax(Context ctx, long matId)
		{
			// Returns the service's int for one material id.
			ISimulateQuoteService simulateQuoteService = ServiceFactory.GetService<ISimulateQuoteService>(ctx);
			int result;
			try
			{
				result = simulateQuoteService.GetFPriorityNumberMax(ctx, matId);
			}
			finally
			{
				ServiceFactory.CloseService(simulateQuoteService);
			}
			return result;
		}

		public static bool IsSameFPriorityNumber(Context ctx, long matId, int priorityNum, string billNo)
		{
			// Material id, priority number and bill number are forwarded; the boolean result is
			// the service's.
			ISimulateQuoteService simulateQuoteService = ServiceFactory.GetService<ISimulateQuoteService>(ctx);
			bool result;
			try
			{
				result = simulateQuoteService.IsSameFPriorityNumber(ctx, matId, priorityNum, billNo);
			}
			finally
			{
				ServiceFactory.CloseService(simulateQuoteService);
			}
			return result;
		}

		public static DynamicObjectCollection GetUnControlMaterialByOrgId(Context ctx, long orgId)
		{
			// The members return to ISaleService here, fetched with GetSaleService.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetUnControlMaterialByOrgId(ctx, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetUnControlCustByOrgId(Context ctx, long orgId)
		{
			// Same org-id-in, rows-out shape as GetUnControlMaterialByOrgId, calling
			// GetUnControlCustByOrgId.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetUnControlCustByOrgId(ctx, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static List<string> GetAR_RECEIVEBILLRelateSO(Context ctx, List<string> lstRecNos)
		{
			// The list of receipt numbers goes through, and a list of strings is returned.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			List<string> result;
			try
			{
				result = saleService.GetAR_RECEIVEBILLRelateSO(ctx, lstRecNos);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static bool GetCustMatMappingRef(Context ctx, List<string> lstEntryIds)
		{
			// Entry ids are strings here, not longs, and one boolean is returned for the list.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.GetCustMatMappingRef(ctx, lstEntryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetSalCustomerStick(Context ctx, string timeSql, string biilType)
		{
			// The time condition and the bill type are strings forwarded unchanged.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSalCustomerStick(ctx, timeSql, biilType);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetSalCustomerStick(Context ctx, long selOrgId, string timeSql, string biilType)
		{
			// A long org id placed before the strings selects this overload. For example, (ctx,
			// 1L, t, b) lands here, while (ctx, t, b) lands above.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetSalCustomerStick(ctx, selOrgId, timeSql, biilType);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetHotProductsResult(Context ctx, string timeSql, string billtype, string collectionSetting)
		{
			// Three strings are forwarded in order: time condition, bill type and collection
			// setting.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetHotProductsResult(ctx, timeSql, billtype, collectionSetting);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetHotProductsResult(Context ctx, long selOrgId, string timeSql, string billtype, string collectionSetting)
		{
			// The leading long org id picks this overload over the three-string one.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetHotProductsResult(ctx, selOrgId, timeSql, billtype, collectionSetting);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection getOrderDeliveryArrData(Context ctx, string where = null)
		{
			// These members use IOrderDeliveryArrService. where defaults to null, and that null is
			// forwarded when omitted.
			IOrderDeliveryArrService orderDeliveryArrService = ServiceFactory.GetService<IOrderDeliveryArrService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = orderDeliveryArrService.getOrderDeliveryArrData(ctx, where);
			}
			finally
			{
				ServiceFactory.CloseService(orderDeliveryArrService);
			}
			return result;
		}

		public static DynamicObjectCollection getOrderDeliveryArrData(Context ctx, long lOrgId, string where = null)
		{
			// A long org id before where selects this overload; where still defaults to null.
			IOrderDeliveryArrService orderDeliveryArrService = ServiceFactory.GetService<IOrderDeliveryArrService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = orderDeliveryArrService.getOrderDeliveryArrData(ctx, lOrgId, where);
			}
			finally
			{
				ServiceFactory.CloseService(orderDeliveryArrService);
			}
			return result;
		}

		public static DynamicObjectCollection getAllBillType(Context ctx)
		{
			// Only the Context is sent; the service decides the returned rows.
			IOrderDeliveryArrService orderDeliveryArrService = ServiceFactory.GetService<IOrderDeliveryArrService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = orderDeliveryArrService.getAllBillType(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(orderDeliveryArrService);
			}
			return result;
		}

		public static DynamicObjectCollection getOrderDeliveryArrData(Context ctx, string sysDate, string exePlan, string where = null)
		{
			// Overload choice by argument count: (ctx, "x") binds "x" to where in the first
			// overload, because this one needs exePlan; (ctx, "d", "p") binds to sysDate and
			// exePlan here.
			IOrderDeliveryArrService orderDeliveryArrService = ServiceFactory.GetService<IOrderDeliveryArrService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = orderDeliveryArrService.getOrderDeliveryArrData(ctx, sysDate, exePlan, where);
			}
			finally
			{
				ServiceFactory.CloseService(orderDeliveryArrService);
			}
			return result;
		}

		public static DynamicObjectCollection getOrderDepDetailData(Context ctx, string sysDate)
		{
			// sysDate is forwarded as a string, not a DateTime, so its format is set by the
			// caller.
			IOrderDeliveryArrService orderDeliveryArrService = ServiceFactory.GetService<IOrderDeliveryArrService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = orderDeliveryArrService.getOrderDepDetailData(ctx, sysDate);
			}
			finally
			{
				ServiceFactory.CloseService(orderDeliveryArrService);
			}
			return result;
		}

		public static bool CheckCustDefPriceListByFilter(Context ctx, string filter, string tableName)
		{
			// The filter and table name strings are forwarded, and the boolean comes back.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckCustDefPriceListByFilter(ctx, filter, tableName);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetLockOrStkStrongReserveEntryIds(Context ctx, List<long> entryIds)
		{
			// The entry ids go in one list; the rows returned are the service's selection.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetLockOrStkStrongReserveEntryIds(ctx, entryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetLockEntryIds(Context ctx, List<long> entryIds)
		{
			// Same list-in, rows-out shape, calling GetLockEntryIds.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetLockEntryIds(ctx, entryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetReserveEntryIds(Context ctx, List<long> entryIds)
		{
			// Same list-in, rows-out shape, calling GetReserveEntryIds.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetReserveEntryIds(ctx, entryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static void UpdateLockQtyAndLockFlagByAllEntryId(Context ctx)
		{
			// Only the Context is sent; the entries affected are decided by the service.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.UpdateLockQtyAndLockFlagByAllEntryId(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		public static void StartNetworkCtrl(Context ctx, NetWorkCtrlMonitorInfo netCtrlMonitorObj)
		{
			// The monitor info object is passed through, and the method returns nothing.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.StartNetworkCtrl(ctx, netCtrlMonitorObj);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}
		/// <summary>
        /// 获取网控单据列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="saleOrderBillIds"></param>
        /// <param name="buildNetCtlMsgFlag"></param>
        /// <returns></returns>
		public DynamicObjectCollection GetNetworkCtrlList(Context ctx, List<long> saleOrderBillIds, bool buildNetCtlMsgFlag)
		{
			// This is an instance method, so callers need a SaleServiceHelper object even though
			// no field is used.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetNetworkCtrlList(ctx, saleOrderBillIds, buildNetCtlMsgFlag);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}
		/// <summary>
        /// 获取网控推送单据列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="saleOrderBillIds"></param>
        /// <returns></returns>
		public DynamicObjectCollection GetNetworkPushCtrlList(Context ctx, List<long> saleOrderBillIds)
		{
			// This is also an instance member; it takes the same id list as GetNetworkCtrlList but
			// no message flag.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetNetworkPushCtrlList(ctx, saleOrderBillIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public void ClearNetworkCtrl(Context ctx, string saleOrderBillId)
		{
			// Instance member; the bill id is a string here, although the list methods above take
			// longs.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			try
			{
				saleService.ClearNetworkCtrl(ctx, saleOrderBillId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
		}

		public DynamicObjectCollection GetChangeOrderList(Context ctx, List<long> ids, string targetEntryTable, string targetTbale, string formId, string entityId)
		{
			// Instance member; the id list and four strings are forwarded in order, including the
			// parameter spelled targetTbale.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetChangeOrderList(ctx, ids, targetEntryTable, targetTbale, formId, entityId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static DynamicObjectCollection GetReserveDataEntryIds(Context ctx, List<long> entryIds)
		{
			// This is static again, with the usual list-in, rows-out shape.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = saleService.GetReserveDataEntryIds(ctx, entryIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static List<BomData> GetBomDataByBomIds(Context ctx, List<long> bomIds)
		{
			// Returns the service's list of BomData for the given BOM ids.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			List<BomData> result;
			try
			{
				result = saleService.GetBomDataByBomIds(ctx, bomIds);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static bool CheckSuiteWithBom(Context ctx, Dictionary<string, List<SaleSuiteData>> lstSuiteSource, string entryName, DynamicObject dyOriginalData, out List<NewParentQtyData> parentBaseQtyData)
		{
			// parentBaseQtyData is an out parameter passed straight to the service's out
			// parameter, which satisfies C#'s rule that it be assigned. If the service throws, the
			// caller's variable is not definitely assigned.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.CheckSuiteWithBom(ctx, lstSuiteSource, entryName, dyOriginalData, out parentBaseQtyData);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static bool ClearDefaultPriceListToCust(Context ctx, List<long> custIds, List<string> custTypeIds, long priceListId, long currencyId, long orgId)
		{
			// Customer ids are longs and customer type ids are strings; both lists are forwarded
			// with the price list, currency and org ids.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.ClearDefaultPriceListToCust(ctx, custIds, custTypeIds, priceListId, currencyId, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static bool UpdatePriceListAuditStatus(Context ctx, long priceListId, string auditStatus)
		{
			// The price list id and the status string go through, and the boolean is the
			// service's.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.UpdatePriceListAuditStatus(ctx, priceListId, auditStatus);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}

		public static bool UpdateDiscountListAuditStatus(Context ctx, long discountListId, string auditStatus)
		{
			// Same shape as UpdatePriceListAuditStatus, calling UpdateDiscountListAuditStatus.
			ISaleService saleService = ServiceFactory.GetSaleService(ctx);
			bool result;
			try
			{
				result = saleService.UpdateDiscountListAuditStatus(ctx, discountListId, auditStatus);
			}
			finally
			{
				ServiceFactory.CloseService(saleService);
			}
			return result;
		}
        /// <summary>
        /// 销售订单暂停关联动态表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstSOEntryId"></param>
        public static void OrderStopRelatedDeliveryNotice(Context ctx, List<long> lstSOEntryId)
        {
            // The sale order entry ids are forwarded, and nothing is returned.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            try
            {
                saleService.OrderStopRelatedDeliveryNotice(ctx, lstSOEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
        }

        /// <summary>
        /// 销售订单暂停关联动态表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstSOEntryId"></param>
        /// <returns></returns>
        public static List<string> CheckOrderStopRelatedDeliveryNotice(Context ctx, List<long> lstSOEntryId)
        {
            // Takes the same entry-id list as OrderStopRelatedDeliveryNotice but returns the
            // service's strings instead of acting.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            List<string> result;
            try
            {
                result = saleService.CheckOrderStopRelatedDeliveryNotice(ctx, lstSOEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }

        public static DynamicObjectCollection GetOperatorsByCustCtrlType(Context ctx, long orgId, long operatorEntryId)
        {
            // The org id and operator entry id are passed, and the rows come back.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = saleService.GetOperatorsByCustCtrlType(ctx, orgId, operatorEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }

        public static decimal GetReceivableAmountQueryData(Context ctx, List<long> orgList, long lSettleCustomerId, long lCurrencyId, bool bIncludeNoAudit, bool onlyPreReceive)
        {
            // This overload is used when the caller supplies five values after ctx.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            decimal result;
            try
            {
                result = saleService.GetReceivableAmountQueryData(ctx, orgList, lSettleCustomerId, lCurrencyId, bIncludeNoAudit, onlyPreReceive);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }

        public static decimal GetReceivableAmountQueryData(Context ctx, List<long> orgList, long lSettleCustomerId, long lCurrencyId, bool bIncludeNoAudit, bool onlyPreReceive, bool includePayEvaluate_New)
        {
            // Adding the seventh boolean, includePayEvaluate_New, selects this overload and the
            // matching service overload.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            decimal result;
            try
            {
                result = saleService.GetReceivableAmountQueryData(ctx, orgList, lSettleCustomerId, lCurrencyId, bIncludeNoAudit, onlyPreReceive, includePayEvaluate_New);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }
        /// <summary>
        /// 获取超额金额
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgList"></param>
        /// <param name="lSettleCustomerId"></param>
        /// <param name="lCurrencyId"></param>
        /// <returns></returns>
        public static decimal GetOverRecievaAmtData(Context ctx, List<long> orgList, long lSettleCustomerId, long lCurrencyId)
        {
            // The org list, customer id and currency id are forwarded, and the decimal is returned
            // as the service computed it.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            decimal result;
            try
            {
                result = saleService.GetOverRecievaAmtData(ctx, orgList, lSettleCustomerId, lCurrencyId);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }
        /// <summary>
        /// 更新动态表中xquotationxx为最新的
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="id"></param>
        public static void UpdateXQuotationActiveInfos(Context ctx, long id)
        {
            // Passes a single id; the method returns nothing.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            try
            {
                saleService.UpdateXQuotationActiveInfos(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
        }
        /// <summary>
        /// 判断物料是否存在pln预留
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="entryIds"></param>
        /// <returns></returns>
        public static Dictionary<string, bool> IsExistPLNReserveData(Context ctx, List<string> entryIds)
        {
            // String entry ids go in, and a string-to-boolean map comes back unchanged.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            Dictionary<string, bool> result;
            try
            {
                result = saleService.IsExistPLNReserveData(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }
        /// <summary>
        /// 获取客户启用预警字段段数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="saleOrgId"></param>
        /// <param name="settleOrgId"></param>
        /// <param name="lCustomerId"></param>
        /// <param name="lCurrencyId"></param>
        /// <param name="key"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public static JSONObject GetCustDataInsight(Context ctx, long saleOrgId, long settleOrgId, long lCustomerId, long lCurrencyId, string key, string source)
        {
            // Six identifying arguments are forwarded, and the service's JSONObject is returned as
            // is.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            JSONObject result;
            try
            {
                result = saleService.GetCustDataInsight(ctx, saleOrgId, settleOrgId, lCustomerId, lCurrencyId, key, source);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }
        /// <summary>
        /// 获取客户数据集显示数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="custId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCustomerInsight(Context ctx, string custId)
        {
            // The customer id is a string here, although most other members use long ids.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = saleService.GetCustomerInsight(ctx, custId);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }
        /// <summary>
        /// 创建临时表并根据临时表名批量插入数据
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="createdTableSql">创建临时表sql</param>
        /// <param name="batchInsertSql">批量插入列表</param>
        /// <param name="tempTableName">临时表名称</param>
        public static bool CreatedTempTableAndExecuteBatchInsertSql(Context context, string createdTableSql, List<string> batchInsertSql, string tempTableName)
        {
            // The Context parameter is named context here but is used exactly as ctx is elsewhere:
            // to fetch the proxy and to pass to the service.
            ISaleService saleService = ServiceFactory.GetSaleService(context);
            bool result;
            try
            {
                result = saleService.CreatedTempTableAndExecuteBatchInsertSql(context, createdTableSql, batchInsertSql, tempTableName);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }
        /// <summary>
        /// 销毁临时表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tempTable">临时表</param>
        public static bool DropTempTable(Context ctx, string tempTable)
        {
            // Passes the table name and returns the service's boolean.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            bool result;
            try
            {
                result = saleService.DropTempTable(ctx, tempTable);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }
        /// <summary>
        /// 根据sql列表获取数据集合，列表的每一条sql要为独立不关联的sql,  可用于提升查询速度，
        /// 内容与tablenames数量相等
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="sqlList">sql列表</param>
        /// <param name="tableNames">表名列表</param>
        public static DataSet BatchSelectDatasFromSqlList(Context ctx, List<string> sqlList, List<string> tableNames)
        {
            // Both lists are forwarded as given; the wrapper does not compare their lengths, so
            // any pairing of sqlList with tableNames is checked, if at all, by the service.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            DataSet result;
            try
            {
                result = saleService.BatchSelectDatasFromSqlList(ctx, sqlList, tableNames);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }

        /// <summary>
        /// 获取产品最近一次采购入库成本
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="CurrencyId">币别</param>
        /// <param name="listEstimateProfitEntrys">货品集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetLatestPurCostPriceOfMaterial(Context ctx, long CurrencyId, List<QueryEstimateProfitEntrys> listEstimateProfitEntrys)
        {
            // Currency id and the entry list are forwarded, and the rows come back unchanged.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = saleService.GetLatestPurCostPriceOfMaterial(ctx, CurrencyId, listEstimateProfitEntrys);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }

        /// <summary>
        /// 获取产品最近一次有成本价的采购订单定价单的成本价格
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="CurrencyId">币别</param>
        /// <param name="listEstimateProfitEntrys">货品集合</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetLatestPurOPriceListCostPriceOfMaterial(Context ctx, long CurrencyId, List<QueryEstimateProfitEntrys> listEstimateProfitEntrys)
        {
            // Same arguments as GetLatestPurCostPriceOfMaterial, but routed to
            // GetLatestPurOPriceListCostPriceOfMaterial.
            ISaleService saleService = ServiceFactory.GetSaleService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = saleService.GetLatestPurOPriceListCostPriceOfMaterial(ctx, CurrencyId, listEstimateProfitEntrys);
            }
            finally
            {
                ServiceFactory.CloseService(saleService);
            }
            return result;
        }

    }
}
