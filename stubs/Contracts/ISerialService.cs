// Stand-in for the application server's ISerialService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISerialService
    {
        List<string> CheckSerialMainRepeat(Context ctx, DynamicObjectCollection snData, List<long> orgIds, long matId);
        Dictionary<string, int> CheckSnNumberExixts(Context ctx, string tranId, List<string> snNumbers);
        SerialConvertResult ConvertSerialMainFile(Context ctx, bool isRestore, List<string> snNumbers);
        SerialConvertResult ConvertSerialMainFile(Context ctx, bool isRestore, List<long> snIds);
        void DeleteNoUseQueryDatas(Context ctx, string tranId);
        string GetSerialTraceInfo(Context ctx, string queryType, long traceId);
        bool HaveInStockSerialOnInv(Context ctx, string invIds);
        bool HaveInStockSerialOnInv(Context ctx, List<string> invIds);
        bool HaveSerialMaster(Context ctx);
        void InsertTranIdDatas(Context ctx, string tranId, List<string> snNumbers);
        Dictionary<string, object> SaveAutoSerialMain(Context ctx, DynamicObject dataObject, long codeRule, int number, bool isPreGenerate);
        Dictionary<string, object> SaveSerialMain(Context ctx, DynamicObject dataObject, List<string> lstSerialNo, bool isPreGenerate);
        Dictionary<string, object> SaveSerialMain(Context ctx, long matMasterId, List<long> orgids, List<string> lstSerialNos, bool isPreGenerate);
        Dictionary<string, object> SaveSerialMain(Context ctx, List<PreGenSeriaslInfo> preGenSerialInfos, bool isPreGenerate);
        List<long> SerialBatchFileQuery(Context ctx, List<long> stockOrgId, string materialIdFrom, string materialIdTo, string lotFrom, string lotTo, string endDate);
        List<long> SerialBatchFileQuery(Context ctx, List<long> stockOrgId, string materialIdFrom, string materialIdTo, string lotFrom, string lotTo, string endDate, int batchCount);
        int SimpleConvertSerial(Context ctx, bool isRestore, List<long> snIds);
        List<string> TrimSerialMasterTailBlank(Context ctx, List<long> snIds);
    }
}
