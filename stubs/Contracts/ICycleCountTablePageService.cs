// Stand-in for the application server's ICycleCountTablePageService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ICycleCountTablePageService
    {
        void ConvertDataFormTmpTable(Context ctx, string tbName, long billID);
        string CreatePgTabel(Context ctx, long billID, List<Field> fieldList);
        DynamicObjectCollection GetDGetMaterialByPage(Context ctx, string tbName, long billID, int pageSize, ref int currentPage, ref int pageCount);
        void SavePageData(Context ctx, string tbName, long billId, List<DynamicObject> objList);
        DynamicObjectCollection SreachFun(Context ctx, string tbName, string sreachType, string sreachTxt);
        OperateResultCollection ValidateEntity(Context ctx, string tbName);
        OperateResultCollection ValidatePlanDate(Context ctx, List<string> lBillIds);
    }
}
