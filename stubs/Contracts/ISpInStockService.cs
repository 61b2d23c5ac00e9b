// Stand-in for the application server's ISpInStockService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.STK.SP;

namespace Kingdee.K3.SCM.Contracts.SP
{
    public interface ISpInStockService
    {
        DynamicObjectCollection GetBomSourceInfoByInStockEntryId(out List<ValidationErrorInfo> validationErrorInfos, Context ctx, List<long> lstInStockEntryId, List<long> lstInStockHeadId, string listFilter);
        List<SPInstockPickInfo> GetPickedInstockEntrys(Context ctx, List<long> ids, bool isEntryId);
        void ResetIsPickInInStcokEntry(Context ctx, List<long> lstInStockEntryId);
    }
}
