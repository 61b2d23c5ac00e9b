// Stand-in for the application server's IStockBillDataService service contract: only the members that src/ calls.
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IStockBillDataService
    {
        DynamicObjectCollection GetStockBillsInManage(Context ctx);
        int UpdateStockBillInManage(Context ctx, TreeNode node, string type, LocaleValue localeValue, string oldFormID);
    }
}
