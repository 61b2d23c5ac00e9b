// Stand-in for the application server's ISRMCloudService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Core.SRM;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISRMCloudService
    {
        long GetBaseUnitId(Context ctx, long materialId);
        long GetCustomerId(Context ctx, long orgId, string custName);
        long GetMaterialIdByNumber(Context ctx, long orgId, string materialNumber);
        DynamicObjectCollection GetSRMOrgInfo(Context ctx);
        long GetSupplierId(Context ctx, long orgId, string supplierName);
        bool IsExistsPOBill(Context ctx, long orgId, string billno);
        bool IsExistsSOBill(Context ctx, long orgId, string billno);
        void SuccessGetPOBill(Context ctx, SyncSuccessArgs args);
        void SuccessGetSOBill(Context ctx, SyncSuccessArgs args);
        void SuccessPushCustomer(Context ctx, SyncSuccessArgs args);
        void SuccessPushInquiryBill(Context ctx, List<Dictionary<string, object>> array);
        void SuccessPushPOBill(Context ctx, SyncSuccessArgs args);
        void SuccessPushPurProduct(Context ctx, SyncSuccessArgs args);
        void SuccessPushRequirementBill(Context ctx, List<Dictionary<string, object>> array);
        void SuccessPushSOBill(Context ctx, SyncSuccessArgs args);
        void SuccessPushSalProduct(Context ctx, SyncSuccessArgs args);
        void SuccessPushSupplier(Context ctx, SyncSuccessArgs args);
        void UpdateSODefValue(Context ctx, List<long> billIds);
        void UpdateUserToken(Context ctx, long orgId, string userName, string token);
    }
}
