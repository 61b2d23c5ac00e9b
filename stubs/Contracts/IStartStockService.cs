// Stand-in for the application server's IStartStockService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStartStockService
    {
        Dictionary<long, bool> ExistInvRecordOrg(Context ctx, List<long> stkOrgIds);
        Dictionary<long, bool> ExistStockBillOrg(Context ctx, List<long> stkOrgIds);
        Dictionary<string, object> GetAllStockDate(Context ctx);
        List<long> GetAllStockDateLst(Context ctx);
        Dictionary<string, object> GetBatchStockDate(Context ctx, List<long> OrgIdList);
        List<long> GetBatchStockDateOrgIdlist(Context ctx, List<long> orgIdList);
        object GetUpdateStockDate(Context ctx, long OrgId);
        object GetUpdateStockDate(Context ctx, Dictionary<long, DateTime> dctOrg);
        int InsertSystemProfile(Context ctx, long OrgId, string strUpdateDate);
        bool UpdateOrgStartDate(Context ctx, Dictionary<long, DateTime> dctOrg);
    }
}
