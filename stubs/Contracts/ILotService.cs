// Stand-in for the application server's ILotService service contract: only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.BusinessService;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.STK;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ILotService
    {
        Dictionary<long, string> AdjustLotMasterNumber(Context ctx, Dictionary<string, List<long>> adjustLots, int diffType);
        CodeAppResult GenerateLotMasterByCodeRule(Context ctx, BusinessInfo billInfo, LotField lotField, ExtendedDataEntity[] entitys);
        DynamicObjectCollection GetDiffLotmasters(Context ctx, int diffType);
        DataTable GetLotExpiryInfo(Context ctx, long lotMasterId, long stockOrgId);
        Dictionary<string, DateTime> GetLotInvExpiryInfoByFilter(Context ctx, GetInvStockDetailArg arg, string returnRule);
        Dictionary<string, DateTime> GetLotInvExpiryInfoByFilter(Context ctx, GetInvStockDetailArg arg, string returnRule, bool containNeInv);
        Dictionary<string, DateTime> GetLotSingleInvExpiryInfo(Context ctx, long lotMasterId, long stockOrgId);
        Dictionary<int, List<InvQueryRetRecordExt>> PickBillInventory(Context ctx, BusinessInfo billInfo, ExtendedDataEntity[] entitys, int[] indexs, LotPickingBusinessServiceMeta pickSet, string preCondition);
        InvQueryRetRecord[] SingleLotPicking(Context ctx, BusinessInfo billInfo, ExtendedDataEntity[] entitys, LotPickingBusinessServiceMeta pickSet);
    }
}
