// Stand-in for the application server's ICloudHomeService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.SCM.Core.Cloud;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ICloudHomeService
    {
        Pur_BusinessAnalysisData GetPurBusinessAnalysisData(Context ctx, long orgId, DateTime startDate, DateTime endDate);
        Pur_ChartOrderData GetPurChartOrderData(Context ctx, long orgId, long materialId, DateTime dateTime);
        Pur_ChartSupplierData GetPurChartSupplierData(Context ctx, long orgId, DateTime dateTime);
        Pur_WaitingDoData GetPurWaitingDoData(Context ctx, long orgId, DateTime dateTime);
        Sal_BusinessAnalysisData GetSalBusinessAnalysisData(Context ctx, long orgId, DateTime startDate, DateTime endDate);
        Sal_ChartOrderData GetSalChartOrderData(Context ctx, long orgId, DateTime dateTime);
        Sal_ChartProfitData GetSalChartProfitData(Context ctx, long orgId, DateTime dateTime);
        Sal_WaitingDoData GetSalWaitingDoData(Context ctx, long orgId, DateTime dateTime);
        List<WaitingDoMessage> GetWaitingDoMessage(Context ctx, long orgId, DateTime dateTime, string mainConsoleType, int type);
        List<long> GetWaitingDoMoreIds(Context ctx, string mainConsoleType, int index, long orgId, DateTime dateTime);
    }
}
