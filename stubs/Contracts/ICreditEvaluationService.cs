// Stand-in for the application server's ICreditEvaluationService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Contracts
{
    public interface ICreditEvaluationService
    {
        List<long> CheckCustomersIsGroup(Context context, List<long> custIds);
        bool DeleteCreditIndex(Context ctx, string sNodeId);
        bool DeleteGradeScheme(Context ctx, string sNodeId);
        OperateResultCollection GenerateCreditIndex(Context ctx, string sIndexName, string sCurrentIndex, List<string> listEntrys);
        OperateResultCollection GenerateScoringTable(Context ctx, DynamicObjectCollection docCreditOrgs, DynamicObject doCreditModel, DynamicObject doGradeScheme, DynamicObjectCollection docEntrysScores, int iIsAveToFScore, bool bIsMultiOrg, bool isFilteCustomerGroup);
        OperateResultCollection GenerateScoringTable(Context ctx, DynamicObject doCreditModel, DynamicObjectCollection docEntryCustomers, DynamicObject doGradeScheme, DynamicObjectCollection docEntrysScores, int iIsAveToFScore, bool isCustomerGroup);
        DynamicObjectCollection GetCreditGrades(Context ctx, int billId, int iGradeSchemeId);
        DynamicObjectCollection GetCreditIndexEntrysById(Context ctx, int iCreditIndexId);
        DynamicObjectCollection GetCreditIndexFromCustomerField(Context ctx, string sTableName, string sAssistantTypeFid, string sFieldType);
        DynamicObjectCollection GetCreditIndexList(Context ctx);
        DynamicObjectCollection GetCreditIndexListForSelect(Context ctx);
        DynamicObjectCollection GetGradeSchemesList(Context ctx);
        DynamicObjectCollection GetStandardAndScore(Context ctx, string sCreditIndexIds);
        bool IsDetailIndex(Context ctx, string sNodeId, string sType);
        bool IsHaveDetailGrades(Context ctx, string sNodeId);
    }
}
