/*
 * Returns sales and purchase analysis, chart and to-do data by passing each request on to
 * ICloudHomeService. Every method gets a service through ServiceFactory.GetCloudHomeService,
 * passes the organization id and the date or date range on unchanged, returns the service's data
 * object or list, and closes the service in a finally block. That releases the instance even when
 * the query throws. No state is shared between calls, so analysis, chart and to-do data can be
 * requested in any order.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.Cloud;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 云平台首页服务助手
    /// </summary>
    public class CloudHomeServiceHelper
    {

        /// <summary>
        /// startDate and endDate are passed on as given. Nothing here checks that the start comes
        /// before the end.
        /// </summary>
        public static Sal_BusinessAnalysisData GetSalBusinessAnalysisData(Context ctx, long orgId, DateTime startDate, DateTime endDate)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetSalBusinessAnalysisData(ctx, orgId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes a single dateTime rather than a range. Which period that date selects is decided
        /// by the service.
        /// </summary>
        public static Sal_WaitingDoData GetSalWaitingDoData(Context ctx, long orgId, DateTime dateTime)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetSalWaitingDoData(ctx, orgId, dateTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Like the other chart calls, this one sends only the organization and one date.
        /// </summary>
        public static Sal_ChartOrderData GetSalChartOrderData(Context ctx, long orgId, DateTime dateTime)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetSalChartOrderData(ctx, orgId, dateTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The profit chart counterpart of GetSalChartOrderData, with the same arguments in the
        /// same order.
        /// </summary>
        public static Sal_ChartProfitData GetSalChartProfitData(Context ctx, long orgId, DateTime dateTime)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetSalChartProfitData(ctx, orgId, dateTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The purchase counterpart of GetSalBusinessAnalysisData. It takes a date range that is
        /// passed on unchecked.
        /// </summary>
        public static Pur_BusinessAnalysisData GetPurBusinessAnalysisData(Context ctx, long orgId, DateTime startDate, DateTime endDate)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetPurBusinessAnalysisData(ctx, orgId, startDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

		/// <summary>
		/// The purchase counterpart of GetSalWaitingDoData, with the same organization and
		/// single-date arguments.
		/// </summary>
		public static Pur_WaitingDoData GetPurWaitingDoData(Context ctx, long orgId, DateTime dateTime)
		{
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetPurWaitingDoData(ctx, orgId, dateTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's supplier chart object for the organization and date without
        /// changing it.
        /// </summary>
        public static Pur_ChartSupplierData GetPurChartSupplierData(Context ctx, long orgId, DateTime dateTime)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetPurChartSupplierData(ctx, orgId, dateTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// mainConsoleType and type are passed on untouched, and this method accepts any string and
        /// integer for them.
        /// </summary>
        public static List<WaitingDoMessage> GetWaitingDoMessage(Context ctx, long orgId, DateTime dateTime, string mainConsoleType, int type)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetWaitingDoMessage(ctx, orgId, dateTime, mainConsoleType, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Unlike the other chart calls, this one also takes a materialId, placed between orgId and
        /// dateTime both in this signature and in the service call.
        /// </summary>
        public static Pur_ChartOrderData GetPurChartOrderData(Context ctx, long orgId, long materialId, DateTime dateTime)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetPurChartOrderData(ctx, orgId, materialId, dateTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The argument order differs from GetWaitingDoMessage: mainConsoleType and index come
        /// before orgId and dateTime, matching the service method, so callers must not swap them.
        /// </summary>
        public static List<long> GetWaitingDoMoreIds(Context ctx, string mainConsoleType, int index, long orgId, DateTime dateTime)
        {
            ICloudHomeService service = ServiceFactory.GetCloudHomeService(ctx);
            try
            {
                return service.GetWaitingDoMoreIds(ctx, mainConsoleType, index, orgId, dateTime);
            }
            finally
            {
                // Closing in the finally block releases the service even if the id query throws.
                // The caller then still receives the exception.
                ServiceFactory.CloseService(service);
            }
        }
    }
}
