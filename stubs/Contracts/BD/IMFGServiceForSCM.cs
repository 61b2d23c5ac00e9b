// Stand-in for the application server's IMFGServiceForSCM service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;

namespace Kingdee.K3.BD.Contracts.MFG
{
    public interface IMFGServiceForSCM
    {
        List<DynamicObject> GetBomCobyData(Context ctx, List<long> lstBomId);
        List<DynamicObject> GetBomQueryForwardResult_ForPSV(Context ctx, List<DynamicObject> sourceData, MemBomExpandOption_ForPSV option);
    }
}
