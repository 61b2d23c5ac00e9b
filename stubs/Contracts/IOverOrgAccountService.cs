// Stand-in for the application server's IOverOrgAccountService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.IOS;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IOverOrgAccountService
    {
        IOSCheckInnerResult CheckCreateIOSInnerBill(Context ctx, IOSCheckInnerParam args);
        Dictionary<int, IOSCloseAccountCheckResult> CheckIOSCloseAccount(Context ctx, IOSCloseAccountCheckParam param);
        IOSCreateResult CreateAndSaveSettleForFIN(Context ctx, string scheduleSettleNo);
        IOSCreateInnerResult CreateIOSInnerBill(Context ctx, IOSCheckInnerParam args);
        IOSCreateResult CreateSettle(Context ctx, IOSSettleParams iosParams);
        DynamicObjectCollection GetAuxPropData(Context ctx, long[] fid);
        Dictionary<string, List<long>> GetBizFormInfo(Context ctx, string referType, List<string> listEntryIds);
        long GetBomMasterId(Context ctx, long bomId);
        DynamicObject GetCurrencyDigits(Context ctx, long CurrencyId);
        DynamicObjectCollection GetDiffMonthData(Context ctx, string sessionId);
        DynamicObjectCollection GetIOSBizBillDataForCreateInnerBill(Context ctx, IOSCheckInnerParam args);
        List<IOSBizInnerBillInfo> GetIOSInnerBill(Context ctx, IOSCheckInnerParam args);
        List<long> GetIOSMidPriceListId(Context ctx, string gId);
        List<IOSGetPriceResultItem> GetIOSNewSettleCostPrice(Context ctx, List<IOSGetPriceItem> items, int costpricesource);
        List<IOSGetPriceResultItem> GetIOSNewSettleCostPrice(Context ctx, List<IOSGetPriceItem> items, GetCostPriceArgs args);
        DynamicObjectCollection GetIOSPriceListPrice(Context ctx, List<IOSGetPriceItem> items, List<long> lstpricelistId, IOSSettleParams iosParms);
        List<IOSGetPriceResultItem> GetIOSSettleCostPrice(Context ctx, List<IOSGetPriceItem> items);
        JSONObject GetIOSSettleProgressValue(Context ctx);
        List<IOSGetPriceResultItem> GetIosPrice(Context ctx, List<IOSGetPriceItem> items);
        long GetMidCount(Context ctx, string newGID);
        DynamicObjectCollection GetMidSettleByPageIncludeCustField(Context ctx, Dictionary<string, Field> dctAllCustField, string filter);
        DynamicObjectCollection GetMiddleDataCostInfo(Context ctx, DynamicObject[] entrys, string costType);
        List<IOSGetPriceItem> GetPriceItemInfoByEntryIds(Context ctx, List<long> listEntryIds);
        JSONObject GetProgressValue(Context ctx, string key);
        DynamicObjectCollection GetSettleByPage(Context ctx, string tbName, string filter);
        DynamicObjectCollection GetSettlePriceObj(Context ctx, long acctSystemId, long acctOrgId, long mapAcctOrgId);
        List<SettlementConfig> GetSourceConfig(Context ctx, IOSSettleParams iosParams, string formID);
        List<SettlementConfig> GetSpeicalConfig(Context ctx, string filter);
        Dictionary<string, List<long>> GetSrcFormInfo(Context ctx, string referType, List<string> listEntryIds);
        DynamicObjectCollection NewGetMidSettleByPageIncludeCustField(Context ctx, IOSSettleParams iosParams, string filter, Dictionary<string, Field> dctAllCustField);
        bool ResetMidSettle(Context ctx, List<DynamicObject> lstObj);
        OperateResultCollection RowAudit(Context ctx, string referType, DynamicObject activeRowObj);
        OperateResultCollection RowAuditValidate(Context ctx, string referType, DynamicObject activeRowObj);
        OperateResultCollection RowUnAudit(Context ctx, string referType, DynamicObject activeRowObj);
        OperateResultCollection RowUnAuditValidate(Context ctx, string referType, DynamicObject activeRowObj);
        bool SaveMidSettleEdit(Context ctx, List<DynamicObject> lstObj);
        IOSCreateResult SaveSettle(Context ctx, IOSSettleParams iosParams);
        void SetIOSSettleProcessData(Context ctx, int rate, string msg);
        int UpdateARCostPriceByBills(Context ctx, List<long> lstIds);
        void UpdateEndScheduleSettleLog(Context ctx, long logentryId, DateTime dtmiddate, string msg, string fissuccess);
        bool UpdateIOSSettleCostPriceByResult(Context ctx, List<IOSGetPriceResultItem> results, bool isAr);
        bool UpdateIOSSettlePrice(Context ctx, Dictionary<long, SettlementPrice> settlementPriceList);
        void UpdateMidScheduleSettleLog(Context ctx, long logentryId, long icount);
        long WriteScheduleSettleLog(Context ctx, long schedulesettleId, string scheduleId, string parmstring, string msg, string fissuccess);
    }
}
