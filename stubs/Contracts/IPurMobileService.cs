// Stand-in for the application server's IPurMobileService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Mobile;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IPurMobileService
    {
        bool DeleteSearchHistroy(Context ctx, string formId);
        DynamicObjectCollection GetAllHotHistroy(Context ctx, string formId, int count);
        long GetApplicantIdByUserId(Context ctx);
        string GetCheckUnkown(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        List<long> GetCommonSuppliers(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetCurrentPayable(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetCurrentPayable(Context ctx, long orgId);
        List<long> GetFavSuppliers(Context ctx, long orgId);
        DynamicObjectCollection GetFavoriteMaterial(Context ctx, List<long> orgList);
        MobConfig GetHisMobConfig(Context ctx, string code, long userId);
        string GetInOrder(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetInstockAllAmount(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        DynamicObjectCollection GetMatUnitCollection(Context ctx, long materialId);
        DynamicObjectCollection GetMaterialGroup(Context ctx, long parentId);
        Dictionary<long, long> GetMaterialMasterId(Context ctx, List<long> materialIds);
        DynamicObjectCollection GetOrganizations(Context ctx, string filter, List<long> orgList, BOSEnums.Enu_OrgFuncs orgFunctions);
        DynamicObjectCollection GetOrganizations(Context ctx, OrgField orgField, BusinessInfo business, long lngRefOrgId, string strPermissionItemId);
        string GetOverDueOrder(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetOverduePayable(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetOverduePayable(Context ctx, long orgId);
        string GetPdtReceive(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetPdtRefund(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetPriceInvalid(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetRemainReq(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetUnAuditOrder(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        string GetUnAuditSupplier(Context ctx, DateTime startTime, DateTime endTime);
        string GetUsedBuyMaterialTableName(Context ctx, long orgId, DateTime startTime, DateTime endTime);
        DynamicObjectCollection GetUserOrgs(Context ctx);
        DynamicObjectCollection GetWorkFlowData(Context ctx, string billFormId, long billId);
        bool InsertHisMobConfig(Context ctx, MobConfig config);
        bool InsertIntoHistory(Context ctx, string searchText, string formId);
        bool ModifyFavSuppliers(Context ctx, long orgId, long supplierId, DateTime favTime, bool isNew);
        bool ModifyFavoriteMaterial(Context ctx, long materialId, DateTime favTime, bool isNew);
    }
}
