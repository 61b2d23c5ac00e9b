// Stand-in for the application server's ISPMPromotionMatchService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Core.SPM;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISPMPromotionMatchService
    {
        bool CheckIsMatch(Context ctx, string pageId, long billId);
        void DeletePromotionMatchLog(Context ctx, string pageId, long billId);
        DynamicObjectCollection GetPromotionMatchLog(Context ctx, string pageId, long billId);
        List<PromotionPolicyMatchData> PromotionMatch(Context ctx, List<PromotionPolicyMatchData> conditionDatas);
        List<PromotionPolicyMatchData> PromotionMatch(Context ctx, List<PromotionPolicyMatchData> conditionDatas, bool isAllPolicy);
        List<PromotionPolicyMatchData> PromotionMatch(Context ctx, List<PromotionPolicyMatchData> conditionDatas, bool isAllPolicy, bool isAllMatchPolicy);
        DynamicObjectCollection PromotionSimpleMatch(Context ctx, List<PromotionPolicyMatchData> conditionDatas);
        void WriteMatchLog(Context ctx, List<PromotionPolicyMatchData> writeMatchLogDataList);
    }
}
