// Stand-in for the application server's ISettleListService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISettleListService
    {
        bool AuditSettleIn(Context ctx, long settleOutId);
        List<OperateResult> ChangeCheckAccount(Context ctx, List<long> selectedId, bool isCheck);
        bool CheckIsAudit(Context ctx, long billId);
        IOperationResult CheckIsAuditLst(Context ctx, List<long> settleIds);
        IOperationResult CheckUnAuditLst(Context ctx, List<long> settleIds);
        IOperationResult DeleteCheck(Context ctx, List<long> settleIds);
        List<long> GetSettleId(Context ctx, List<long> settleIds);
        DynamicObjectCollection LoadSettleItem(Context ctx, List<long> settleIds);
        void TakeReferencePrice(Context ctx, DynamicObject[] changeObj);
        bool UnAuditCheck(Context ctx, long billId);
        bool UnAuditSettleIn(Context ctx, long settleOutId);
        bool UpdatePriceForSettleIn(Context ctx, long settle, decimal price, decimal amount, long currency);
    }
}
