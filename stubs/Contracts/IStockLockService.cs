// Stand-in for the application server's IStockLockService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.STK;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockLockService
    {
        List<LockStockArgs> GetLockAndBillInfoByID(Context ctx, string lockIDs, string opType, bool onlyLockStock);
        List<LockStockArgs> GetLockInfoByID(Context ctx, string lockIDs, string opType, bool onlyLockStock);
        IEnumerable<InvQueryRetRecord> GetLockInvDatas(Context ctx, string invEntryIds, long queryOrgId, bool onlyLockStock);
        Dictionary<long, long> GetLockStockOrgInfo(Context ctx, List<long> reserveEntryIds);
        List<LockStockArgs> GetMaterialList(Context ctx, LockStockArgs lockArgs, bool onlyLockStock);
        List<LockStockArgs> GetMaterialList4Sale(Context ctx, LockStockArgs lockArgs, LockStockOption extraOption);
        DynamicObjectCollection GetStockLockLogInfo(Context ctx, List<long> logIDs);
        bool HaveLockInfo(Context ctx, string lockIDs, string opType);
        bool HaveLockableInvData(Context ctx, string invEntryIds, long queryOrgId);
        DynamicObjectCollection SaveLockInfo(Context ctx, List<LockStockArgs> lockArgs, string opType, bool ignoreOrdercheck);
        DynamicObjectCollection SaveLockInfoNew(Context ctx, List<LockStockArgs> lockArgs, string opType, bool ignoreOrdercheck);
        void SaveUnLockInfo(Context ctx, List<LockStockArgs> joList, string opType);
    }
}
