/*
 * Static facade over ICPCMService, covering parameter settings, data sync runs, order upload and
 * download, bill-number writeback, inventory updates and lookups. Every method gets a service from
 * ServiceFactory for the given context and passes its arguments unchanged to the service method of
 * the same name. It then returns that method's result, or nothing for the void ones, and closes
 * the service in a finally block, so the instance is released whether the call returns or throws.
 * The helper keeps no state: each call gets and closes its own service, so repeated calls repeat
 * that cost.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.K3.SCM.Contracts;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// Has no fields and only static members, so it can be called from anywhere that holds a
    /// Context. It adds no validation, caching or translation of its own. Behaviour on null, empty
    /// or out-of-range arguments is decided entirely by the service implementation.
    /// </summary>
    public class CPCMServiceHelper
    {
        /// <summary>
        /// 获取云之家业务参数配置项
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subsystemId">业务ID</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetAllParameter(Context ctx, string subsystemId)
        {
            // The service is obtained before the try block. If GetCPCMService throws, there is no
            // instance to close and the finally block is never entered.
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The return value is evaluated first, then the finally block closes the service,
                // and only then does the value reach the caller. An exception from the service
                // call propagates after the close has run.
                return service.GetAllParameter(ctx, subsystemId);
            }
            finally
            {
                // Runs on both the success path and the exception path. If CloseService itself
                // throws, that exception replaces any exception raised by the service call.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 保存云之家业务参数配置项
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="subsystemId">业务ID</param>
        /// <param name="newValueList"></param>
        /// <returns></returns>
        public static bool SaveParameter(Context ctx, string subsystemId, List<Dictionary<string, string>> newValueList)
        {
            // newValueList is forwarded as given. The helper does not check it for null, empty or
            // duplicate entries before the save.
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The boolean result comes straight from the service. The helper does not retry
                // when it is false.
                return service.SaveParameter(ctx, subsystemId, newValueList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 启用了云之家轻ERP
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns>true：启用；false：禁用</returns>
        public static bool IsEnableCloud(Context ctx)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Nothing is cached here. Code that checks the enabled state repeatedly makes a
                // fresh service call, with its own acquire and close, every time.
                return service.IsEnableCloud(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取基础数据/业务数据同步配置
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="synType">1：基础数据；2：业务数据</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetSynDataConfigs(Context ctx, int synType)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The summary documents 1 for base data and 2 for business data. Any other int is
                // forwarded as well, because the helper does no range check.
                return service.GetSynDataConfigs(ctx, synType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 获取自动同步设置
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="callFromId">自动同步计划任务ID</param>
        /// <returns></returns>
        public static DynamicObject GetAutoSynSetting(Context ctx, string callFromId)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // callFromId is passed as a plain string. The returned DynamicObject is handed
                // back exactly as the service produced it.
                return service.GetAutoSynSetting(ctx, callFromId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 执行基础数据同步
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="executeTime">同步开始时间</param>
        /// <param name="synDataConfigIds">基础数据同步配置ID列表</param>
        /// <returns></returns>
        public static string DoBaseDataSyn(Context ctx, DateTime executeTime, List<int> synDataConfigIds = null)
        {
            // Identical in shape to DoBusinessDataSyn below. Only the service method called
            // differs.
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // executeTime is supplied by the caller, not taken from the clock here. A null
                // synDataConfigIds, the default, reaches the service as null rather than as an
                // empty list.
                return service.DoBaseDataSyn(ctx, executeTime, synDataConfigIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 执行业务数据同步
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="executeTime">同步开始时间</param>
        /// <param name="synDataConfigIds">业务数据同步配置ID列表</param>
        /// <returns></returns>
        public static string DoBusinessDataSyn(Context ctx, DateTime executeTime, List<int> synDataConfigIds = null)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // As with the base-data run, the optional list is forwarded unchanged, including
                // null. The string result is returned without being parsed.
                return service.DoBusinessDataSyn(ctx, executeTime, synDataConfigIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }


        /// <summary>
        /// 重置同步基础数据/业务数据的开始时间
        /// </summary>
        /// <param name="ctx"></param>
        public static void ResetDataSynConfigLastUpdateTime(Context ctx)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The method returns nothing, so the caller can only detect a failure as the
                // exception rethrown after the service is closed.
                service.ResetDataSynConfigLastUpdateTime(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 生成客户端客户额度使用详情数据（按实时对账处理信贷管理信息时）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="data"></param>
        /// <returns>true：已处理过的信贷信息数据，false：正在遍历数据</returns>
        public static bool SyncCreditusedetail(Context ctx, JSONObject data)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The JSONObject is handed over as is. The helper neither reads nor changes any of
                // its fields before or after the call.
                return service.SyncCreditusedetail(ctx, data);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 同步BOS参数数据
        /// </summary>
        /// <param name="ctx">ctx：账套上下文</param>
        /// <param name="data">data：反序列化的JSONObject</param>
        public static bool SyncBOSParameter(Context ctx, JSONObject data)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The context and JSON payload go straight through. The bool result is whatever
                // the service reports for this sync.
                return service.SyncBOSParameter(ctx, data);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 记录库存核算维度是否有发生过变化的物料/仓库/批号（用于更新库存数量，库存状态数量等）
        /// </summary>
        /// <param name="ctx">ctx：账套上下文</param>
        /// <param name="fid">物料/仓库/批号主键</param>
        public static void UpdateInventoryFlex(Context ctx, string fid)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // fid is typed as a string here, even though the summary describes it as a key of
                // material, stock or lot. No conversion happens before the call.
                service.UpdateInventoryFlex(ctx, fid);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 订单下载
        /// </summary>
        /// <param name="ctx">ctx：账套上下文</param>
        /// <param name="downLoadTime">requesttime参数，接口来源（可选）</param>
        public static int DoDownLoadOrder(Context ctx, DateTime downLoadTime)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The int result is returned without interpretation. Its meaning belongs to the
                // service.
                return service.DoDownLoadOrder(ctx, downLoadTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 订单上传
        /// </summary>
        /// <param name="ctx">ctx：账套上下文</param>
        /// <param name="FIds">已上传的FId记录集</param>
        /// <param name="uploadTime"></param>
        public static int DoUploadOrder(Context ctx, string FIds, DateTime uploadTime)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // FIds is a single string, not a collection. It is forwarded whole, and the helper
                // does not split or parse it.
                return service.DoUploadOrder(ctx, FIds, uploadTime);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 创建/删除关联服务端单据信息数据（供网上商城API创建订单单据时调用）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updateOrderInfos">更新服务端单据信息数据（一般只有一条数据）</param>
        /// <returns></returns>
        public static bool UpdateRemoteNetOrderBills(Context ctx, JSONArray updateOrderInfos)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The summary notes the array usually holds one entry. Because the helper only
                // forwards it, any number of entries, including zero, is handled the same way
                // here.
                return service.UpdateRemoteNetOrderBills(ctx, updateOrderInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 创建新客户端销售出库生成其他出库引用下游业务关系
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updatedataInfos"></param>
        public static bool UpdateRelationBillNo(Context ctx, JSONArray updatedataInfos)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // UpdateRelationBillNo and RemoveRelationBillNo take the same JSONArray shape and
                // differ only in the service method they reach.
                return service.UpdateRelationBillNo(ctx, updatedataInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 创建新客户端数据到服务端
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updatedataInfos"></param>
        /// <returns></returns>
        public static bool SynRelationBillInfos(Context ctx, JSONArray updatedataInfos)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Shares its summary text with SynUpdateRetApplyBills, but calls a different
                // service method. The two are not interchangeable.
                return service.SynRelationBillInfos(ctx, updatedataInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取计量单位关系换算字典
        /// </summary>
        /// <param name="ctx"></param>
        public static Dictionary<object, object> QueryUnitRelation(Context ctx)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Keys and values are typed as object, so callers must cast both when reading the
                // unit conversion entries.
                return service.QueryUnitRelation(ctx);
            }
            finally
            { 
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除下游出入库单据中写入的引用上游单据的单据编号
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updatedataInfos"></param>
        public static bool RemoveRelationBillNo(Context ctx, JSONArray updatedataInfos)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Counterpart of UpdateRelationBillNo. The payload is forwarded unchanged, and the
                // bool result comes from the service.
                return service.RemoveRelationBillNo(ctx, updatedataInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新服务端销退单关联下游客户端销售退货申请单的数据信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updatedataInfos"></param>
        public static bool UpdateRetApplyDownBillNo(Context ctx, JSONArray updatedataInfos)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Write side of the return-apply bill-number link. RemoveRetApplyDownBillNo
                // further down is the removal side with the same argument shape.
                return service.UpdateRetApplyDownBillNo(ctx, updatedataInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 创建新客户端数据到服务端
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updatedataInfos"></param>
        /// <returns></returns>
        public static bool SynUpdateRetApplyBills(Context ctx, JSONArray updatedataInfos)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Returns the service's bool unchanged. A false result does not stop the service
                // from being closed.
                return service.SynUpdateRetApplyBills(ctx, updatedataInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除服务端销退单关联下游客户端销售退货申请单的数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="removedataInfos"></param>
        /// <returns></returns>
        public static bool RemoveRetApplyDownBillNo(Context ctx, JSONArray removedataInfos)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // removedataInfos is forwarded without inspection. An empty array still results in
                // a full service acquire, call and close.
                return service.RemoveRetApplyDownBillNo(ctx, removedataInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 新客户端删除（备份）存货核算历史数（用于手工更新网上商城拒收的数据）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="isHistory"></param>
        /// <returns></returns>
        public static bool UpdateAccountHistoryDatas(Context ctx, int isHistory)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // isHistory is an int flag passed through without range checking. It is the same
                // parameter that RemoveAccountDatas takes.
                return service.UpdateAccountHistoryDatas(ctx, isHistory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 删除服务端存货核算的数据（用于手工更新网上商城拒收的数据）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="isHistory"></param>
        public static void RemoveAccountDatas(Context ctx, int isHistory)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Void counterpart that takes the same isHistory flag. Failure is visible only as
                // an exception after the close.
                service.RemoveAccountDatas(ctx, isHistory);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 创建新客户端数据到服务端（用于手工更新网上商城拒收的数据）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dataInfos"></param>
        /// <returns></returns>
        public static bool SynSaveAccountDatas(Context ctx, JSONArray dataInfos)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Third step of the same manual-update set of calls. The helper does not enforce
                // that the delete calls run before this save.
                return service.SynSaveAccountDatas(ctx, dataInfos);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 反写客户端销售出库关联生成服务端上游单据的单据编号到服务端销售出库单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updatedataInfos"></param>
        /// <param name="isRemove"></param>
        public static bool UpdateOutStockDownBillNo(Context ctx, JSONArray updatedataInfos, bool isRemove = false)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // isRemove defaults to false, so a caller that omits it gets the writeback path.
                // Passing true sends the same payload down the removal path in the service.
                return service.UpdateOutStockDownBillNo(ctx, updatedataInfos, isRemove);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 重新更新单据对应的库存记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fid"></param>
        /// <param name="updateType">null（不指定）/BD_STOCK（仓库基础资料）/BD_MATERIAL（物料基础资料）</param>
        public static void UpdateInventoryData(Context ctx, string fid, string updateType = null)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // updateType defaults to null. The summary lists null, BD_STOCK or BD_MATERIAL,
                // but any string is forwarded unchecked.
                service.UpdateInventoryData(ctx, fid, updateType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新仓库的仓位信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="stockId"></param>
        /// <param name="FlexValueId"></param>
        public static void UpdateStockSpaceOfStock(Context ctx, long stockId, long FlexValueId)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // stockId and FlexValueId are both long. Swapping them would compile without any
                // warning, so the argument order must be kept.
                service.UpdateStockSpaceOfStock(ctx, stockId, FlexValueId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 反写客户端销售退货入库关联生成服务端上游单据的单据编号到服务端销售退货入库单
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="updatedataInfos"></param>
        /// <param name="isRemove"></param>
        public static bool UpdateReturnStockBillNo(Context ctx, JSONArray updatedataInfos, bool isRemove = false)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Same pattern as UpdateOutStockDownBillNo, but for return stock bills. The
                // isRemove flag again defaults to false.
                return service.UpdateReturnStockBillNo(ctx, updatedataInfos, isRemove);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        
        /// <summary>
        /// 获取销售退货入库下游单据编号信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static Dictionary<long, string> GetDownBillNoByReturnStockIds(Context ctx, long[] ids)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // ids is forwarded as the same array reference. The dictionary returned, keyed by
                // long id, is exactly what the service built.
                return service.GetDownBillNoByReturnStockIds(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 更新客户端库存表的库存批次/数量等数据
        /// </summary>
        /// <param name="ctx"></param>
        public static int UpdateInventoryByIndex(Context ctx, long baseUnitId, long unitId, decimal baseQty, decimal qty, decimal avbQty, decimal baseAvbQty, long materialId, long stockOrgId, long stockId, long stockStatusId, long stockLocId, string keeperTypeId, long keeperId, string ownerTypeId, long ownerId, long auxPropId)
        {
            // Sixteen values after ctx pass straight through by position. Several neighbours share
            // a type, such as the four decimal quantities and the run of long ids.
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The argument order must match the service signature exactly. Note that baseQty
                // comes before qty, while avbQty comes before baseAvbQty. Swapping two same-typed
                // arguments compiles but sends a value into the wrong column, for example a
                // base-unit quantity into the ordinary quantity slot.
                return service.UpdateInventoryByIndex(ctx, baseUnitId, unitId, baseQty, qty, avbQty, baseAvbQty, materialId, stockOrgId, stockId, stockStatusId, stockLocId, keeperTypeId, keeperId, ownerTypeId, ownerId, auxPropId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 主数据获取远程产品id对应的K3Cloud本地产品ID（从服务器获取id对应）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="remotepkIds"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetMapDataByRemotePkIds(Context ctx, List<string> remotepkIds)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // The list of remote ids is forwarded as is. The helper does not remove duplicates
                // or empty ids before the lookup.
                return service.GetMapDataByRemotePkIds(ctx, remotepkIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 从服务器的InventoryData字段获取物料ids
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static List<long> GetServerMaterialIds(Context ctx)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // Takes no arguments besides the context. The list of ids comes entirely from the
                // service.
                return service.GetServerMaterialIds(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 判断出入库数据里面对应的库存记录是否已存在
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="sourceObj"></param>
        /// <returns></returns>
        public static bool IsInventoryExist(Context ctx, JSONObject sourceObj)
        {
            ICPCMService service = ServiceFactory.GetCPCMService(ctx);
            try
            {
                // sourceObj is passed unchanged. The existence check is performed by the service,
                // and its bool is returned after the close.
                return service.IsInventoryExist(ctx, sourceObj);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
