// Stand-in for the application server's ILotRuleCodeSetService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ILotRuleCodeSetService
    {
        DynamicObjectCollection CheckRuleCodeSet(Context ctx, List<long> matIdList, List<long> matTyptLsit, int creatOrgId, List<long> fIdList);
        int UpdateLotCodeRule(Context ctx, long codeRuleID, string filter);
    }
}
