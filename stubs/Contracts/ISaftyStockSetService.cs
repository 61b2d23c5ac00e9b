// Stand-in for the application server's ISaftyStockSetService service contract: only the members that src/ calls.
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.JSON;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISaftyStockSetService
    {
        string BatchSave(Context ctx, JSONObject js);
        string Delete(Context ctx, JSONObject js);
        DataTable ExportFile(Context ctx, JSONObject js);
        string GetBillSource(Context ctx);
        JSONArray GetBillType(Context ctx, string strBillFromID);
        string GetDBType(Context ctx);
        JSONObject GetKanBan(Context ctx, JSONObject js);
        JSONArray GetKanBanDetail(Context ctx, JSONObject js);
        JSONObject GetLatestTime(Context ctx);
        JSONObject GetList(Context ctx, JSONObject js);
        JSONArray GetMaterialGroup(Context ctx);
        JSONArray GetMaterialGroupForList(Context ctx, string strID);
        JSONArray GetMaterialGroupSelect(Context ctx);
        JSONObject GetOrSaveTableConfig(Context ctx, JSONObject jsp);
        string GetOrg(Context ctx, string strUserID);
        JSONObject GetProfile(Context ctx);
        JSONObject GetQuShiTu(Context ctx, JSONObject js);
        JSONArray GetSaft(Context ctx, JSONObject js);
        JSONArray GetService(Context ctx, JSONObject js);
        bool PermissionMaterialExport(Context ctx);
        bool Run(Context ctx);
        string Save(Context ctx, JSONArray jsData);
        bool SaveBillSource(Context ctx, JSONObject js);
        bool SaveMaterialGroupSelect(Context ctx, JSONObject js);
        bool SaveProfile(Context ctx, JSONObject js);
        bool UpdateCalculatedBasis(Context ctx, JSONObject jsp);
        bool UpdateDBType(Context ctx, string strDBType);
        string UpdateMaterial(Context ctx, string strFileName, JSONArray ja);
    }
}
