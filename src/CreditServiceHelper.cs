/*
 * Hands credit-management requests to server-side service proxies and returns their results
 * unchanged. Each method asks ServiceFactory for a proxy bound to the supplied Context, makes
 * exactly one call on it, and closes the proxy in a finally block. The proxy is therefore released
 * whether the call returns or throws, and any exception still reaches the caller. Three proxy
 * kinds are used: the credit service for most members, the credit evaluation service for the
 * index, grade and scoring members, and the common service for one system-parameter read. No state
 * is kept between calls, and this class imposes no call order, because every call opens and closes
 * its own proxy.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.BusinessService;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.CRE;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit.Update;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.CRE;
using System;
using System.Collections.Generic;
using System.Data;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// Has no fields, so no call leaves anything behind for the next one. Most members are static.
    /// ReleaseBillCreditAmount and ReCalCreditByArchiveEntryId are instance methods, but they read
    /// no instance data either, so any instance made with the implicit parameterless constructor
    /// serves.
    /// </summary>
    public class CreditServiceHelper
    {
        /// <summary>
        /// Passes recalparam through without inspecting it. A null or partly filled parameter
        /// object reaches the credit service as is, and whatever list the service returns, null
        /// included, comes back unchanged.
        /// </summary>
        public static List<ReCalCreditData> GetReCalCustData(Context ctx, ReCalParam recalparam)
        {
            // The proxy is obtained before the try. If GetCreditService throws, there is no proxy
            // to close, and the finally block is not entered. Moving this line inside the try
            // would make the finally close a variable that was never assigned.
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            // Declared outside the try so that it is still in scope at the return. Definite
            // assignment holds because the return is reached only when the try body completes
            // normally. If the service call throws, control leaves through the finally and the
            // return never runs.
            List<ReCalCreditData> result;
            try
            {
                result = service.GetReCalCustData(ctx, recalparam);
            }
            finally
            {
                // Closes the proxy on both the normal and the exceptional path. Without this line,
                // every call would leave one proxy open. An exception from the service call still
                // propagates after the close.
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// DateTime is a value type, so this never returns null. Whatever value the service sends,
        /// including default(DateTime), is passed back without any check or adjustment.
        /// </summary>
        public static DateTime GetCreditStartDate(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DateTime creditStartDate;
            try
            {
                creditStartDate = service.GetCreditStartDate(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditStartDate;
        }

        /// <summary>
        /// lPkId is forwarded with no range check, so zero or negative ids reach the service
        /// unchanged. The result object is returned exactly as the proxy gives it.
        /// </summary>
        public static CreditSpecPermissionObj GetCrediSpecPermissionObj(Context ctx, long lPkId)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            CreditSpecPermissionObj result;
            try
            {
                result = service.GetCrediSpecPermissionObj(ctx, lPkId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Takes the same ReCalParam type as GetReCalCustData, ClearCreditAmountUseTb,
        /// DoCleanCredit and deleteCleanCreBillInfoTb. This class does not chain those calls or
        /// enforce an order between them. Each one opens its own proxy, so a caller that runs
        /// several in sequence works through separate proxy instances.
        /// </summary>
        public static ReCalResult ReCalCredit(Context ctx, ReCalParam recalparam)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            ReCalResult result;
            try
            {
                result = service.ReCalCredit(ctx, recalparam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Returns nothing, so the caller can detect failure only through an exception. operatorId,
        /// operatDate and operatNote are forwarded exactly as given, and no default date or note is
        /// filled in here.
        /// </summary>
        public static void InsertCreditExceptionInfo(Context context, CreditExceptionInfo creditExceptionInfo, long operatorId, DateTime operatDate, string operatNote)
        {
            ICreditService service = ServiceFactory.GetCreditService(context);
            try
            {
                service.InsertCreditExceptionInfo(context, creditExceptionInfo, operatorId, operatDate, operatNote);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// lBillId is passed straight through. The bool comes from the service, and this helper
        /// adds no fallback value when the call fails.
        /// </summary>
        public static  bool PromptUpdateAmount(Context ctx, long lBillId)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            bool result;
            try
            {
                result = service.PromptUpdateAmount(ctx, lBillId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        
        /// <summary>
        /// The only member that uses the common service rather than a credit proxy. Despite its
        /// constant-like name, CRE_SystemParameter is an ordinary string argument chosen by the
        /// caller, and it is forwarded as the third argument.
        /// </summary>
        public static DynamicObject GetCreParameterObj(Context ctx, string CRE_SystemParameter)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            DynamicObject systemParameterObject;
            try
            {
                // The second argument is fixed at 0L, so callers cannot supply a different value
                // through this helper. Changing that would need a new parameter.
                systemParameterObject = service.GetSystemParameterObject(ctx, 0L, CRE_SystemParameter);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return systemParameterObject;
        }
        
        /// <summary>
        /// Takes only the context and returns the service's collection as is. The helper does not
        /// filter or copy the items.
        /// </summary>
        public static DynamicObjectCollection GetObjectTypeItem(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection objectTypeItem;
            try
            {
                objectTypeItem = service.GetObjectTypeItem(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return objectTypeItem;
        }

        /// <summary>
        /// formId, the dataObjs array and isListCall are forwarded in the same order. A null or
        /// empty array is not special-cased here, and the array of CreditExcessive results is
        /// returned without being checked for length or null.
        /// </summary>
        public static CreditExcessive[] GetCreditExcessiveObj(Context ctx, string formId, DynamicObject[] dataObjs,bool isListCall)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            CreditExcessive[] creditExcessiveObj;
            try
            {
                creditExcessiveObj = service.GetCreditExcessiveObj(ctx, formId, dataObjs, isListCall);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditExcessiveObj;
        }

        /// <summary>
        /// Reads through the credit service using only the context. The returned object is whatever
        /// the proxy produces.
        /// </summary>
        public static CreditParameterObj GetCreParameterEnableByArchives(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            CreditParameterObj result;
            try
            {
                result = service.GetCreParameterEnableByArchives(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        
        /// <summary>
        /// First of the members that use the credit evaluation service instead of the credit
        /// service. They share the same open, call and close pattern but hold a different proxy
        /// type.
        /// </summary>
        public static DynamicObjectCollection GetCreditIndexList(Context ctx)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            DynamicObjectCollection creditIndexList;
            try
            {
                creditIndexList = service.GetCreditIndexList(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditIndexList;
        }

        /// <summary>
        /// Both strings are forwarded unchanged, with no trimming or null check. How sNodeId and
        /// sType are interpreted is left entirely to the evaluation service.
        /// </summary>
        public static bool IsDetailIndex(Context ctx, string sNodeId, string sType)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            bool result;
            try
            {
                result = service.IsDetailIndex(ctx, sNodeId, sType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The bool result from the service is returned as is. This helper does not read the index
        /// first or confirm the deletion afterwards.
        /// </summary>
        public static bool DeleteCreditIndex(Context ctx, string sNodeId)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            bool result;
            try
            {
                result = service.DeleteCreditIndex(ctx, sNodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Context-only read through the evaluation proxy. It has the same shape as
        /// GetCreditIndexList but calls a separate service method.
        /// </summary>
        public static DynamicObjectCollection GetCreditIndexListForSelect(Context ctx)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            DynamicObjectCollection creditIndexListForSelect;
            try
            {
                creditIndexListForSelect = service.GetCreditIndexListForSelect(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditIndexListForSelect;
        }

        /// <summary>
        /// sCreditIndexIds travels as one string. Any splitting or parsing of several ids happens
        /// in the service, not here.
        /// </summary>
        public static DynamicObjectCollection GetStandardAndScore(Context ctx, string sCreditIndexIds)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            DynamicObjectCollection standardAndScore;
            try
            {
                standardAndScore = service.GetStandardAndScore(ctx, sCreditIndexIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return standardAndScore;
        }

        /// <summary>
        /// First of two overloads with the same name. This one takes the org collection first and
        /// has two bools, and the last bool defaults to false. For example,
        /// GenerateScoringTable(ctx, orgs, model, scheme, scores, 1, true) binds here and forwards
        /// isFilteCustomerGroup as false.
        /// </summary>
        public static OperateResultCollection GenerateScoringTable(Context ctx, DynamicObjectCollection docCreditOrgs, DynamicObject doCreditModel, DynamicObject doGradeScheme, DynamicObjectCollection docEntrysScores, int iIsAveToFScore, bool bIsMultiOrg,bool isFilteCustomerGroup=false)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            OperateResultCollection result;
            try
            {
                result = service.GenerateScoringTable(ctx, docCreditOrgs, doCreditModel, doGradeScheme, docEntrysScores, iIsAveToFScore, bIsMultiOrg,isFilteCustomerGroup);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Second overload. It takes the model object first and the customer collection second, and
        /// it has one optional bool. A call with six arguments whose second argument is a
        /// DynamicObjectCollection binds here, and isCustomerGroup defaults to false. The two
        /// overloads call different service methods, so the argument order decides which server
        /// path runs.
        /// </summary>
        public static OperateResultCollection GenerateScoringTable(Context ctx, DynamicObject doCreditModel, DynamicObjectCollection docEntryCustomers, DynamicObject doGradeScheme, DynamicObjectCollection docEntrysScores, int iIsAveToFScore, bool isCustomerGroup = false)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            OperateResultCollection result;
            try
            {
                result = service.GenerateScoringTable(ctx, doCreditModel, docEntryCustomers, doGradeScheme, docEntrysScores, iIsAveToFScore, isCustomerGroup);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Takes an int id, while most ids elsewhere in this class are long. A long value must be
        /// cast before this call, and a value above int.MaxValue cannot be passed.
        /// </summary>
        public static DynamicObjectCollection GetCreditIndexEntrysById(Context ctx, int iCreditIndexId)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            DynamicObjectCollection creditIndexEntrysById;
            try
            {
                creditIndexEntrysById = service.GetCreditIndexEntrysById(ctx, iCreditIndexId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditIndexEntrysById;
        }

        /// <summary>
        /// billId and iGradeSchemeId are both int and are forwarded in declared order. Swapping
        /// them at a call site still compiles, so the order has to be checked by eye.
        /// </summary>
        public static DynamicObjectCollection GetCreditGrades(Context ctx, int billId, int iGradeSchemeId)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            DynamicObjectCollection creditGrades;
            try
            {
                creditGrades = service.GetCreditGrades(ctx, billId, iGradeSchemeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditGrades;
        }

        /// <summary>
        /// Context-only read through the evaluation proxy, with the collection returned unchanged.
        /// </summary>
        public static DynamicObjectCollection GetGradeSchemesList(Context ctx)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            DynamicObjectCollection gradeSchemesList;
            try
            {
                gradeSchemesList = service.GetGradeSchemesList(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return gradeSchemesList;
        }

        /// <summary>
        /// Mirrors DeleteCreditIndex but calls a different service method. The bool comes from the
        /// service, and no pre-check is made here.
        /// </summary>
        public static bool DeleteGradeScheme(Context ctx, string sNodeId)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            bool result;
            try
            {
                result = service.DeleteGradeScheme(ctx, sNodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// sNodeId is forwarded as given. The bool reflects only what the service reports.
        /// </summary>
        public static bool IsHaveDetailGrades(Context ctx, string sNodeId)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            bool result;
            try
            {
                result = service.IsHaveDetailGrades(ctx, sNodeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// The three strings are forwarded as given, in declared order. They are not validated or
        /// escaped here, so their content reaches the service exactly as the caller built it.
        /// </summary>
        public static DynamicObjectCollection GetCreditIndexFromCustomerField(Context ctx, string sTableName, string sAssistantTypeFid, string sFieldType)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            DynamicObjectCollection creditIndexFromCustomerField;
            try
            {
                creditIndexFromCustomerField = service.GetCreditIndexFromCustomerField(ctx, sTableName, sAssistantTypeFid, sFieldType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditIndexFromCustomerField;
        }

        /// <summary>
        /// listEntrys is passed by reference to the service, and null or empty lists are not
        /// screened out. The OperateResultCollection comes back unchanged, so callers read success
        /// or failure from it.
        /// </summary>
        public static OperateResultCollection GenerateCreditIndex(Context ctx, string sIndexName, string sCurrentIndex, List<string> listEntrys)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(ctx);
            OperateResultCollection result;
            try
            {
                result = service.GenerateCreditIndex(ctx, sIndexName, sCurrentIndex, listEntrys);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Context-only read through the credit proxy. The collection it returns has the same type
        /// that SaveReCalBillPrior accepts.
        /// </summary>
        public static DynamicObjectCollection GetCreditReCalBillPrior(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection creditReCalBillPrior;
            try
            {
                creditReCalBillPrior = service.GetCreditReCalBillPrior(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditReCalBillPrior;
        }

        /// <summary>
        /// Returns nothing. The lists collection is handed to the service as is, and the helper
        /// neither checks it for emptiness nor reads it back afterwards.
        /// </summary>
        public static void SaveReCalBillPrior(Context ctx, DynamicObjectCollection lists)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.SaveReCalBillPrior(ctx, lists);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes a single billId plus a list of old entry ids. The list may be null or empty from
        /// this helper's point of view, because nothing here examines it.
        /// </summary>
        public static void ReBuildCreditTrackBySOBill(Context ctx, long billId, List<long> oldEntryIds)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.ReBuildCreditTrackBySOBill(ctx, billId, oldEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The whole doCreditArchives array goes through in one service call. Its bool result is
        /// the only outcome returned to the caller.
        /// </summary>
        public static bool BatchEditCreditArchives(Context ctx, DynamicObject[] doCreditArchives)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            bool result;
            try
            {
                result = service.BatchEditCreditArchives(ctx, doCreditArchives);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Context-only read whose bool comes straight from the credit service.
        /// </summary>
        public static bool GetArBlueRedReturn(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            bool arBlueRedReturn;
            try
            {
                arBlueRedReturn = service.GetArBlueRedReturn(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return arBlueRedReturn;
        }

        /// <summary>
        /// Returns a JSONObject built by the service. Reading the same value twice opens two
        /// proxies, because nothing is cached here.
        /// </summary>
        public static JSONObject GetReCalProgressValue(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            JSONObject reCalProgressValue;
            try
            {
                reCalProgressValue = service.GetReCalProgressValue(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return reCalProgressValue;
        }

        /// <summary>
        /// args is forwarded as given, and the list of CreditBalData is returned unchanged.
        /// </summary>
        public static List<CreditBalData> GetCreditBalInfo(Context ctx, QueryBalArgs args)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            List<CreditBalData> creditBalInfo;
            try
            {
                creditBalInfo = service.GetCreditBalInfo(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditBalInfo;
        }
        /// <summary>
        /// Like GetCreditStartDate, returns a DateTime value, so a missing date can only show up as
        /// whatever default value the service supplies.
        /// </summary>
        public static DateTime GetMaxCreditBalDate(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DateTime maxCreditBalDate;
            try
            {
                maxCreditBalDate = service.GetMaxCreditBalDate(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return maxCreditBalDate;
        }
        
        /// <summary>
        /// Context-only read returning the service's DynamicObjectCollection.
        /// </summary>
        public static DynamicObjectCollection GetNewCreditPeriodData(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = service.GetNewCreditPeriodData(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }


        /// <summary>
        /// The two object arrays, the option and formId are forwarded in declared order. changeObj
        /// and creObj have the same type, so swapping them at a call site compiles without error.
        /// </summary>
        public static void WriteBackCreditBill(Context ctx, DynamicObject[] changeObj, DynamicObject[] creObj, OperateOption option, string formId)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.WriteBackCreditBill(ctx, changeObj, creObj, option, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Has the same shape as ReBuildCreditTrackBySOBill but adds formId first and calls a
        /// different service method. The old entry id list is forwarded unchecked.
        /// </summary>
        public static void ReBuildCreditDataByBill(Context ctx, string formId, long billId, List<long> oldEntryIds)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.ReBuildCreditDataByBill(ctx, formId, billId, oldEntryIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Takes both a bill-info object and a return-info object. The AmountPermitInfo it returns
        /// is the type that InsertAmountPermitDetail takes next, but this class does not link the
        /// two calls.
        /// </summary>
        public static AmountPermitInfo GetCreditAmountPermitInfo(Context ctx, CreditAmountPermitBillInfo billInfo, CreditAmountPermitReturnInfo returnInfo)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            AmountPermitInfo result;
            try
            {
                result = service.GetCreditAmountPermitInfo(ctx, billInfo, returnInfo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        /// <summary>
        /// The argument order differs from GetCreditAmountPermitInfo: return info first, permit
        /// info second, bill info last. The service receives them in exactly this order.
        /// </summary>
        public static void InsertAmountPermitDetail(Context ctx, CreditAmountPermitReturnInfo returnInfo, AmountPermitInfo permitinfo, CreditAmountPermitBillInfo BillInfo)
		{
			ICreditService service = ServiceFactory.GetCreditService(ctx);
			try
			{
				service.InsertAmountPermitDetail(ctx, returnInfo, permitinfo, BillInfo);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
        
        /// <summary>
        /// sumType is forwarded as a plain string. Which values the service accepts is not checked
        /// here.
        /// </summary>
        public static void SumCreditDetail(Context ctx, string sumType)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.SumCreditDetail(ctx, sumType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// formId is forwarded, and the bool comes back from the credit service unchanged.
        /// </summary>
        public static bool IsCreditBillByTable(Context ctx, string formId)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            bool result;
            try
            {
                result = service.IsCreditBillByTable(ctx, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        
        /// <summary>
        /// Context-only read through the credit proxy.
        /// </summary>
        public static DynamicObjectCollection GetCreditSetting(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection creditSetting;
            try
            {
                creditSetting = service.GetCreditSetting(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditSetting;
        }
        
        /// <summary>
        /// Takes a list of long ids and returns a list of strings. The helper does not pair names
        /// with ids, so any correspondence between list positions comes from the service.
        /// </summary>
        public static List<string> getCustName(Context ctx, List<long> custID)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            List<string> result;
            try
            {
                result = service.getCustName(ctx, custID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        
        /// <summary>
        /// Takes year and month as strings, whereas GetCustMonthControlData takes them as int. No
        /// conversion happens here, so the caller supplies each in the form its own method
        /// declares.
        /// </summary>
        public static DynamicObjectCollection isCalculateOfMonthControl(Context ctx, long orgID, string year, string month)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = service.isCalculateOfMonthControl(ctx, orgID, year, month);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Adds a customer id and a string fid to the org, year and month of
        /// isCalculateOfMonthControl. All six values go through in declared order.
        /// </summary>
        public static DynamicObjectCollection isCalculateByCustID(Context ctx, long orgID, long custId, string year, string month, string fid)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection result;
            try
            {
                result = service.isCalculateByCustID(ctx, orgID, custId, year, month, fid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        
        /// <summary>
        /// pkIds is a List of object, so ids of any type reach the service unboxed and unchecked.
        /// isDelete is forwarded without any branching in this helper.
        /// </summary>
        public static void UpdateBillCreditTrack(Context ctx, string formId, UpdateCreditLinkDataServiceMeta ServerConfig, List<object> pkIds, bool isDelete)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.UpdateBillCreditTrack(ctx, formId, ServerConfig, pkIds, isDelete);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// The context parameter is named txt here. It is used both to obtain the proxy and as the
        /// first service argument.
        /// </summary>
        public static void UpdateMonthControl(Context txt, MonthControl monthControl)
        {
            ICreditService service = ServiceFactory.GetCreditService(txt);
            try
            {
                service.UpdateMonthControl(txt, monthControl);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Takes the same MonthControl type as UpdateMonthControl but calls a separate service
        /// method. Whether the caller updates or inserts is decided by which helper it calls, not
        /// by anything tested here.
        /// </summary>
        public static void insertMonthControl(Context txt, MonthControl monthControl)
        {
            ICreditService service = ServiceFactory.GetCreditService(txt);
            try
            {
                service.insertMonthControl(txt, monthControl);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// Passes the customer id list and orgID through. An empty list is not short-circuited, so
        /// the service is still called.
        /// </summary>
        public static DynamicObjectCollection getTmpArchieves(Context txt, List<long> custId, long orgID)
        {
            ICreditService service = ServiceFactory.GetCreditService(txt);
            DynamicObjectCollection result;
            try
            {
                result = service.getTmpArchieves(txt, custId, orgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        /// <summary>
        /// Org-wide counterpart that takes only orgId and returns the service's collection.
        /// </summary>
        public static DynamicObjectCollection getCustsArchieves(Context txt, long orgId)
        {
            ICreditService service = ServiceFactory.GetCreditService(txt);
            DynamicObjectCollection result;
            try
            {
                result = service.getCustsArchieves(txt, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        /// <summary>
        /// BusinessType is an int forwarded without a range check.
        /// </summary>
        public static DynamicObjectCollection GetARAPBusinessYear(Context ctx, int BusinessType)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection arapBusinessYear;
            try
            {
                arapBusinessYear = service.GetARAPBusinessYear(ctx, BusinessType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return arapBusinessYear;
        }
        
        /// <summary>
        /// The context is the fourth parameter here rather than the first. It is still used both to
        /// create the proxy and in the fourth position of the service call, and the period dates
        /// are forwarded without being compared to year and month.
        /// </summary>
        public static List<Dictionary<string, object>> getCurrenceArReceive(int year, int month, List<long> listCustIDS, Context txt, long orgId, DateTime periodBeginDate, DateTime periodEndDate)
        {
            ICreditService service = ServiceFactory.GetCreditService(txt);
            List<Dictionary<string, object>> currenceArReceive;
            try
            {
                currenceArReceive = service.getCurrenceArReceive(year, month, listCustIDS, txt, orgId, periodBeginDate, periodEndDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return currenceArReceive;
        }
        /// <summary>
        /// Forwards the same ReCalParam type used by the recalculation members, and returns the
        /// CreditUseCleanMidResult produced by the service.
        /// </summary>
        public static CreditUseCleanMidResult ClearCreditAmountUseTb(Context ctx, ReCalParam recalparam)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            CreditUseCleanMidResult result;
            try
            {
                result = service.ClearCreditAmountUseTb(ctx, recalparam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        /// <summary>
        /// Returns a ReCalResult, the same type as ReCalCredit, but calls a separate service
        /// method.
        /// </summary>
        public static ReCalResult DoCleanCredit(Context ctx, ReCalParam recalparam)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            ReCalResult result;
            try
            {
                result = service.DoCleanCredit(ctx, recalparam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        /// <summary>
        /// Context-only read through the credit proxy.
        /// </summary>
        public static DynamicObjectCollection GetCleanDateList(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection cleanDateList;
            try
            {
                cleanDateList = service.GetCleanDateList(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return cleanDateList;
        }
        /// <summary>
        /// Parameters come in reversed order, recalparam then ctx, and are forwarded in that same
        /// order. Call sites have to follow this order instead of the context-first order used
        /// elsewhere.
        /// </summary>
        public static void deleteCleanCreBillInfoTb(ReCalParam recalparam, Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.deleteCleanCreBillInfoTb(recalparam, ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Has no separate context parameter. The context is read from param.ctx before any proxy
        /// exists, so a null param throws before anything needs closing.
        /// </summary>
        public static Dictionary<int, CreCheckResult> DetectCreAnomal(CreCheckParam param)
        {
            ICreditService service = ServiceFactory.GetCreditService(param.ctx);
            Dictionary<int, CreCheckResult> result;
            try
            {
                result = service.DetectCreAnomal(param);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        
        /// <summary>
        /// args is forwarded unchanged, and the collection is returned as the service gives it.
        /// </summary>
        public static DynamicObjectCollection GetAPICreditInfo(Context ctx, APIQCreditInfoArgs args)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection apiCreditInfo;
            try
            {
                apiCreditInfo = service.GetAPICreditInfo(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return apiCreditInfo;
        }

        /// <summary>
        /// Returns a DataTable instead of a DynamicObjectCollection. The table comes straight from
        /// the service without being copied.
        /// </summary>
        public static DataTable GetAPICreditDetailInfo(Context ctx, APIQCreditDetailInfoArgs args)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DataTable apiCreditDetailInfo;
            try
            {
                apiCreditDetailInfo = service.GetAPICreditDetailInfo(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return apiCreditDetailInfo;
        }

        /// <summary>
        /// Same pattern as GetAPICreditInfo with a different argument type and service method.
        /// </summary>
        public static DynamicObjectCollection GetAPICreditInfoByNumbers(Context ctx, APIQCreditInfoByNumbersArgs args)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection apiCreditInfoByNumbers;
            try
            {
                apiCreditInfoByNumbers = service.GetAPICreditInfoByNumbers(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return apiCreditInfoByNumbers;
        }

        /// <summary>
        /// isCTPCancle and specialApproveArgs are forwarded in declared order, and the result
        /// object is passed back unchanged.
        /// </summary>
        public static SpecialApproveResult GetSpecialApproveResult(Context ctx, bool isCTPCancle, SpecialApproveArgs specialApproveArgs)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            SpecialApproveResult specialApproveResult;
            try
            {
                specialApproveResult = service.GetSpecialApproveResult(ctx, isCTPCancle, specialApproveArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return specialApproveResult;
        }

        /// <summary>
        /// Instance method, so it needs an instance of this class even though it uses no fields.
        /// lstEntryId is forwarded without a check for null or empty.
        /// </summary>
        public void ReleaseBillCreditAmount(Context ctx, string formId, List<long> lstEntryId)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.ReleaseBillCreditAmount(ctx, formId, lstEntryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Uses the evaluation proxy, not the credit proxy. Returns a list of long ids produced by
        /// the service from the input list.
        /// </summary>
        public static List<long> CheckCustomersIsGroup(Context context, List<long> custIds)
        {
            ICreditEvaluationService service = ServiceFactory.GetCreditEvaluationService(context);
            List<long> result;
            try
            {
                result = service.CheckCustomersIsGroup(context, custIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }

        /// <summary>
        /// Nine arguments, several of them same-typed DateTime and string pairs, are forwarded in
        /// declared order. Nothing here checks that a start value precedes its end value, so a
        /// swapped range reaches the service unchanged.
        /// </summary>
        public static DynamicObjectCollection GetCreditUserCleanData(Context context, List<string> billFormIds, DateTime clearDateStart, DateTime clearDateEnd, DateTime billDateStart, DateTime billDateEnd, string billNoStart, string billNoEnd, List<string> orgs)
        {
            ICreditService service = ServiceFactory.GetCreditService(context);
            DynamicObjectCollection creditUserCleanData;
            try
            {
                creditUserCleanData = service.GetCreditUserCleanData(context, billFormIds, clearDateStart, clearDateEnd, billDateStart, billDateEnd, billNoStart, billNoEnd, orgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return creditUserCleanData;
        }

        /// <summary>
        /// Takes year and month as int, unlike the string-based month-control members. Values are
        /// forwarded without a range check.
        /// </summary>
        public static DynamicObjectCollection GetCustMonthControlData(Context ctx, long orgId, int year, int month)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            DynamicObjectCollection custMonthControlData;
            try
            {
                custMonthControlData = service.GetCustMonthControlData(ctx, orgId, year, month);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return custMonthControlData;
        }

        /// <summary>
        /// srcbillId, lstSrcEntryIds and newbillId are forwarded in declared order. The two long
        /// ids could be swapped at a call site without a compile error.
        /// </summary>
        public static void SplitOutStockCredit(Context ctx, long srcbillId, List<long> lstSrcEntryIds, long newbillId)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.SplitOutStockCredit(ctx, srcbillId, lstSrcEntryIds, newbillId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// delbillId comes before billId in both the signature and the service call, and both
        /// values are plain long ids.
        /// </summary>
        public static void MergeOutStockCredit(Context ctx, long delbillId, long billId)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.MergeOutStockCredit(ctx, delbillId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Context-only bool read, with no caching between calls.
        /// </summary>
        public static bool IsCreditReCal(Context ctx)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            bool result;
            try
            {
                result = service.IsCreditReCal(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
            return result;
        }
        /// <summary>
        /// formId and billId go to the service in one call that returns nothing, so failure is
        /// visible only as an exception.
        /// </summary>
        public static void ReCalCreditByBill(Context ctx, string formId, long billId)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.ReCalCreditByBill(ctx, formId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// Instance method like ReleaseBillCreditAmount. archiveEntryId and needrefreshTrack are
        /// forwarded unchanged, and nothing is returned.
        /// </summary>
        public void ReCalCreditByArchiveEntryId(Context ctx, long archiveEntryId, bool needrefreshTrack)
        {
            ICreditService service = ServiceFactory.GetCreditService(ctx);
            try
            {
                service.ReCalCreditByArchiveEntryId(ctx, archiveEntryId, needrefreshTrack);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
