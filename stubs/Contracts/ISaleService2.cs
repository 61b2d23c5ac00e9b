// Stand-in for the application server's ISaleService2 service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.SAL;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ISaleService2
    {
        void BatchCommitNetCtrlByCondition(Context ctx, string formId, List<long> finterIds, int type, string operationNumber);
        void BatchCommitNetCtrlByCondition(Context ctx, string netCtrlId, List<long> finterIds);
        DynamicObjectCollection BreakDeliveryInspectionFlowDatas(Context ctx, List<Tuple<long, long>> tupleLinks, bool removeSourceData);
        bool CancelWriteOff(Context ctx, List<long> fId, OutStockReturnWriteOffArgs args);
        void ChangedShowRecViewbyParameter(Context ctx, bool isShowRecView);
        bool CheckExistsLotFilterByStockItem(Context ctx, string sBillTypeId);
        bool CheckMaterialIdIsSuiteByCustMatId(Context ctx, CustomerMaterialMappingArgs args);
        List<DynamicObject> CheckOrderBillHasPushPurchaseBill(Context context, List<long> lstSOEntryId);
        DynamicObjectCollection CheckOrderCloseRelatedDeliveryNotice(Context ctx, List<long> lstSOEntryId, List<long> SOIDs);
        bool CheckOrderStopRelatedDeliveryNotice(Context ctx, List<long> lstSOEntryId, ref string outStockMsg, ref string subMsg);
        bool CheckSuiteWithBom_New(Context ctx, Dictionary<string, List<SaleSuiteData>> lstSuiteSource, string entryName, DynamicObject dyOriginalData, out List<NewParentQtyData> parentBaseQtyData, ref List<string> errorMsg);
        bool ClearCommonNetCtrls(Context ctx, List<string> billHeadIds, List<string> netCtrlIds);
        bool ExistWriteOff(Context ctx, long fId);
        Dictionary<int, decimal> GetAROrderPrice(Context ctx, GetOrderLatestPriceArgs args);
        List<long> GetAllMaterialGroupById(Context ctx, long materialGroupId);
        DynamicObjectCollection GetAutoWriteOffShemeFormatValues(Context ctx);
        string GetBillLayoutId(Context ctx, long fid, string billTable);
        DynamicObjectCollection GetBillTypeUserParam(Context ctx, string formId);
        DynamicObjectCollection GetCommonNetCtrls(Context ctx, List<string> billHeadIds, List<string> netCtrlIds, bool buildNetCtlMsgFlag);
        List<int> GetConfigSalableRange(Context ctx, SalCtrlArgs salCtrlArgs);
        DynamicObjectCollection GetConsignTransferWriteOffItems(Context ctx, List<ConsignReturnTransferWriteOffMatchItem> matchItemConditions);
        DynamicObjectCollection GetConsignTransferWriteOffRecordsByBillIds(Context ctx, List<long> writeOffBillIds);
        DynamicObjectCollection GetCurrentSORecBillData(Context ctx, List<long> lstRecEntryId, long lSOFId, List<long> lstRecFunEntryId);
        string GetCustLocationMobileById(Context ctx, long locationId);
        DynamicObjectCollection GetCustomersByStarOrgId(Context ctx, long starOrgId);
        string GetDataRuleFilterByFormObj(Context ctx, string fromObj);
        long GetEntryIdData(Context ctx, long rEntryId, string fieldName, string tableName);
        bool GetExpectQtyParmsCanClose(Context ctx);
        JSONObject GetExternalRiskDetailData(Context ctx, long fid, string tableName, string dataType);
        DynamicObjectCollection GetFinterIdByNetCtrlId(Context ctx, string netCtrlId);
        List<DynamicObject> GetLotIdByExpectQtyResult(Context ctx, List<DynamicObject> expectQtyResult);
        List<string> GetMatchStockBack(Context ctx, List<AutoMatchOutStockParam> args);
        DynamicObjectCollection GetMatchedRetStockBack(Context ctx, List<AutoMatchOutStockParam> args);
        List<DynamicObject> GetMaterialIdByExpectQtyResult(Context ctx, List<DynamicObject> expectQtyResult);
        DynamicObjectCollection GetNetworkModifyCtrlList(Context ctx, Dictionary<string, List<long>> dicFIds);
        DynamicObjectCollection GetNotAppovedOutStockBySoEntryId(Context ctx, List<long> soEntryIds);
        DynamicObjectCollection GetOEMBOMEntryInfoByOrdID(Context ctx, List<long> lstEntryId, bool isEntryId);
        DynamicObjectCollection GetOEMEntryInfoByBOMID(Context ctx, List<long> lstBomEntryId);
        DynamicObjectCollection GetOEMEntryInfoByOEMBOMID(Context ctx, List<long> lstEntryId, string strFormid, bool isEntryId);
        DynamicObjectCollection GetOEMEntryInfoByOrdID(Context ctx, List<long> lstEntryId, string strFormid, bool isEntryId);
        DynamicObjectCollection GetOrderEntryIdByParentPkId(Context ctx, long pkid, out List<long> orderEntryId);
        Dictionary<int, decimal> GetOrderPrice(Context ctx, GetOrderLatestPriceArgs args);
        JSONObject GetOrderRiskConfig(Context ctx, long fid, string tableName, string type);
        JSONObject GetOrderRiskConfigLevelLabel(Context ctx);
        Dictionary<string, string> GetOrderRiskLabelById(Context ctx, List<string> fids, string orderTable, string customerFieldKey);
        JSONObject GetOrderRiskMonitorData(Context ctx, long fid, string tableName, string key);
        DynamicObjectCollection GetOutRetStockLinks(Context ctx, List<long> outStockEntryIds);
        Dictionary<int, decimal> GetOutStockOrderPrice(Context ctx, GetOrderLatestPriceArgs args);
        Dictionary<int, decimal> GetQuotationPrice(Context ctx, GetOrderLatestPriceArgs args);
        DynamicObjectCollection GetRecEntryIdsByReFunBillEntryIds(Context context, List<long> reFunBillEntryIds, List<long> recEntryIds);
        DynamicObjectCollection GetRecPlanRowBySoEntryIds(Context ctx, long[] soEntryIds);
        DynamicObjectCollection GetReceBillListNew(Context ctx, long custId, long currencyId, long orgId, string sSettleOrgs, long lCurrSOFId, List<long> lstRecEntryId);
        Dictionary<int, decimal> GetRelatedOrderPrice(Context ctx, GetOrderLatestPriceArgs args, string fromId, string entityKey);
        DynamicObjectCollection GetRetNoticeLinkReturnData(Context ctx, List<long> lstEntryIds);
        DynamicObjectCollection GetSUCustIncompletBusCount(Context ctx, List<string> uniques, long custId, long saleOrgId, DateTime startDate, DateTime endDate);
        DynamicObjectCollection GetSUCustIncompletBusDetail(Context ctx, string billType, long custId, long saleOrgId, DateTime startDate, DateTime endDate);
        DynamicObjectCollection GetSUCustomerRecentTransInfo(Context ctx, long custId, long saleOrgId);
        DynamicObjectCollection GetSUCustomerUnfinished(Context ctx, long custId, long useOrg);
        DynamicObjectCollection GetSUIncompletReceivable(Context ctx, Tuple<string, string> tempTableName, long custId, string custNumber, long orgId, DateTime endDate);
        DynamicObjectCollection GetSUIncompletedPrereceive(Context ctx, string tempTableName, long custId, long receiveOrgId, DateTime endDate);
        DynamicObjectCollection GetWriteOffSchemeExeStates(Context ctx, List<long> entryOrHeadIds, bool isHead);
        void HandleConsignFlowTransaction(Context ctx, DynamicObject[] datas, BusinessInfo bizInfo);
        bool HasConfigSalableRange(Context ctx, SalCtrlArgs salCtrlArgs);
        void IssusCancelIssueCustMatMappingViewToTable(Context ctx, List<long> lstFId);
        List<WriteOffRow4Cost> RefreshCostAmt(Context ctx, List<WriteOffRow4Cost> items);
        void ResetSaleDeliveryCount(Context ctx, DynamicObjectCollection links);
        void StopPurOrderBySaleOrderEntryIds(Context context, List<string> lstSOEntryId);
        void UndoWriteOffConsignTransfer(Context ctx, List<long> writeOffBillIdsToDelete, List<ConsignWriteOffQtyWritBackItem> qtyUndoWritBackItems);
        void UpdataEnableCustMatMappingTable(Context ctx, List<long> lstFId, bool Enabletag);
        bool UpdateRiskConfig(Context ctx, string config, out string message);
        bool WriteBackWriteOff(Context ctx, DynamicObject[] dataObject, OutStockReturnWriteOffArgs args, long schemEntryId);
        void WriteOffConsignTransfer(Context ctx, BusinessInfo info, List<DynamicObject> writeOffBills, List<ConsignWriteOffQtyWritBackItem> qtyWritBackItems, Dictionary<long, long> transferReturnSchemes);
    }
}
