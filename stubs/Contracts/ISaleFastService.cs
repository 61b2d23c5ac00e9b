// Stand-in for the application server's ISaleFastService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISaleFastService
    {
        DynamicObjectCollection GetDimensionPropDescript(Context ctx);
        DynamicObjectCollection GetInvDetailQuery(Context ctx, string dataSource, Dictionary<string, object> para);
    }
}
