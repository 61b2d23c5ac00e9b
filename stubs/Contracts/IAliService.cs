// Stand-in for the application server's IAliService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.SCM.Core.ALI;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IAliService
    {
        AliPostDataPackage ConvertEntryIdsToPostData(Context ctx, IEnumerable<string> entryIds);
        AliPriceDataPackage GetAliPriceInfo(Context ctx, IEnumerable<string> entryIds);
        AliPriceUpdateDataPackage GetAliPriceUpdateInfo(Context ctx, IEnumerable<string> entryIds);
        AliOrgDataPackage GetCanImportOrgData(Context ctx);
        Dictionary<string, long> GetExistSuppliersInfo(Context ctx, List<string> supplierNameAndOrgIdPair);
        List<long> GetHasPermissionOrgsByUserId(Context ctx, long userId, string objectTypeId, string permissionItemId);
        Dictionary<long, string> GetOrgNames(Context ctx, List<long> ids);
        string GetPurchasePlatformOrgId(Context ctx, long cloudOrgId);
        bool HasPurchaseFun(Context ctx, long orgId);
        void InsertOrgData(Context ctx, Dictionary<long, string> dic);
        int UpdatePurReqEntryPublishField(Context ctx, IEnumerable<long> entryIds, bool isPublish);
        void UpdateQueryPriceBillId(Context ctx, Dictionary<long, long> billDatas);
        bool ValidatePermisssion(Context ctx, long userId, long orgId, string objectTypeId, string permissionItemId);
    }
}
