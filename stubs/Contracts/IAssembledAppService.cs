// Stand-in for the application server's IAssembledAppService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IAssembledAppService
    {
        IEnumerable<DynamicObject> GetExpandBomResult(Context ctx, MemBomExpandOption option);
    }
}
