// Stand-in for the application server's IStockInvService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.STK;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockInvService
    {
        void ClearInvSumQueryData(Context ctx, string transID);
        Dictionary<string, object> CreatePurReq(Context ctx, string sRptTab);
        Dictionary<string, object> CreatePurReq(Context ctx, string sRptTab, List<long> selIds);
        List<long> DeleteZeroInventory(Context ctx, List<DynamicObject> stockOrgId, string clearType);
        List<long> DeleteZeroInventory(Context ctx, List<DynamicObject> stockOrgId, string clearType, bool keepDataInBal);
        int FillInvSumQueryData(Context ctx, Dictionary<string, object> para);
        Dictionary<string, long> GetCustAndSupplierValue(Context ctx, DynamicObject ownobj, DynamicObject ownInObj);
        string GetFlexGetAuxPropFilter(Context ctx, string flexType, DynamicObject auxprop, string auxPropertyKey);
        List<GetInvStockResult> GetInvStock(Context ctx, GetInvStockArgs getInvArgs);
        IEnumerable<InvQueryRetRecord> GetInventoryDatas(Context ctx, string invEntryIds, long queryOrgId);
        IEnumerable<InvQueryRetRecord> GetInventoryDatas(Context ctx, IEnumerable<string> inventoryIds, long queryOrgId);
        IEnumerable<InvQueryRetRecordExt> GetInventoryDatasExt(Context ctx, IEnumerable<string> inventoryIds, IEnumerable<string> needNumberFields, long queryOrgId);
        IEnumerable<string> GetInventoryDetailIdsByFilter(Context ctx, IEnumerable<string> filters);
        Dictionary<string, long> GetInventoryOrgInfo(Context ctx, List<string> invIds);
        DynamicObjectCollection GetOEMConvertSetDatas(Context ctx, string ruleId);
        List<GetInvStockResult> GetSingleInvStock(Context ctx, GetInvStockArgs getInvArgs);
        IEnumerable<InvQueryRetRecord> GetSumInventoryDatas(Context ctx, string invEntryIds, long queryOrgId);
        bool IsExistsAuditData(Context ctx, string sFilterSql);
        bool IsExistsDeleData(Context ctx, string sFilterSql);
        bool IsSameInvData(Context ctx, string invEntryIds, string groupFields);
        void ReCalTempTableInvQty(Context ctx, string tableName, List<string> calQtyFields);
        void RegexInvDetailQueryBaseData(Context ctx, string tableName);
        void RegexInvDetailQueryTempData(Context ctx, string tableName, List<string> needRegexFields);
        bool SaveOemConvertSetData(Context ctx, DynamicObject data);
        List<string> UpdateBillsUnits(Context ctx, List<string> lBillsId, string type);
        void UpdateInvLockQtyInfo(Context ctx, IEnumerable<string> filters);
        void UpdateInvLockQtyInfoByIds(Context ctx, IEnumerable<string> invIds);
        void UpdateInvQueryQtyInfo(Context ctx, IEnumerable<string> filters);
        void UpdateInvQueryQtyInfo(Context ctx, string filter, IEnumerable<SqlParam> filteParas, bool useQueryUpDatas);
        void UpdateSingleBillUnits(Context ctx, string type, long billId, long ownerInId, long ownerOutId, string direct);
    }
}
