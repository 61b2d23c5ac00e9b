// Stand-in for the application server's ISpReturnMtrlService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts.SP
{
    public interface ISpReturnMtrlService
    {
        DynamicObjectCollection GetSpReturnMtrlEntryData(Context ctx, List<long> lstFid);
        bool UpdateEntryDataByEntryKeyList(Context ctx, List<long> ListEntryKeyList, Dictionary<long, string> listentryKeysrcbillid);
        bool UpdatePickEntryQtyList(Context ctx, DynamicObjectCollection BeforeSaveentitys, DynamicObjectCollection AfterSaveentitys);
    }
}
