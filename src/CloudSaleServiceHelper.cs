/*
 * Static wrappers forward sales queries for one organization to an ICloudSaleService: amounts and
 * gross profit over a start and end date, return money, and counts of orders waiting for audit,
 * delivery, return handling or collection. Each method gets its own service from
 * ServiceFactory.GetCloudSaleService with the caller's Context and passes its arguments on
 * unchanged. Each method then closes that service in a finally block. No instance or state is
 * shared between calls, so the methods need no set-up and can be called in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.SAL;
using System;

namespace Kingdee.K3.SCM.ServiceHelper
{
	public class CloudSaleServiceHelper
	{
		public static decimal GetSaleAllAmout(Context ctx, long orgId, DateTime startDate, DateTime endDate)
		{
			// The service is obtained before the try block. If GetCloudSaleService itself throws,
			// there is no instance to close and the finally block never runs.
			ICloudSaleService service = ServiceFactory.GetCloudSaleService(ctx);
			decimal saleAllAmout;
			try
			{
				// If this call throws, the finally block still closes the service and the
				// exception reaches the caller. The local is read only after a successful call,
				// which is why the compiler treats it as assigned at the return.
				saleAllAmout = service.GetSaleAllAmout(ctx, orgId, startDate, endDate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return saleAllAmout;
		}

		public static int GetWaitingAuditOrderCount(Context ctx, long orgId)
		{
			ICloudSaleService service = ServiceFactory.GetCloudSaleService(ctx);
			int waitingAuditOrderCount;
			try
			{
				waitingAuditOrderCount = service.GetWaitingAuditOrderCount(ctx, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return waitingAuditOrderCount;
		}

		public static int GetWaitingDeliverGoodsOrdersCount(Context ctx, long orgId, DateTime dateTime)
		{
			ICloudSaleService service = ServiceFactory.GetCloudSaleService(ctx);
			int waitingDeliverGoodsOrdersCount;
			try
			{
				// dateTime is forwarded as given, with no adjustment or validation in this helper.
				waitingDeliverGoodsOrdersCount = service.GetWaitingDeliverGoodsOrdersCount(ctx, orgId, dateTime);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return waitingDeliverGoodsOrdersCount;
		}

		public static int GetWaitingSaleReturnCount(Context ctx, long orgId)
		{
			ICloudSaleService service = ServiceFactory.GetCloudSaleService(ctx);
			int waitingSaleReturnCount;
			try
			{
				waitingSaleReturnCount = service.GetWaitingSaleReturnCount(ctx, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return waitingSaleReturnCount;
		}

		public static int GetWaitingCollectMoneyCount(Context ctx, long orgId, DateTime dateTime)
		{
			ICloudSaleService service = ServiceFactory.GetCloudSaleService(ctx);
			int waitingCollectMoneyCount;
			try
			{
				waitingCollectMoneyCount = service.GetWaitingCollectMoneyCount(ctx, orgId, dateTime);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return waitingCollectMoneyCount;
		}

		public static decimal GetSaleGrossProfit(Context ctx, long orgId, DateTime startDate, DateTime endDate)
		{
			ICloudSaleService service = ServiceFactory.GetCloudSaleService(ctx);
			decimal saleGrossProfit;
			try
			{
				// This method has the same date-window shape as GetSaleAllAmout. startDate and
				// endDate are forwarded without any check that the start comes before the end.
				saleGrossProfit = service.GetSaleGrossProfit(ctx, orgId, startDate, endDate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return saleGrossProfit;
		}

		public static decimal GetSaleReturnMoney(Context ctx, long orgId, DateTime startDate, DateTime endDate)
		{
			ICloudSaleService service = ServiceFactory.GetCloudSaleService(ctx);
			decimal saleReturnMoney;
			try
			{
				// An empty window, where startDate equals endDate, is not short-circuited here.
				// The service decides what amount that range yields.
				saleReturnMoney = service.GetSaleReturnMoney(ctx, orgId, startDate, endDate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return saleReturnMoney;
		}
	}
}
