// Stand-in for the application server's IKuaidiBillService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Core.SAL;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IKuaidiBillService
    {
        string GetAccessTokenByPhone(Context ctx, string phone);
        string GetLogisticCompaniesByCarryBillNo(string key, string num);
        DynamicObjectCollection GetMaterialWeightVolumes(Context ctx, List<long> materialIds);
        DynamicObjectCollection GetReceiverInfos(Context ctx, List<long> pkId);
        DynamicObjectCollection GetRequestItems(Context ctx, List<string> sourceOrderIds);
        List<long> GetSequenceInt64(Context ctx, string table, int count);
        string QueryLogisticsTraceInfo(Context ctx, Kuadi100LogisticsQueryParameter parameter);
        int RefreshAccessToken(Context ctx, string phone, string accessToken, string openId, long expiresIn, string refreshToken);
        Dictionary<int, GetKuaidiBillResult> RequestExpressBill(Dictionary<int, DynamicObject> requestDictionary, List<DynamicObject> validRequestInfos, Kuaidi100Parameter kuaidi100Parameter, Context context);
        Dictionary<int, GetKuaidiBillResult> RequestInternationalExpressBill(Context ctx, Dictionary<int, DynamicObject> requestDictionary, List<DynamicObject> validRequestInfos, Kuaidi100Parameter kuaidi100Parameter);
        void SaveAndWriteBackKuaidiInfo(Context context, FormMetadata metaData, Dictionary<int, GetKuaidiBillResult> getResult, bool enableLog);
        void SetKuaidiBillStatus(Context ctx, List<long> ids, string status);
        void SetKuaidiBillStatus(Context ctx, List<string> orderNums, string status);
        void UpdateGuanJiaKuaidiInfos(Context ctx, List<ExpressNoWriteBackItem4GJ> datas);
        void UpdateKuaidiInfos(Context ctx, List<Dictionary<string, string>> datas);
        void WriteBackKuaidiInfo(Context context, List<DynamicObject> entities);
        void WriteGuanJiaKuaiDiBills(Context ctx, List<ExpressNoWriteBackItem4GJ> datas);
        void WriteKuaiDiBills(Context ctx, List<Dictionary<string, string>> datas);
    }
}
