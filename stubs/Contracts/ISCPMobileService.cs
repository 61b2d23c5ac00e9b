// Stand-in for the application server's ISCPMobileService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.SCP;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISCPMobileService
    {
        string GetDefalutCurrecySymbolByBizOrgID(Context ctx, long bizOrgID);
        JSONObject GetMessageCount(Context ctx, long userId, long supplierMasterId);
        DynamicObjectCollection GetPurchaserChatInfo(Context ctx, long purchaserId);
        string GetPurchaserMobilePhone(Context ctx, long purchaserId);
        DynamicObjectCollection GetReturnGoodsAnalysis(Context ctx, long supplieriId, DateTime dtNow);
        JSONArray GetSCPMessageCenter(Context ctx, long userId, bool unread);
        JSONArray GetSCPMessageCenter(Context ctx, long userId, bool unread, int top);
        List<SCPUserInfo> GetSCPUserInfo(Context ctx, List<long> userIds);
        Tuple<long, long> GetSupplierIdByUserId(Context ctx, long userId);
        DynamicObjectCollection GetSupplierOrgByUserId(Context ctx, long userId);
        DynamicObjectCollection GetSupplierRecBalances(Context ctx, List<long> orgList, long masterId);
        DynamicObjectCollection GetSupplierStockRecAmount(Context ctx, List<long> orgList, long masterId, DateTime startDate, DateTime endDate);
        int SetMessageRead(Context ctx, string messageId, bool read);
        void UpdateConfirmInfo(Context ctx, string formId, long currentSupplierMasterId, long fid);
        int UpdateSupplierUserYunInfo(Context ctx, List<SCPYunUserInfo> lstYunUserInfo);
    }
}
