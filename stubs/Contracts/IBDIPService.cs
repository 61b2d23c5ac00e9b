// Stand-in for the application server's IBDIPService service contract: only the members that src/ calls.
using System.Collections.Concurrent;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IBDIPService
    {
        ConcurrentDictionary<string, string> GetNoCacheAlgorithm(Context ctx);
        ConcurrentDictionary<string, string> GetNoCachePredictionModelInfo(Context ctx);
        DynamicObjectCollection GetPredictionAlgorithm(Context ctx);
        ConcurrentDictionary<string, string> GetPredictionAlgorithmFromIDSRESULT(Context ctx);
        DynamicObjectCollection GetPredictionModels(Context ctx, bool isLaseestVersion);
    }
}
