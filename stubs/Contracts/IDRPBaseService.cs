// Stand-in for the application server's IDRPBaseService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata.ConvertElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Core.DRP;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IDRPBaseService
    {
        DynamicObject[] AutoCreateBillByConvertRule(Context ctx, ConvertArgs args, ListSelectedRowCollection selectRows);
        long GetChannelIdByDeptId(Context ctx, long deptId);
        long GetChannelIdByOrgId(Context ctx, long orgId);
        long GetChannelIdByUserId(Context ctx, long userId);
        List<TreeNode> GetChannelTypeNode(Context ctx, string type);
        DynamicObject GetConvertRuleSourceAndTargetFormId(Context ctx, string convertRuleId);
        long GetCustIdByOtherCustId(Context ctx, long orgId, long custId);
        DynamicObjectCollection GetDRPMaterialExtendByMaterialIds(Context ctx, string[] materialIds);
        long GetDefaultChannelStockOrgId(Context ctx, long orgId);
        long GetDefaultSupplyChannelIdOfRequestChannel(Context ctx, long requestChannelId);
        long GetLeadTimeByChannel(Context ctx, long materialId, long channelId, long supchannelId, string srctype);
        long GetPlanIdByOrgId(Context ctx, long orgId);
        ChannelOrg GetRelationByChannel(Context ctx, long channelId);
        ChannelOrg GetRelationByOrg(Context ctx, long orgId);
        ConvertRuleElement GetRule(Context ctx, string sourceBill, string targetBill, string ruleName);
        List<TreeNode> GetSaleChannelTypeDetailNode(Context ctx);
        DynamicObjectCollection GetStockByUserOrgIds(Context ctx, long[] orgids);
        List<TreeNode> GetStockChannelTypeDetailNode(Context ctx);
        DynamicObjectCollection GetStockInfoByChannel(Context ctx, long channelId);
        DynamicObject GetSupplierInfoByOrg(Context ctx, long orgId, long supOrgId);
        string[] batchGenerateChannelBySaleOrg(Context ctx, DynamicObject[] saleOrgs);
        string[] batchSaveChannelParentField(Context ctx, Dictionary<string, string> id2parentidDic);
        DynamicObjectCollection getExisDistributeStocks(Context ctx, long channelid, long stockorgid, long stockid);
    }
}
