// Stand-in for the application server's IStockWarnService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.SCM.Core.Business.Args;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockWarnService
    {
        long GetMinusInvWarnData(Context ctx, WarnSchemeArgs args);
        long GetNegativeWarnCount(Context ctx, WarnSchemeArgs args, out string dateTime);
        long GetSafeStockWarnCount(Context ctx, WarnSchemeArgs args);
        long GetShelfLiftWarnCount(Context ctx, WarnSchemeArgs args);
        DateTime GetStockOrgAcctLastCloseDate(Context ctx, List<long> orgIds);
    }
}
