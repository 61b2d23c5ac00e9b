// Stand-in for the application server's ISRMService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Core.SRM;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISRMService
    {
        SRMParamInfo GetSRMParamInfo(Context ctx);
        DynamicObjectCollection GetSRMSysParamData(Context ctx);
        void UpdateSRMSysParamData(Context ctx, SRMParamInfo srmParam);
    }
}
