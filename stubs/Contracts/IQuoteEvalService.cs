// Stand-in for the application server's IQuoteEvalService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Core.SAL;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IQuoteEvalService
    {
        QuoteEvalAvgProfitResult GetAvgProfitRate(Context ctx, QuoteEvalArgs args);
        DynamicObjectCollection GetHistorySalPrice(Context ctx, QuoteEvalArgs args);
        List<QuoteEvalPriceResult> GetMaterialBOMPriceData(Context ctx, QuoteEvalArgs args);
        DynamicObjectCollection GetMaterialPeriodFeeData(Context ctx, QuoteEvalArgs args);
        List<QuoteEvalPriceResult> GetMaterialPriceData(Context ctx, QuoteEvalArgs args);
        QuoteEvalPriceResult GetPriceResultBySimulateBillId(Context ctx, long simbillId);
    }
}
