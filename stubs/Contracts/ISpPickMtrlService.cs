// Stand-in for the application server's ISpPickMtrlService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts.SP
{
    public interface ISpPickMtrlService
    {
        DynamicObjectCollection GetPickEntityExists(Context ctx, List<long> lsKeyId);
        List<string> GetPickRelateInstockEntryIds(Context ctx, List<long> ids, bool isByEntryId, bool isUp);
        DynamicObjectCollection GetSpPickMtrlEntryDataInfo(Context ctx, List<long> lstPickMtrlEntryId, List<BOSEnums.Enu_BillStatus> allowDocStatus);
        List<long> GetSpPickMtrlEntryIds(Context ctx, long fid);
        List<DynamicObject> GetUserLinkInfo(Context ctx, long userId);
    }
}
