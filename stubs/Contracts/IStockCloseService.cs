// Stand-in for the application server's IStockCloseService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockCloseService
    {
        void DeleteOrgClosingInfo(Context ctx, List<long> orgIds);
        void DeleteOrgOperatingInfo(Context ctx, string category, List<long> orgIds);
        List<StockOrgOperateResult> GetDateInvBalByOwner(Context ctx, List<OwnerRelateStockOrg> owners, DateTime endDate, string tempTableName, bool checkMinus, bool checkStkCountBillAudit, bool checkStkBillDraft, bool arg7);
        IEnumerable<KeyValuePair<long, DateTime>> GetOrgOperatingInfo(Context ctx, string category, List<long> orgIds);
        DateTime GetOrgStockCloseDate(Context ctx, long orgId);
        DynamicObjectCollection GetStkOpTableDataInfos(Context ctx, bool isBak, string funcMark, List<long> orgIds);
        Dictionary<long, DateTime> GetStockLastBackupDate(Context ctx, string categoey, string funcMark, List<long> orgIds);
        List<StockOrgOperateResult> InvAccountOnOff(Context ctx, List<long> stockOrgIds, DateTime closeDate, bool isOpenAccount, bool minusCheck, bool stkCountBillAuditcheck, bool stkBillDraftcheck, bool recordMidData);
        List<StockOrgOperateResult> STKDataTableOperate(Context ctx, string operationNumber, string funcMark, List<KeyValuePair<long, DateTime>> orgInfos);
    }
}
