// Stand-in for the application server's IBDService service contract: only the members that src/ calls.
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IBDService
    {
        long GetCustomerIdInSaleOrgById(Context ctx, long custId, long saleOrgId);
        long GetDeptIdByUserId(Context ctx, long userId, long orgId);
        long GetDestMaterialId(Context ctx, long destOrgId, long materialmasterId);
        Dictionary<long, string> GetIsRefByCustArchives(Context ctx, object[] ids);
        long GetOperatorGroupIDByID(Context ctx, long id);
        long GetOperatorGroupIDByID(Context ctx, long id, string type);
        long GetOperatorGroupId(Context ctx, string sType);
        long GetOperatorId(Context ctx, string sType);
        DynamicObjectCollection GetOpertorByGroupID(Context ctx, string OperatorGroupType, string number);
        DataTable GetOpertorDetail(Context ctx, string sType);
        DataTable GetOpertorGroupDetail(Context ctx, string sType);
        IEnumerable<int> GetSequence(Context ctx, string key, int count);
        List<long> GetSonMaterialGroupIds(Context ctx, long currGroupId);
        bool IsBaseDataShare(Context ctx, string baseDataTypeId);
        bool IsInvInit(Context ctx, string fOrgID);
        bool StockIsOpenLocation(Context ctx, long stockId);
    }
}
