// Stand-in for the application server's IOEMBomService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IOEMBomService
    {
        bool CheckOrderChangeDeleteRowIsPush(Context context, DynamicObject dySaleOrder, int saleOrderEntrySeq);
        DynamicObject GetOEMBomBySaleOrder(Context context, long saleOrderId, long saleOrderEntryId);
        IOperationResult OrderChangeSaveOEMBomValidator(Context context, DynamicObject dySaleOrder);
        IOperationResult SaleOrderEntryUpdateOEMBom(Context context, DynamicObject dySaleOrder, DynamicObject dySaleOrderEntry, DynamicObject newItem);
        IOperationResult SaleOrderToOEMBom(Context context, DynamicObject[] saleOrders);
        void SaleOrderUnAuditProcessOEMBom(Context context, DynamicObject[] dySaleOrders);
    }
}
