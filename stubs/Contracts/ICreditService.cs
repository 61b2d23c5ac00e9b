// Stand-in for the application server's ICreditService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.CRE;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit.Update;
using Kingdee.K3.SCM.Core.CRE;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ICreditService
    {
        bool BatchEditCreditArchives(Context ctx, DynamicObject[] doCreditArchives);
        CreditUseCleanMidResult ClearCreditAmountUseTb(Context ctx, ReCalParam recalparam);
        Dictionary<int, CreCheckResult> DetectCreAnomal(CreCheckParam param);
        ReCalResult DoCleanCredit(Context ctx, ReCalParam recalparam);
        DataTable GetAPICreditDetailInfo(Context ctx, APIQCreditDetailInfoArgs args);
        DynamicObjectCollection GetAPICreditInfo(Context ctx, APIQCreditInfoArgs args);
        DynamicObjectCollection GetAPICreditInfoByNumbers(Context ctx, APIQCreditInfoByNumbersArgs args);
        DynamicObjectCollection GetARAPBusinessYear(Context ctx, int BusinessType);
        bool GetArBlueRedReturn(Context ctx);
        DynamicObjectCollection GetCleanDateList(Context ctx);
        CreditParameterObj GetCreParameterEnableByArchives(Context ctx);
        CreditSpecPermissionObj GetCrediSpecPermissionObj(Context ctx, long lPkId);
        AmountPermitInfo GetCreditAmountPermitInfo(Context ctx, CreditAmountPermitBillInfo billInfo, CreditAmountPermitReturnInfo returnInfo);
        List<CreditBalData> GetCreditBalInfo(Context ctx, QueryBalArgs args);
        CreditExcessive[] GetCreditExcessiveObj(Context ctx, string formId, DynamicObject[] dataObjs, bool isListCall);
        DynamicObjectCollection GetCreditReCalBillPrior(Context ctx);
        DynamicObjectCollection GetCreditSetting(Context ctx);
        DateTime GetCreditStartDate(Context ctx);
        DynamicObjectCollection GetCreditUserCleanData(Context context, List<string> billFormIds, DateTime clearDateStart, DateTime clearDateEnd, DateTime billDateStart, DateTime billDateEnd, string billNoStart, string billNoEnd, List<string> orgs);
        DynamicObjectCollection GetCustMonthControlData(Context ctx, long orgId, int year, int month);
        DateTime GetMaxCreditBalDate(Context ctx);
        DynamicObjectCollection GetNewCreditPeriodData(Context ctx);
        DynamicObjectCollection GetObjectTypeItem(Context ctx);
        List<ReCalCreditData> GetReCalCustData(Context ctx, ReCalParam recalparam);
        JSONObject GetReCalProgressValue(Context ctx);
        SpecialApproveResult GetSpecialApproveResult(Context ctx, bool isCTPCancle, SpecialApproveArgs specialApproveArgs);
        void InsertAmountPermitDetail(Context ctx, CreditAmountPermitReturnInfo returnInfo, AmountPermitInfo permitinfo, CreditAmountPermitBillInfo BillInfo);
        void InsertCreditExceptionInfo(Context context, CreditExceptionInfo creditExceptionInfo, long operatorId, DateTime operatDate, string operatNote);
        bool IsCreditBillByTable(Context ctx, string formId);
        bool IsCreditReCal(Context ctx);
        void MergeOutStockCredit(Context ctx, long delbillId, long billId);
        bool PromptUpdateAmount(Context ctx, long lBillId);
        void ReBuildCreditDataByBill(Context ctx, string formId, long billId, List<long> oldEntryIds);
        void ReBuildCreditTrackBySOBill(Context ctx, long billId, List<long> oldEntryIds);
        ReCalResult ReCalCredit(Context ctx, ReCalParam recalparam);
        void ReCalCreditByArchiveEntryId(Context ctx, long archiveEntryId, bool needrefreshTrack);
        void ReCalCreditByBill(Context ctx, string formId, long billId);
        void ReleaseBillCreditAmount(Context ctx, string formId, List<long> lstEntryId);
        void SaveReCalBillPrior(Context ctx, DynamicObjectCollection lists);
        void SplitOutStockCredit(Context ctx, long srcbillId, List<long> lstSrcEntryIds, long newbillId);
        void SumCreditDetail(Context ctx, string sumType);
        void UpdateBillCreditTrack(Context ctx, string formId, UpdateCreditLinkDataServiceMeta ServerConfig, List<object> pkIds, bool isDelete);
        void UpdateMonthControl(Context txt, MonthControl monthControl);
        void WriteBackCreditBill(Context ctx, DynamicObject[] changeObj, DynamicObject[] creObj, OperateOption option, string formId);
        void deleteCleanCreBillInfoTb(ReCalParam recalparam, Context ctx);
        List<Dictionary<string, object>> getCurrenceArReceive(int year, int month, List<long> listCustIDS, Context txt, long orgId, DateTime periodBeginDate, DateTime periodEndDate);
        List<string> getCustName(Context ctx, List<long> custID);
        DynamicObjectCollection getCustsArchieves(Context txt, long orgId);
        DynamicObjectCollection getTmpArchieves(Context txt, List<long> custId, long orgID);
        void insertMonthControl(Context txt, MonthControl monthControl);
        DynamicObjectCollection isCalculateByCustID(Context ctx, long orgID, long custId, string year, string month, string fid);
        DynamicObjectCollection isCalculateOfMonthControl(Context ctx, long orgID, string year, string month);
    }
}
