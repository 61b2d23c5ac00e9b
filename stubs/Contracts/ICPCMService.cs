// Stand-in for the application server's ICPCMService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ICPCMService
    {
        string DoBaseDataSyn(Context ctx, DateTime executeTime, List<int> synDataConfigIds);
        string DoBusinessDataSyn(Context ctx, DateTime executeTime, List<int> synDataConfigIds);
        int DoDownLoadOrder(Context ctx, DateTime downLoadTime);
        int DoUploadOrder(Context ctx, string FIds, DateTime uploadTime);
        Dictionary<string, string> GetAllParameter(Context ctx, string subsystemId);
        DynamicObject GetAutoSynSetting(Context ctx, string callFromId);
        Dictionary<long, string> GetDownBillNoByReturnStockIds(Context ctx, long[] ids);
        Dictionary<string, string> GetMapDataByRemotePkIds(Context ctx, List<string> remotepkIds);
        List<long> GetServerMaterialIds(Context ctx);
        DynamicObjectCollection GetSynDataConfigs(Context ctx, int synType);
        bool IsEnableCloud(Context ctx);
        bool IsInventoryExist(Context ctx, JSONObject sourceObj);
        Dictionary<object, object> QueryUnitRelation(Context ctx);
        void RemoveAccountDatas(Context ctx, int isHistory);
        bool RemoveRelationBillNo(Context ctx, JSONArray updatedataInfos);
        bool RemoveRetApplyDownBillNo(Context ctx, JSONArray removedataInfos);
        void ResetDataSynConfigLastUpdateTime(Context ctx);
        bool SaveParameter(Context ctx, string subsystemId, List<Dictionary<string, string>> newValueList);
        bool SynRelationBillInfos(Context ctx, JSONArray updatedataInfos);
        bool SynSaveAccountDatas(Context ctx, JSONArray dataInfos);
        bool SynUpdateRetApplyBills(Context ctx, JSONArray updatedataInfos);
        bool SyncBOSParameter(Context ctx, JSONObject data);
        bool SyncCreditusedetail(Context ctx, JSONObject data);
        bool UpdateAccountHistoryDatas(Context ctx, int isHistory);
        int UpdateInventoryByIndex(Context ctx, long baseUnitId, long unitId, decimal baseQty, decimal qty, decimal avbQty, decimal baseAvbQty, long materialId, long stockOrgId, long stockId, long stockStatusId, long stockLocId, string keeperTypeId, long keeperId, string ownerTypeId, long ownerId, long auxPropId);
        void UpdateInventoryData(Context ctx, string fid, string updateType);
        void UpdateInventoryFlex(Context ctx, string fid);
        bool UpdateOutStockDownBillNo(Context ctx, JSONArray updatedataInfos, bool isRemove);
        bool UpdateRelationBillNo(Context ctx, JSONArray updatedataInfos);
        bool UpdateRemoteNetOrderBills(Context ctx, JSONArray updateOrderInfos);
        bool UpdateRetApplyDownBillNo(Context ctx, JSONArray updatedataInfos);
        bool UpdateReturnStockBillNo(Context ctx, JSONArray updatedataInfos, bool isRemove);
        void UpdateStockSpaceOfStock(Context ctx, long stockId, long FlexValueId);
    }
}
