// Stand-in for the application server's ISCMConsoleService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISCMConsoleService
    {
        DynamicObject GetDetailFuncInfo(Context ctx, string funcId);
        DynamicObject[] GetH5DFormList(Context ctx, string mainType);
        DynamicObject[] GetH5WarnList(Context ctx, string mainType);
        DynamicObject[] GetHtml5BaseCardList(Context ctx, string mainType);
        DynamicObject GetHtml5CardLayoutData(Context ctx, string mainType, out bool isDefault, bool isClearFPkId);
        JSONArray GetSearchMenuData(Context ctx, string mainType, string siteId, out HashSet<string> subSystem, out HashSet<string> allHasPermissionObjectTypes);
        DynamicObjectCollection GetWarnFields(Context ctx, long schemeId);
    }
}
