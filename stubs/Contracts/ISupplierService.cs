// Stand-in for the application server's ISupplierService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISupplierService
    {
        List<string> CheckConfirmStatus(Context ctx, string parentFormId, List<long> Id);
        DynamicObjectCollection GetPOChangeRelevantInfoForConfirm(Context ctx, List<long> Id);
        POHistoryPriceResultsPackage GetPOHistoryPriceResults(Context ctx, POHistoryPriceArgsPackage argPackage);
        DynamicObjectCollection GetPOOrderRelevantInfoForConfirm(Context ctx, List<long> Id);
        DynamicObjectCollection GetReceiveBillRelevantInfoForConfirm(Context ctx, List<long> Id);
        decimal GetSupplierDefaultTeaRate(Context ctx, long supplierId);
        long GetSupplierIdByMasterId(Context ctx, long useorgid, long masterId);
        long GetSupplierIdByUserId(Context ctx, long userId);
        List<long> GetSupplierIdsByMasterId(Context ctx, long masterId);
        List<long> GetSupplierIdsOfCurrentPurchaser(Context ctx, long userId);
        long GetSupplierMasterIdByUserId(Context ctx, long userId);
        List<string> GetSupplierbNumsOfCurrentPurchaser(Context ctx, long userId);
        bool IsPushQuoteBill(Context ctx, long supplierId, long inquiryBillId);
    }
}
