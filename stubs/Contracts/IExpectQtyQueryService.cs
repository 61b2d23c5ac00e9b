// Stand-in for the application server's IExpectQtyQueryService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.ExpectQty;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IExpectQtyQueryService
    {
        ExpectQtyQueryParameter BuildDefaultQueryParameter(Context ctx);
        ExpectQtyQueryParameter BuildDefaultQueryParameter(Context ctx, QueryBaseArgs queryBaseArgs);
        List<GetExpectQtyResult> GetExpectQty(Context ctx, List<GetExpectQtyArgs> queryExpectQtyArgs, bool isWebApi);
        List<string> GetExpectQtyControlFields(ExpectQtySystemParameter.AvaSysArg parameter, bool isChecked, bool isWebApi);
        List<GetExpectQtyResult> GetExpectQtyForBill(Context ctx, List<GetExpectQtyArgs> queryExpectQtyArgs);
        string GetExpectQtyForCheck(Context ctx, ExpectQtyQueryParameter parameter);
        List<DynamicObject> GetExpectQtyForReport(Context ctx, ExpectQtyQueryParameter parameter, bool needSaveDetail);
        bool IsStockBill(Context ctx, string billFormId);
    }
}
