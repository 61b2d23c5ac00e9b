/*
 * Gives client code one static entry point to the server-side SCM common service and a few related
 * services. Each method asks ServiceFactory for a proxy bound to the caller's Context, forwards
 * its arguments unchanged to the service method of the same or a matching name, and returns that
 * result as is. A finally block releases the proxy whether the call returns or throws, and any
 * exception reaches the caller unaltered. No state is kept between calls, so methods may be called
 * in any order. IsUpdateStockWhenSave is the only method that adds logic: it reads one
 * organisation parameter and turns it into a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Core.Interaction;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.ConvertElement.ServiceArgs;
using Kingdee.K3.BD.Contracts.FIN;
using Kingdee.K3.Core.SCM;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.Core.FIN.HS;
using Kingdee.K3.Core.FIN;
using Kingdee.K3.Core.SCM.SAL;
using Kingdee.K3.Core.SCM.STK;
using Kingdee.K3.SCM.Common.BusinessEntity.Common;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// Declares no fields and no instance members, so nothing is shared between calls. Each wrapper
    /// makes its own factory request and closes its own proxy. A caller that makes ten calls in a
    /// row therefore makes ten separate factory requests rather than reusing one proxy.
    /// </summary>
    public class CommonServiceHelper
    {
        /// <summary>
        /// 通过客户物料获取物料的相关代码、名称
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="seqMaterialPair"> key: 序号， Value: 物料内码</param>
        /// <param name="customerId"> 客户ID</param>
        /// <param name="orgId"> 销售组织内码</param>
        /// <returns>客户物料相关结果集</returns>
        public static Dictionary<int, CustomerMaterialResult> GetRelativeCodeByCust(Context ctx, List<KeyValuePair<int, long>> seqMaterialPair, long customerId, long orgId)
        {
            // The proxy is assigned before the try block. If the factory itself throws, no proxy
            // exists and the finally block never runs against an unassigned variable. Every
            // wrapper below uses this same order.
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // seqMaterialPair is a list of pairs rather than a dictionary, so one sequence
                // number may appear more than once. The list, customerId and orgId go to the
                // service untouched, and the service decides how such entries are resolved.
                return service.GetRelativeCodeByCust(ctx, seqMaterialPair, customerId, orgId);
            }
            finally
            {
                // This runs after the return value has been computed, so the dictionary reaches
                // the caller only once the proxy is closed. If the remote call throws, this line
                // still runs and the exception then propagates.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量的读取物料的寄售库存
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="custOrgPair"> 客户-组织的Key-Value对</param>
        /// <returns>key：序号，  value： 库存量</returns>
        public static Dictionary<int, long> GetConsignmentStock(Context ctx, List<KeyValuePair<long, long>> custOrgPair)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // custOrgPair is handed over without checks, so an empty or null list reaches the
                // service exactly as the caller supplied it. The int-keyed dictionary the service
                // builds is returned directly.
                return service.GetConsignmentStock(ctx, custOrgPair);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通用查询返回DynamicObjectCollection
        /// </summary>
        public static DynamicObjectCollection GetDynamicObjectCollection(Context ctx, QueryBuilderParemeter param, List<SqlParam> sqlParam = null)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // sqlParam defaults to null, so callers that put every filter into
                // QueryBuilderParemeter can leave it out. The null is passed to the service as is
                // and is not replaced by an empty list.
                return service.GetDynamicObjectCollection(ctx, param, sqlParam);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="category"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Dictionary<long, object> GetSystemProfile(Context ctx, string category, string key)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // This overload takes no organisation and returns a dictionary keyed by long. The
                // five-argument overload below instead returns a single object for one orgId and
                // accepts a fallback value.
                return service.GetSystemProfile(ctx, category, key);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 按组织取系统参数
        /// </summary>
        /// <param name="orgId">组织内码</param>
        public static object GetSystemProfile(Context ctx, Int64 orgId, string category, string key, object defvalue)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // defvalue travels to the service, which decides when the fallback applies.
                // IsUpdateStockWhenSave calls this overload with false as the fallback.
                return service.GetSystemProfile(ctx, orgId, category, key, defvalue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static bool IsUseStock(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Answers for a single orgId. Checking several organisations means calling this
                // once per id, and each call opens and closes a fresh proxy.
                return service.IsUseStock(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取库存组织上次结账日期（必须已经结账）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgIds">组织id切割字符串</param>
        /// <returns></returns>
        public static DataTable GetStockOrgAcctLastCloseDate(Context ctx, string orgIds = "")
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // orgIds is a single string rather than a list, and it defaults to the empty
                // string. The string is forwarded unchanged, and the service sets the columns of
                // the returned DataTable.
                return service.GetStockOrgAcctLastCloseDate(ctx, orgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取库存组织下一个结账期末日期
        /// </summary>
        public static DateTime GetStkCloseDateByOrgId(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The result is a DateTime struct and cannot be null. Whatever date the service
                // returns when it finds nothing reaches the caller as an ordinary value.
                return service.GetStkCloseDateByOrgId(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取汇率
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iCurrencyFromId"></param>
        /// <param name="iCurrencyToId"></param>
        /// <param name="iRateType"></param>
        /// <param name="dTime"></param>
        /// <returns></returns>
        public static decimal GetExchangeRate(Context ctx, long iCurrencyFromId, long iCurrencyToId, long iRateType, DateTime dTime)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Source currency, target currency, rate type and date are forwarded in that
                // order. The four-argument GetExchangeRate further down takes an organisation
                // first and puts the target currency before the source, so arguments must be
                // reordered when switching between the two overloads.
                return service.GetExchangeRate(ctx, iCurrencyFromId, iCurrencyToId, iRateType, dTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }            
        }

        /// <summary>
        /// 获取存货核算组织本位币
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static JSONObject GetStockOrgMainCurPeriodInfo(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The service builds the JSONObject, and its keys are not fixed anywhere in this
                // class. Code that reads the result must follow what the service actually emits.
                return service.GetStockOrgMainCurPeriodInfo(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }           
        }

        /// <summary>
        ///  获取库存组织最近一期财务结账日期
        /// </summary>
        public static DateTime GetStockOrgMaxFinCloseDate(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Like GetStkCloseDateByOrgId, this returns a non-nullable DateTime for one
                // organisation and forwards orgId without validation.
                return service.GetStockOrgMaxFinCloseDate(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }       
        }

        /// <summary>
        /// 获取汇率和小数位
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="iCurrencyFromId"></param>
        /// <param name="iCurrencyToId"></param>
        /// <param name="iRateTypeId"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        public static KeyValuePair<decimal, int> GetExchangeRateAndDecimal(Context ctx, long iCurrencyFromId, long iCurrencyToId, long iRateTypeId, DateTime beginDate, DateTime endDate)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The pair's Key is typed decimal and its Value int, matching the rate and the
                // decimal-place count the summary names. A rate type held in a long variable binds
                // to this overload.
                return service.GetExchangeRateAndDecimal(ctx, iCurrencyFromId, iCurrencyToId, iRateTypeId, beginDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }       
        }
        /// <summary>
        /// This overload differs from the one above only in the type of iRateTypeId. C# picks it
        /// whenever that argument is an int, for example the literal 1 or an int field, while a
        /// long variable picks the overload above.
        /// </summary>
        public static KeyValuePair<decimal, int> GetExchangeRateAndDecimal(Context ctx, long iCurrencyFromId, long iCurrencyToId, int iRateTypeId, DateTime beginDate, DateTime endDate)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                return service.GetExchangeRateAndDecimal(ctx, iCurrencyFromId, iCurrencyToId, iRateTypeId, beginDate, endDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 对传入的组织是否已分配关账日期，并已经初始化核算初始余额
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        [Obsolete]
        public static bool CheckForStockStartDate(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The Obsolete attribute carries no message, so call sites compile with a plain
                // warning. The call still reaches the service exactly as the other wrappers do.
                return service.CheckForStockStartDate(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<EnumItem> GetEnumItem(Context ctx, string enumID)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // enumID is a string key sent unchanged. The list of EnumItem values the service
                // builds is handed back without filtering or sorting.
                return service.GetEnumItem(ctx, enumID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查日期是否符合要求
        /// </summary>
        /// <param name="ctx"></param>
        public static string CheckDate(Context ctx, long stockOrgId, long owerId, string ownerType, string billNo, DateTime billDate)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The result is a string rather than a bool. Stock organisation, owerId,
                // ownerType, billNo and billDate are forwarded in the order shown, and the caller
                // must interpret the returned text.
                return service.CheckDate(ctx, stockOrgId, owerId, ownerType, billNo, billDate);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 批量检查单据日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="stockOrgID"></param>
        /// <param name="billNo"></param>
        /// <param name="billDate"></param>
        /// <param name="onwerDic"></param>
        /// <returns></returns>
        public static OperateResultCollection CheckDateBatchOwner(Context ctx, long stockOrgID, string billNo, DateTime billDate, List<KeyValuePair<long, string>> onwerDic)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Owners arrive as a list of id and type pairs rather than a dictionary, so one
                // owner id can appear with several types. A single OperateResultCollection for the
                // whole batch comes back.
                return service.CheckDateBatchOwner(ctx, stockOrgID, billNo, billDate, onwerDic);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static bool GetBizRelation(Context ctx, long brtypeid, long relationid)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The business-relation type id and relation id both go through as longs. Because
                // the two share a type, swapping them at a call site compiles without complaint.
                return service.GetBizRelation(ctx, brtypeid, relationid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取多个组织下STK_STKPARAMETER的记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds"></param>
        /// <returns></returns>
        public static IEnumerable<SystemProfileRecord> GeSTKInitCloseInfoByOrgID(Context ctx, IEnumerable<long> orgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // orgIds is an IEnumerable, and this wrapper does not enumerate or materialise it,
                // so a lazily evaluated sequence is evaluated only where the service evaluates it.
                // The returned IEnumerable is passed back the same way.
                return service.GeSTKInitCloseInfoByOrgID(ctx, orgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取客户物料对照
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static CustomerMaterialResult GetCustomMaterialInfo(Context ctx, CustomerMaterialMappingArgs args)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // All lookup inputs travel inside one CustomerMaterialMappingArgs, and a single
                // CustomerMaterialResult comes back. The GetRelativeCode methods nearby return
                // lists instead.
                return service.GetCustomMaterialInfo(ctx, args);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 通过客户带出客户物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <param name="customerId"></param>
        /// <param name="saleOrgId"></param>
        /// <returns></returns>
        public static List<CustomerMaterialResult> GetRelativeCodeByMaterial(Context ctx, long materialId, long customerId, long saleOrgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Looks up one material against one customer in one sales organisation. An
                // overload further down accepts a list of customer ids for the same material and
                // organisation.
                return service.GetRelativeCodeByMaterial(ctx, materialId, customerId, saleOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 通过客户带出客户物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <param name="auxpropId"></param>
        /// <param name="customerId"></param>
        /// <param name="saleOrgId"></param>
        /// <returns></returns>
        public static List<CustomerMaterialResult> GetRelativeCodeByMaterialAndAuxpropId(Context ctx, long materialId, long auxpropId, long customerId, long saleOrgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // This is the same lookup as GetRelativeCodeByMaterial, with an auxiliary-property
                // id inserted after materialId. All four ids are longs, so the argument order must
                // be kept exactly.
                return service.GetRelativeCodeByMaterialAndAuxpropId(ctx, materialId, auxpropId, customerId, saleOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<CustomerMaterialResult> GetRelativeCodeByMaterial(Context ctx, long materialId, List<long> customerId, long saleOrgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Overload resolution picks this version when customerId is a List<long>. The list
                // is forwarded without being checked for null or emptiness.
                return service.GetRelativeCodeByMaterial(ctx, materialId, customerId, saleOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 通过客户和物料带出客户物料批量
        /// </summary>
        public static List<CustomerMaterialResult> GetRelativeCodeByBatchMaterialAndCust(Context ctx, List<long> listMatIds, List<long> listCustIds, long saleOrgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes lists of materials and customers together with one sales organisation. How
                // the service pairs the two lists is its own concern; this method sends both
                // unchanged.
                return service.GetRelativeCodeByBatchMaterialAndCust(ctx, listMatIds, listCustIds, saleOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据组织数组批量获取配置
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIds"></param>
        /// <param name="category"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetSystemProfileBatch(Context ctx, long[] orgIds, string category, string key)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // orgIds is an array, yet the result is keyed by string, not by the long ids.
                // Callers must look entries up using whatever key text the service produces.
                return service.GetSystemProfileBatch(ctx, orgIds, category, key);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject GetSystemParameterObject(Context ctx, long orgId, string category)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns the whole parameter object for one organisation and category as a
                // DynamicObject, rather than one key's value as GetSystemProfile does.
                return service.GetSystemParameterObject(ctx, orgId, category);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static Common.BusinessEntity.STK.STK_Inventory GetInventoryData(Context ctx, Common.BusinessEntity.STK.STK_Inventory dataEntity)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes and returns an STK_Inventory entity, reached through the
                // Common.BusinessEntity.STK path relative to this namespace.
                return service.GetInventoryData(ctx, dataEntity);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 指定组织是否存在库存期初数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static bool HaveStockInitCloseRecord(Context ctx, long orgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a bool for one organisation. No caching happens here, so repeated checks
                // each go to the service.
                return service.HaveStockInitCloseRecord(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否生成过凭证
        /// </summary>
        /// <param name="billTypeId"></param>
        /// <param name="billId"></param>
        /// <returns></returns>
        public static bool IsBuildVoucher(Context ctx, string billTypeId, long billId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // billTypeId is a string while billId is a long. Both are forwarded as given to
                // ask whether a voucher exists for that bill.
                return service.IsBuildVoucher(ctx, billTypeId, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #region 2014-07-14 From K3.EIS.SCM.Helper

        /// <summary>
        /// 根据过滤类型、状态类型、状态ID 找到缺省的状态值
        /// </summary>
        /// <param name="statusfiltertype">过滤类型（表达库存状态是业务用状态还是仓库用状态）</param>
        /// <param name="statustype">具体类型，业务类型会有细分</param>
        /// <param name="statusid">库存状态ID</param>
        /// <returns></returns>
        public static long GetDefStockStatus(Context ctx, string statusfiltertype, string statustype, long statusid)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The filter type, status type and status id are forwarded in that order. The two
                // string arguments are easy to swap at a call site without any compiler error.
                return service.GetDefStockStatus(ctx, statusfiltertype, statustype, statusid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取库存状态类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="statusid"></param>
        /// <returns></returns>
        public static long GetDefStockStatusType(Context ctx, long statusid)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Only a status id is needed here, and the type comes back as a long.
                return service.GetDefStockStatusType(ctx, statusid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 是否保存即更新现存量
        /// </summary>
        public static bool IsUpdateStockWhenSave(Context ctx, long orgId)
        {
            // Reads UpdateStockPoint in the STK_StockParameter category for orgId, passing false
            // as the value to use when nothing is stored.
            object value = CommonServiceHelper.GetSystemProfile( ctx, orgId, "STK_StockParameter", "UpdateStockPoint", false);
            // Only a value whose text is exactly "1" counts as on. An int 1 or the string "1"
            // gives true. Null, 0, the fallback false (text "False") and a bool true (text "True")
            // all fall through to false.
            if (value != null && value.ToString() == "1")
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 根据物料内码获取物料是否有默认BOM
        /// </summary>
        /// <param name="lMaterialId"></param>
        /// <returns></returns>
        public static long GetBomIsEnableByMaterialId(Context context, long lMaterialId)
        {
            ICommonService service = ServiceFactory.GetCommonService(context);
            try
            {
                // This wrapper names its context parameter context instead of ctx. Despite the
                // method name, it returns a long rather than a bool.
                return service.GetBomIsEnableByMaterialId(context, lMaterialId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查当前用户是否有权限
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="formId">单据标识</param>
        /// <param name="permission">权限点</param>
        /// <returns>又则返回true,否则返回false</returns>
        public static bool CheckPermission(Context ctx, string formId, string permission)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // formId and permission are both strings, so their order matters. The current user
                // is not a separate argument and travels inside ctx.
                return service.CheckPermission(ctx, formId, permission);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取给定业务类型的参数配置
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billTypeId">业务类型标识</param>
        /// <param name="category">类别</param>
        /// <param name="key">参数键</param>
        /// <param name="defvalue">获取不到的情况下，返回该默认值</param>
        public static object GetBillTypeParamProfile(Context ctx, string billTypeId, string category, string key, object defvalue)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // defvalue is forwarded to the service, which returns it when no parameter is
                // found for the bill type, category and key. The result is an untyped object the
                // caller must cast.
                return service.GetBillTypeParamProfile(ctx, billTypeId, category, key, defvalue);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<string> GetParamProfileByFormId(Context ctx, string formId,string category,string key,string value)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Four string filters go through in the order formId, category, key, value.
                // Because all share one type, a misordered call still compiles.
                return service.GetParamProfileByFormId(ctx, formId, category, key, value);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static bool IsDefaultHSCostGroup(Context ctx, long hsOrgId, long acctgSysId, long acctPolicyId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The costing organisation, accounting system and accounting policy are three
                // longs passed in that order.
                return service.IsDefaultHSCostGroup(ctx,hsOrgId, acctgSysId, acctPolicyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 在单据转换前获取核算组织成本信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static AcctgResultRefreshBill GetBillHSCostInfo(Context ctx, AcctgResultRefreshBill para)
        {
            // Asks the K3.BD.Contracts ServiceFactory for an IFINServiceForSCM, not the common
            // service. The method then calls its GetAcctgResultRefreshBill, so the service-side
            // name differs from this wrapper's name.
            IFINServiceForSCM service = K3.BD.Contracts.ServiceFactory.GetService<IFINServiceForSCM>(ctx);
            try
            {
                // The same AcctgResultRefreshBill type serves as input and output, and the object
                // the service returns is what the caller receives.
                return service.GetAcctgResultRefreshBill(ctx, para);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批号的初始化
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lots"> 批次信息列表</param>
        public static void BreakDroppedLots(Context ctx, LotTextInfo[] lots)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns nothing, so any failure shows up only as an exception. The lots array is
                // passed as is.
                service.BreakDroppedLots(ctx, lots);
            }
            finally
            {
                // Runs even when BreakDroppedLots throws, so the proxy is closed before the
                // exception leaves this method.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过业务类型ID得到业务类型编码名称
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lFid">业务类型内码</param>
        /// <returns>业务类型编码</returns>
        public static string GetBillTypeIDByFID(Context ctx, long lFid)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Maps a numeric bill-type id to its string code. GetBusinessTypeByFID below takes
                // the same long but asks for a different string.
                return service.GetBillTypeIDByFID(ctx, lFid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static string GetBusinessTypeByFID(Context ctx, long lFid)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Has the same signature shape as GetBillTypeIDByFID, so callers must pick the
                // right method by name.
                return service.GetBusinessTypeByFID(ctx, lFid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 组织是否具有指定的关系
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="brTypeId">业务关系类型ID</param>
        /// <param name="brWay">业务关系方向 数据1两个组织在数据1向下作为上级组织是否具有指定业务关系类型的业务关系 数据2两个组织在数据2向下作为上级组织是否具有指定业务关系类型的业务关系 双向 两个组织在数据中向下作为上级组织是否具有指定业务关系类型的业务关系 默认为 双向</param>
        /// <returns></returns>
        public static bool IsOrgHaveRelation(Context ctx, long orgId, string brTypeId, string brWay)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // brTypeId and brWay are strings, with brWay selecting the direction of the
                // relation check. Any text is forwarded unvalidated.
                return service.IsOrgHaveRelation(ctx, orgId, brTypeId, brWay);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回用户的交易组ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">用户ID</param>
        /// <param name="orgId">组织ID</param>
        /// <param name="opertype">操作类型ID(02:销售操作 03:采购操作）</param>
        /// <returns>没找到对应的操作组将返回默认的操作组</returns>
        public static long GetUserOperatorId(Context ctx, long userId, long orgId, string opertype)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // opertype is a string code, for which the documented values are 02 and 03. The
                // service chooses the fallback group when the user has none.
                return service.GetUserOperatorId(ctx, userId, orgId, opertype);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回用户的交易组ID集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<long> GetUserAllOperatorId(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes only a user id and returns every matching id as a list. A user with none
                // gets whatever list the service builds.
                return service.GetUserAllOperatorId(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回用户的交易组Id集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">用户内码</param>
        public static List<long> GetUserAllOperatorGroupId(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Has the same inputs as GetUserAllOperatorId but calls a different service
                // method, so the two results should not be assumed equal.
                return service.GetUserAllOperatorGroupId(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回用户的交易组ID字符串，用逗号相隔
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="opertype"></param>
        /// <returns></returns>
        public static string GetOperatorGroupIds(Context ctx, long userId, string opertype)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns the ids joined into one comma-separated string instead of a list.
                // Callers must split it themselves.
                return service.GetOperatorGroupIds(ctx, userId, opertype);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定用户的部门
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<long> GetMyDepartment(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns department ids as a List<long> for one user, with no organisation filter
                // applied here.
                return service.GetMyDepartment(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据用户ID获取职员ID集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="userId">用户id</param>
        /// <returns>职员ID集合</returns>
        public static List<long> GetMyStaff(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns staff ids for one user. GetUserStaffInUseOrg below narrows the same
                // lookup to one use organisation.
                return service.GetMyStaff(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取用户职员+使用组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="useOrgId"></param>
        /// <returns></returns>
        public static List<long> GetUserStaffInUseOrg(Context ctx, long userId, long useOrgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Adds useOrgId to the staff lookup. A GetUserStaffMsgInUseOrg further down takes
                // the same arguments but returns rows instead of ids.
                return service.GetUserStaffInUseOrg(ctx, userId, useOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 返回指定业务关系的关系是否已定义
        /// </summary>
        /// <param name="lFBRTypeId"></param>
        /// <param name="lOrgId"></param>
        /// <returns>如果存在对应的上级组织返回ture,否则返回False</returns>
        public static bool CheckIsRelation(Context ctx, long lFBRTypeId, long lOrgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Checks one relation type for one organisation. CheckHasRelation below asks about
                // the relation type alone.
                return service.CheckIsRelation(ctx, lFBRTypeId, lOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取指定业务关系类型是否存在业务关系
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lFBRTypeId">关系类型内码</param>
        /// <returns></returns>
        public static bool CheckHasRelation(Context ctx, long lFBRTypeId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes only the relation-type id, so the answer is not limited to any
                // organisation.
                return service.CheckHasRelation(ctx, lFBRTypeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 辅助项子表自定义列
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="type">0 id;1 编码;2 名称;4 规格型号;</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetFlexValues(Context ctx, int type = 0)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // type defaults to 0 and is not range-checked, so any int, including values
                // outside the documented codes, reaches the service.
                return service.GetFlexValues(ctx, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取辅助资料编码/规格型号/名称(List)
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="auxObj">辅助资料信息</param>
        /// <returns>{0} 编码;{1} 名称;{2} 规格型号;</returns>
        public static List<string> GetFlexValuesList(Context ctx, DynamicObject auxObj)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // auxObj is a DynamicObject forwarded as is. The returned list's positions follow
                // the order stated in the returns tag above.
                return service.GetFlexValuesList(ctx, auxObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据业务核算组织得到币别及汇率类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subOrgId"></param>
        /// <returns></returns>
        public static JSONObject GetDefCurrencyAndExchangeTypeByBizOrgID(Context ctx, long subOrgId)
        {
            // Gets the proxy through the generic GetService<ICommonService> rather than
            // GetCommonService, yet closes it through the same CloseService call.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GetDefCurrencyAndExchangeTypeByBizOrgID(ctx, subOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取缺省汇率类型ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bizOrgID"> 业务核算组织</param>
        /// <returns></returns>
        public static long GetDefaultExchangeTypeByBizOrgID(Context ctx, long bizOrgID)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns only the default rate-type id, while
                // GetDefCurrencyAndExchangeTypeByBizOrgID above returns it together with the
                // currency in one JSONObject.
                return service.GetDefaultExchangeTypeByBizOrgID(ctx, bizOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取缺省汇币别ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="bizOrgID">业务核算组织</param>
        /// <returns></returns>
        public static long GetDefaultCurrencyByBizOrgID(Context ctx, long bizOrgID)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // This is the currency half of the same lookup and returns a long id for one
                // business organisation.
                return service.GetDefaultCurrencyByBizOrgID(ctx, bizOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取两个币别之间的汇率
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="accountOrgID"> 业务核算组织</param>
        /// <param name="tocyId">币别B</param>
        /// <param name="fromcyId">币别A</param>
        /// <returns></returns>
        public static decimal GetExchangeRate(Context ctx, long accountOrgID, long tocyId, long fromcyId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The argument order here is organisation, target currency, source currency. This
                // is the reverse of the currency order in the five-argument GetExchangeRate
                // overload.
                return service.GetExchangeRate(ctx, accountOrgID, tocyId, fromcyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取默认核算体系以及默认准则
        /// </summary>
        /// <param name="curOrgID">当前组织</param>
        /// <returns>
        /// DynamicObject["curOrgID"]当前组织ID
        /// DynamicObject["AcctSystemID"]核算体系ID
        /// DynamicObject["AcctSystemName"]核算体系名称
        /// DynamicObject["RGID"]准则ID
        /// DynamicObject["RGName"]准则名称
        /// </returns>
        public static DynamicObject GetDefaultAccSystemAndRgID(Context ctx, long curOrgID)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The DynamicObject's property names are listed in the returns tag. The wrapper
                // neither reads nor checks them.
                return service.GetDefaultAccSystemAndRgID(ctx, curOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 当前组织是否适用当前核算体系
        /// </summary>
        /// <param name="curOrgID">当前组织</param>
        /// <param name="acctSystemID">核算体系ID</param>
        /// <returns></returns>
        public static bool GetIsAccSystemAndRgID(Context ctx, long curOrgID, long acctSystemID)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes an organisation and an accounting-system id and returns the service's yes
                // or no unchanged.
                return service.GetIsAccSystemAndRgID(ctx, curOrgID, acctSystemID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存实体含有辅助属性数据权限的单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="info"></param>
        /// <param name="entity"></param>
        /// <param name="dataEntities"></param>
        public static void BatchSaveEntityFlexObject(Context ctx, BusinessInfo info, Entity entity, DynamicObject[] dataEntities)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Writes data and returns nothing. The BusinessInfo, Entity and data array are
                // passed together so the service can locate the auxiliary-property fields.
                service.BatchSaveEntityFlexObject(ctx, info, entity, dataEntities);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否启用计划保留
        /// </summary>
        /// <returns></returns>
        public static bool IsUsePLNReserve(Context ctx)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Needs only the context and takes no organisation, so the answer applies to the
                // context as a whole.
                return service.IsUsePLNReserve(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取变更插件变更字段
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOrderChangeFields(Context ctx, string formId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns the change-field rows for one formId as a DynamicObjectCollection.
                return service.GetOrderChangeFields(ctx, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存订单版本信息
        /// </summary>
        public static void SaveOrderChangeVersionData(Context ctx, List<OrderVersion> listOrderVersion, bool isFirstNewSave = false)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // isFirstNewSave defaults to false, so callers that omit it get the ordinary save
                // path. The version list is forwarded unchanged.
                service.SaveOrderChangeVersionData(ctx, listOrderVersion, isFirstNewSave);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取订单版本变更数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        public static List<OrderVersion> GetOrderChangeVersionData(Context ctx, string formId, long fid)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // This is the read counterpart of SaveOrderChangeVersionData. It looks versions up
                // by formId and bill id fid.
                return service.GetOrderChangeVersionData(ctx, formId, fid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量获取组织库存启用日期（导入导出库存初始化 校验组织是否已经分配了启用日期的情况）
        /// </summary>
        /// <param name="stockOrgId"></param>
        /// <returns></returns>
        public static Dictionary<long, DateTime> GetInvEndInitialDate(Context ctx, List<long> stockOrgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a map from organisation id to date. Indexing a missing id with the
                // dictionary indexer throws KeyNotFoundException, so TryGetValue suits
                // organisations that may lack a date.
                return service.GetInvEndInitialDate(ctx, stockOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织的关账情况
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOrgIds"></param>
        /// <returns></returns>
        public static Dictionary<long, string> GetOrgCloseAccount(Context ctx, List<long> lstOrgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The result is keyed by organisation id with a string value. How an organisation
                // absent from the service's answer is represented is left to the service.
                return service.GetOrgCloseAccount(ctx, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更改组织提醒
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOrgIds"></param>
        /// <returns></returns>
        public static DynamicObjectCollection CheckOrgChange(Context ctx, List<long> lstOrgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes a list of organisation ids and returns rows. It forms a group with the
                // Check methods below, each of which takes the same list.
                return service.CheckOrgChange(ctx, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取BOM、默认供应商、组织等单据已被引用的信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="lstOrgIds"></param>
        /// <returns></returns>
        public static Dictionary<long, string> GetOrgInvbal(Context ctx, List<long> lstOrgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a long-to-string map for the given organisations, built entirely by the
                // service.
                return service.GetOrgInvbal(ctx, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection CheckTranferOutQty(Context ctx, List<long> lstOrgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // This is one of four sibling checks (transfer-out quantity, production BOM,
                // outsourcing BOM, archives) that share the same list-in, rows-out shape.
                return service.CheckTranferOutQty(ctx, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection CheckProduceBOM(Context ctx, List<long> lstOrgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Has the same shape as CheckTranferOutQty but calls the production BOM check.
                return service.CheckProduceBOM(ctx, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection CheckOutSourceBom(Context ctx, List<long> lstOrgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Calls the outsourcing BOM check with the same organisation list.
                return service.CheckOutSourceBom(ctx, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection CheckArchivesOrg(Context ctx, List<long> lstOrgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Calls the archives check. An empty list is passed through and not
                // short-circuited here.
                return service.CheckArchivesOrg(ctx, lstOrgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断是否存在序列号主档
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static bool HaveSerialMaster(Context ctx)
        {
            // Uses the serial-number service from GetSerialService instead of the common service.
            // The finally block closes it with the same CloseService call.
            ISerialService service = ServiceFactory.GetSerialService(ctx);
            try
            {
                return service.HaveSerialMaster(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取序列号追溯服务信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="queryType"></param>
        /// <param name="traceId"></param>
        /// <returns></returns>
        public static string GetSerialTraceInfo(Context ctx, string queryType, long traceId)
        {
            ISerialService service = ServiceFactory.GetSerialService(ctx);
            try
            {
                // Also goes through the serial service. queryType is a free string and traceId a
                // long, and the service returns its answer as a string.
                return service.GetSerialTraceInfo(ctx, queryType, traceId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 判断单据集合中是否存在非期初出入库单为单据下发而来的单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="listBillIds"></param>
        /// <param name="strBillTableName"></param>
        /// <returns></returns>
        public static bool IsContainsIOSBill(Context ctx, List<long> listBillIds, string strBillTableName)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // strBillTableName is a table name passed as plain text alongside the bill ids.
                // The service decides how it is used.
                return service.IsContainsIOSBill(ctx, listBillIds, strBillTableName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存F7辅助属性的自定义列
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="info">实体元信息</param>
        /// <param name="dataObject">应用数据</param>
        public static void SaveFlexColumnValueForDataObject(Context ctx, BusinessInfo info, ref DynamicObject[] dataObject)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // dataObject is passed by ref, so the service may replace the caller's array
                // variable with a different array. Callers should read the variable again after
                // the call rather than rely on an earlier copy of the reference.
                service.SaveFlexColumnValueForDataObject(ctx, info, ref dataObject);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据登录操作人得到所管辖的客户
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<long> GetCustOfCurrentSaler(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns customer ids for one user. GetCustOfCurrentSalerByNo below returns
                // strings for the same user.
                return service.GetCustOfCurrentSaler(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据登录操作人得到所管辖的客户
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<string> GetCustOfCurrentSalerByNo(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Has the same input as GetCustOfCurrentSaler but returns a List<string>.
                return service.GetCustOfCurrentSalerByNo(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据登录操作人得到所管辖的职员
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<string> GetCurrentSaler(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a List<string> for one user. The ByNo variant below calls a separate
                // service method.
                return service.GetCurrentSaler(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据登录操作人得到所管辖的职员
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<string> GetCurrentSalerByNo(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Is the ByNo counterpart of GetCurrentSaler, with identical arguments.
                return service.GetCurrentSalerByNo(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据登录操作人得到所在的销售组
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<string> GetCurrentSaleGroup(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns strings for the user's sales groups. GetCurrentSaleGroupByNo below is
                // its paired variant.
                return service.GetCurrentSaleGroup(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 根据登录操作人得到所在的销售组
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<string> GetCurrentSaleGroupByNo(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Calls the ByNo variant of the sales-group lookup with the same user id.
                return service.GetCurrentSaleGroupByNo(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 根据UserID获取员工信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static List<long> GetMyEmpInfo(Context ctx, long userId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a List<long> for one user. Unlike GetUserStaffInUseOrg, it takes no
                // organisation filter.
                return service.GetMyEmpInfo(ctx, userId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 指定组织是否包含另一个组织
        /// </summary>
        /// <param name="org1ID">被包含组织</param>
        /// <param name="org2ID">组织</param>
        public static bool IsOverOrg(Context ctx, long org1ID, long org2ID)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // org1ID is documented as the contained organisation and org2ID as the container.
                // Swapping the two longs compiles, but the question then runs the other way.
                return service.IsOverOrg(ctx, org1ID, org2ID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据部门取得部门编码范围值
        /// </summary>
        /// <param name="lDeptId"></param>
        /// <returns></returns>
        public static string GetDistributionValue(Context ctx, long lDeptId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a string for one department id. Its format is set by the service.
                return service.GetDistributionValue(ctx, lDeptId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取币别的相关小数位信息
        /// </summary>
        /// <param name="currencyId">币别ID</param>
        /// <returns></returns>
        public static JSONObject GetCurrencyDigit(Context ctx, long currencyId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns the currency's digit settings as a JSONObject, whose keys are defined by
                // the service.
                return service.GetCurrencyDigit(ctx, currencyId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织下一期需要结账的最小日期
        /// </summary>
        public static Dictionary<long, DateTime> GetMinSTKCloseDateAfterClear(Context ctx, List<long> orgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes organisation ids and returns one date per organisation, keyed by id.
                return service.GetMinSTKCloseDateAfterClear(ctx, orgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 业务流程中心工作流配置的当前单据的上游可视单据标识列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="destFormId">单据标识</param>
        /// <param name="visible">可视单据</param>
        /// <param name="status">是否启用</param>
        /// <returns></returns>
        public static List<string> GetSourceFormIds(Context ctx, string destFormId,
                string visible, string status)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // destFormId, visible and status are three strings forwarded in declaration order.
                // Any text is accepted, with no check against fixed values.
                return service.GetSourceFormIds(ctx, destFormId, visible, status);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取行业特征：物料目录表中 产品类别 默认是工业产品
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="materialId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static int GetDefProductGropValue(Context ctx, long materialId, int orgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // orgId is an int here, unlike the long organisation ids elsewhere in this class.
                // A long id must be cast down before calling, which fails to compile without an
                // explicit cast.
                return service.GetDefProductGropValue( ctx, materialId, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObject GetCustomOrSupplier(Context ctx, DynamicObject useOrg, DynamicObject corresponOrg, bool bIsSupplier = false)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Passes whole organisation objects. The list-based overload below takes ids
                // instead and returns a collection.
                return service.GetCustomOrSupplier(ctx, useOrg, corresponOrg, bIsSupplier);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否是供应商/客户
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="useOrgList"></param>
        /// <param name="corresponOrgList"></param>
        /// <param name="bIsSupplier"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCustomOrSupplier(Context ctx, List<long> useOrgList, List<long> corresponOrgList, bool bIsSupplier = false)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // bIsSupplier defaults to false, so omitting it selects the customer side of the
                // lookup.
                return service.GetCustomOrSupplier(ctx, useOrgList, corresponOrgList, bIsSupplier);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 修改业务期末状态
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="table"></param>
        /// <param name="entryId">单据体内码</param>
        /// <param name="status">结账状态</param>
        /// <param name="date">日期</param>
        /// <returns></returns>
        public static int UpdateBillPayableCloseStatus(Context ctx, string table, long entryId, string status, DateTime date)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns an int from the service. The table name travels as a plain string
                // together with the entry id, status text and date.
                return service.UpdateBillPayableCloseStatus(ctx, table, entryId, status, date);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DateTime GetRelatePayableBillDate(Context ctx, string sourceTable, long entryId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a non-nullable DateTime for one source table and entry id.
                return service.GetRelatePayableBillDate(ctx, sourceTable, entryId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }



        /// <summary>
        /// 应收应付单据账期获取期末
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgID"></param>
        /// <returns></returns>
        public static object GetARAPLastestCloseAcctDate(Context ctx, long orgID, string sCategory)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns an untyped object rather than a DateTime, so callers must test and cast
                // it. sCategory selects which ledger is consulted.
                return service.GetARAPLastestCloseAcctDate(ctx, orgID, sCategory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 获取存货核算最近结账日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgID"></param>
        /// <returns></returns>
        public static object GetHSLastestCloseDate(Context ctx, long orgID)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Also returns an untyped object for one organisation. It must be cast before use
                // as a date.
                return service.GetHSLastestCloseDate(ctx, orgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 组装下推Args
        /// </summary>
        /// <returns></returns>
        public static PushArgs BuildPushArgs(Context ctx,K3.SCM.Core.SAL.AutoPushDrawArgs autoPushDrawArgs)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Converts AutoPushDrawArgs into the platform's PushArgs on the server side. The
                // caller receives the built object directly.
                return service.BuildPushArgs(ctx, autoPushDrawArgs);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 是否仓存单据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="billFormId"></param>
        /// <returns></returns>
        public static bool isStockBillByFormid(Context ctx, string billFormId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns whether billFormId is a stock bill. The form id is forwarded without
                // trimming or case changes.
                return service.isStockBillByFormid(ctx, billFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 注册微应用-插入账号信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="appId"></param>
        /// <param name="name"></param>
        /// <param name="secret"></param>
        /// <returns></returns>
        public static bool InsertIntoLightApp(Context ctx, string appId, string name, string secret)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // appId, name and secret pass straight to the service as plain strings. This
                // wrapper neither logs nor stores them.
                return service.InsertIntoLightApp(ctx, appId, name, secret);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 查询相应用户名和密码
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetWebAppPassportInfo(Context ctx)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Needs only the context and returns the service's rows as a
                // DynamicObjectCollection.
                return service.GetWebAppPassportInfo(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取组织默认扫描点
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static long GeiDefaultScanPointByOrg(Context ctx, long orgId)
        {
            // Like GetDefCurrencyAndExchangeTypeByBizOrgID, this gets the proxy through
            // GetService<ICommonService> rather than GetCommonService.
            ICommonService service = ServiceFactory.GetService<ICommonService>(ctx);
            try
            {
                return service.GeiDefaultScanPointByOrg(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 检查基础资料是多组织授权还是单组织授权
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="baseDataFormId"></param>
        /// <returns></returns>
        public static bool CheckBaseDataShare(Context ctx, string baseDataFormId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes a base-data form id and returns a bool. GetBaseDataIsShare below takes a
                // base-data type id and calls a different service method.
                return service.CheckBaseDataShare(ctx, baseDataFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static string GetDefaultSchemeByFID(Context ctx, string formid)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a string for one form id, with no default applied here when the service
                // finds nothing.
                return service.GetDefaultSchemeByFID(ctx, formid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DynamicObjectCollection GetUserStaffMsgInUseOrg(Context ctx, long userId, long useOrgId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Has the same inputs as GetUserStaffInUseOrg but returns full rows as a
                // DynamicObjectCollection instead of a list of ids.
                return service.GetUserStaffMsgInUseOrg(ctx, userId, useOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static bool GetBaseDataIsShare(Context ctx, string baseDataTypeId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Has a string-in, bool-out shape like CheckBaseDataShare, but reaches a separate
                // service method.
                return service.GetBaseDataIsShare(ctx, baseDataTypeId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 辅助属性编码按顺序拆分
        /// </summary>
        /// <param name="fNumber"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetFlexSplit(Context ctx, List<string> fNumber)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes a list of codes and returns rows. Whatever order the service keeps, the
                // list itself is sent unchanged.
                return service.GetFlexSplit(ctx, fNumber);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

		/// <summary>
        /// 检查分录行是否被下推但去除排除的下推单据类型之外(销售订单被检查是否被下推到销售发货单/销售退货申请单)
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sSRCFormId"></param>
        /// <param name="sSRCEntryKey"></param>
        /// <param name="lstSRCEntryIds"></param>
        /// <param name="lstExceptTargetFormId"></param>
        /// <returns></returns>
        public static bool CheckIsPushByExceptTargetFormId(Context ctx, string sSRCFormId, string sSRCEntryKey, List<long> lstSRCEntryIds, List<string> lstExceptTargetFormId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The source form, entry key, entry ids and excluded target forms are forwarded
                // together. One bool answers for the whole list of entries.
                return service.CheckIsPushByExceptTargetFormId(ctx, sSRCFormId, sSRCEntryKey, lstSRCEntryIds, lstExceptTargetFormId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取表中noNull 字段名称
        /// </summary>
        public static List<string> GetTableNoNullableCols(Context ctx, string tablename)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The table name is plain text. The returned list holds column names as strings.
                return service.GetTableNoNullableCols(ctx, tablename);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 移除表中的nonull 约束
        /// </summary>
        public static bool RemoveTableNoNullColsCons(Context ctx, string tablename, List<string> fields)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Pairs with GetTableNoNullableCols. The returned column list can be passed here
                // as fields for the same table name.
                return service.RemoveTableNoNullColsCons(ctx, tablename, fields);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 同步客户物料对照视图数据到对照表
        /// </summary>
        /// <param name="ctx"></param>
        public static void SynCustMatMappingViewToTable(Context ctx)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Has no inputs beyond the context and returns nothing. Failures surface only as
                // exceptions after the proxy has been closed.
                service.SynCustMatMappingViewToTable(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取单据附件列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="xBillType"></param>
        /// <param name="xInterId"></param>
        /// <returns></returns>
        [Obsolete("请使用新重载方法GetAttachments(Context ctx, string xBillType, string xInterId)")]
        public static List<Object> GetAttachments(Context ctx, string xBillType, long xInterId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // This is the long-id overload, marked obsolete with a message pointing to the
                // string-id overload below.
                return service.GetAttachments(ctx, xBillType, xInterId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static List<Object> GetAttachments(Context ctx, string xBillType, string xInterId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // C# picks this overload for string ids and the obsolete one above for long ids,
                // so passing a long still compiles but produces a warning.
                return service.GetAttachments(ctx, xBillType, xInterId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取系统缓存参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <param name="category"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetSysTempRofileConfig(Context ctx, long orgId, string category, string key)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns one key's value as a string. The overload below takes several keys at
                // once.
                return service.GetSysTempRofileConfig(ctx, orgId, category, key);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        public static Dictionary<string, object> GetSysTempRofileConfig(Context ctx, long orgId, string category, List<string> key)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // A List<string> of keys selects this overload and returns a string-keyed
                // dictionary of untyped values instead of a single string.
                return service.GetSysTempRofileConfig(ctx, orgId, category, key);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static DataTable GetAuxPropData(Context ctx, string[] auxPropIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes an array of auxiliary-property ids as strings and returns the service's
                // DataTable.
                return service.GetAuxPropData(ctx, auxPropIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量获取单据附件列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="xBillType"></param>
        /// <param name="xInterIds"></param>
        /// <returns></returns>
        [Obsolete("请使用新重载方法BatchGetAttachments(Context ctx, string xBillType, List<string> xInterIds)")]
        public static List<Object> BatchGetAttachments(Context ctx, string xBillType, List<long> xInterIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // This is the obsolete batch overload for long ids. Its attribute message names
                // the List<string> overload below.
                return service.BatchGetAttachments(ctx, xBillType, xInterIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量获取单据附件列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="xBillType"></param>
        /// <param name="xInterIds"></param>
        /// <returns></returns>
        public static List<Object> BatchGetAttachments(Context ctx, string xBillType, List<string> xInterIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Is selected when xInterIds is a List<string>. The list goes to the service
                // unchanged.
                return service.BatchGetAttachments(ctx, xBillType, xInterIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 加密算法 bizContext加密内容 skey加密密钥 siv加密偏移量
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="bizContext"></param>
        /// <param name="skey"></param>
        /// <param name="siv"></param>
        /// <returns></returns>
        public static string GetAesCode(Context ctx, string bizContext, string skey, string siv)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The content, key and offset strings are sent as received. Nothing is trimmed,
                // padded or length-checked here, so any size rule applies to the raw strings
                // inside the service.
                return service.GetAesCode(ctx, bizContext, skey, siv);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static string GetSFMUrlAndCode(Context ctx, string type, out string url)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // url is an out parameter filled by the service call. If the service throws,
                // control leaves before the caller can read it.
                return service.GetSFMUrlAndCode(ctx, type, out url);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存页面的缓存参数 外部系统调用移动端的接口调用保存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="parameterObjId"></param>
        /// <param name="sContent"></param>
        public static void SaveFormParameter( Context ctx, string parameterObjId, string sContent)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns nothing. parameterObjId and sContent are two strings, so swapping them
                // at a call site still compiles.
                service.SaveFormParameter(ctx, parameterObjId, sContent);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 日志记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="invokeId"></param>
        /// <param name="operateType"></param>
        /// <param name="operateName"></param>
        /// <param name="operateKey"></param>
        /// <param name="actionType"></param>
        /// <param name="objectTypeName"></param>
        /// <param name="pageId"></param>
        public static void EventTrackingWithoutView( Context ctx, int invokeId, string operateType, 
            string operateName, string operateKey, string actionType, string objectTypeName, string pageId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Eight arguments are forwarded in declaration order. Six of them are strings, so
                // two swapped at a call site compile without error.
                service.EventTrackingWithoutView(ctx, invokeId, operateType,
                    operateName, operateKey, actionType, objectTypeName, pageId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 单据日期是否大于系统回溯日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="date"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static bool IsLetterThanBackDataDate(Context ctx, DateTime date, string formId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Compares one date for one form id and returns the service's bool.
                return service.IsLetterThanBackDataDate(ctx, date, formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取系统最大回溯日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static DateTime GetMaxBackDataDate(Context ctx, string formId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Returns a non-nullable DateTime for one form id, with no organisation argument.
                return service.GetMaxBackDataDate(ctx,formId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据组织信息批量获取各组织回溯日期之后的最小结账日
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="category">系统类别</param>
        /// <param name="backDate">回溯日期</param>
        /// <param name="orgIds">组织</param>
        /// <returns>组织回溯日期之后的最小结账日</returns>
        public static Dictionary<long, DateTime> GetMinCloseDateAfterBackDate(Context ctx, string category, DateTime backDate, List<long> orgIds)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // Takes a category, a back date and organisation ids, and returns a date per
                // organisation. An organisation missing from the dictionary throws if read with
                // the indexer.
                return service.GetMinCloseDateAfterBackDate(ctx, category, backDate, orgIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据单据内码检查单据是否被业务回溯过
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="headTableName"></param>
        /// <param name="idFieldName"></param>
        /// <param name="billId"></param>
        /// <returns></returns>
        public static bool IsBillBOSBacked(Context ctx, string headTableName, string idFieldName, long billId)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // The third argument names the id column in headTableName, and billId is matched
                // against it. The string overload below matches a bill-number column instead.
                return service.IsBillBOSBacked(ctx, headTableName, idFieldName, billId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据单据编号检查单据是否被业务回溯过
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="headTableName"></param>
        /// <param name="billNoFieldName"></param>
        /// <param name="billNo"></param>
        /// <returns></returns>
        public static bool IsBillBOSBacked(Context ctx, string headTableName, string billNoFieldName, string billNo)
        {
            ICommonService service = ServiceFactory.GetCommonService(ctx);
            try
            {
                // A string billNo selects this overload. Because the field-name and bill-number
                // arguments are both strings, they must not be swapped.
                return service.IsBillBOSBacked(ctx, headTableName, billNoFieldName, billNo);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        #endregion 
    }
}
