// Stand-in for the application server's ISCPBaseService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.SCP;

namespace Kingdee.K3.SCM.Contracts.SCP
{
    public interface ISCPBaseService
    {
        SCPUserInfo GetCurrentUserInfo(Context ctx);
        IEnumerable<DynamicObject> GetSCPPermissionObjectType(Context ctx, bool bFieldControl);
        JSONArray GetSearchMenuData(Context ctx, string siteId, out HashSet<string> subSystem, out HashSet<string> allHasPermissionObjectTypes);
        bool IsCanDeleteRole(Context ctx, string[] RoleID);
        void UpdateSupplierUserYunInfo(Context ctx, List<SCPYunUserInfo> lstYunUserInfo);
    }
}
