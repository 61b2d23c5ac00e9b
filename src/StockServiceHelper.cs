/*
 * Static pass-through helpers that give callers one-call access to the stock, lock, lot,
 * serial-number, stock-count, cycle-count, stock-start, alert and closing services. Apart from a
 * few serial-number methods that return early on a null or empty list, each method follows the
 * same steps. It gets a service proxy for the given Context from ServiceFactory and forwards its
 * arguments to the matching service method. It returns the result as received and closes the proxy
 * in a finally block. No state is kept on the class, so every call opens and closes its own proxy,
 * and two helpers called one after the other never share one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.BusinessService;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.STK;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
	/// <summary>
	/// 库存共享服务的服务类，将服务接口再提煉一層，方便使用，此類為委托联合库存的接口类
	/// </summary>
	public class StockServiceHelper
	{		
		/// <summary>
		/// 期初库存启用和反启用
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="stockOrgIds">库存组织</param>
		/// <param name="isOpen">启用还是反启用，启用为true，反启用为false</param>
		/// <returns></returns>
		public static List<StockOrgOperateResult> InvInitOpenClose(Context ctx, List<long> stockOrgIds, bool isOpen = false)
		{
			// The proxy is fetched before the try block. If the factory throws, the exception
			// leaves the method at once and CloseService is never reached, so only a proxy that
			// was actually obtained gets closed. Every method below keeps this layout.
			IStockInitService service = ServiceFactory.GetStockInitService(ctx);
			
			try
			{
				// isOpen defaults to false, so a two-argument call takes the false path of the
				// service. Optional-parameter defaults are compiled into each calling site, so
				// changing this default only affects callers once they are recompiled. The result
				// list is handed back as the service returned it, with no copying or filtering
				// here.
				return service.InvInitOpenClose(ctx, stockOrgIds, isOpen);
			}
			finally
			{
				// Runs whether the service call returns or throws, so the proxy is released on
				// both paths. If CloseService itself throws while another exception is already in
				// flight, the new exception replaces the original one, as C# finally semantics
				// dictate.
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 填充库存汇总表查询结果FillInvSumQueryData
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="para">过滤参数字典key:过滤字符串 value:过滤参数</param>
		/// <returns></returns>
		public static int FillInvSumQueryData(Context ctx, Dictionary<string, object> para)
		{
			// A fresh IStockInvService proxy is fetched for this one call. Nothing is cached on
			// the class, so a later ClearInvSumQueryData call uses a different proxy.
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// The integer from the service is returned unchanged. This helper neither inspects
				// para nor adds entries of its own.
				return service.FillInvSumQueryData(ctx, para);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 清理库存汇总表查询临时记录 ClearInvSumQueryData
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="transID">会话标识</param>
		/// <returns></returns>
		public static void ClearInvSumQueryData(Context ctx, string transID)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// Inside this class nothing links this method to FillInvSumQueryData. Whatever
				// ties a clear to an earlier fill has to travel in the transID the caller
				// supplies.
				service.ClearInvSumQueryData(ctx, transID);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		
		/// <summary>
		/// 库存启用和反启用
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="stockOrgIds">库存组织的内码</param>
		/// <param name="closeDate">关账日期</param>
		/// <param name="isOpenAccount">启用结账范围控制，启用为false，反启用不需要使用此参数</param>
		/// <param name="minusCheck">是否允许负库存，启用为false，反启用不需要使用此参数</param>
		/// <param name="stkCountBillAuditcheck">盘点单是否审核告警，启用为false，反启用不需要使用此参数</param>
		/// <param name="stkBillDraftcheck">是否有未审核的库存单据，启用为false，反启用不需要使用此参数</param>
		/// <param name="recordMidData">是否记录中间日志，启用为false，反启用不需要使用此参数</param>
		/// <returns></returns>
		public static List<StockOrgOperateResult> InvAccountOnOff(Context ctx, List<long> stockOrgIds, DateTime closeDate, bool isOpenAccount = false, bool minusCheck = false, bool stkCountBillAuditcheck = false, bool stkBillDraftcheck = false,bool recordMidData=false)
		{
			// Closing and opening go through IStockCloseService, the same interface used by
			// GetOrgStockCloseDate, GetDateInvBalByOwner and the backup helpers. Each of them
			// still opens its own proxy.
			IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);

			try
			{
				// All five flags default to false and are forwarded by position in declaration
				// order. Because they share the bool type, a caller passing them by position who
				// shifts one still compiles without error. Named arguments are the safer way to
				// set a single flag such as recordMidData.
				return service.InvAccountOnOff(ctx, stockOrgIds, closeDate, isOpenAccount, minusCheck, stkCountBillAuditcheck, stkBillDraftcheck, recordMidData);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
        /// <summary>
        /// 获取锁内存，可以锁库存，预留，销售订单，或者全部
        /// </summary>
        /// <param name="ctx">上线文</param>
        /// <param name="lockArgs">锁参数</param>
        /// <param name="onlyLockStock">是否只查询锁库存</param>
        /// <returns></returns>
        public static List<LockStockArgs> GetMaterialList(Context ctx, LockStockArgs lockArgs, bool onlyLockStock)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);
			
			try
			{
				// onlyLockStock is passed through untouched. The helper neither copies lockArgs
				// nor builds the result list, so the returned List is the service's own object.
				return service.GetMaterialList(ctx, lockArgs, onlyLockStock);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 一次性根据一个明细中源单的组织，物料，辅助属性等查询最可用库存，返回相应的锁粒度集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lockArgs">可锁定查询参数，关键属性列表</param>
        /// <param name="extraOption">锁定参数情况，是否使用第三方供应商，是否启用三方库存</param>
        /// <returns></returns>
        public static List<LockStockArgs> GetMaterialList4Sale(Context ctx, LockStockArgs lockArgs, LockStockOption extraOption)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);
			
			try
			{
				// Where GetMaterialList takes a bool, this variant takes a LockStockOption object,
				// so extra lock settings travel in one argument. A null extraOption is forwarded
				// as is; no default object is built here.
				return service.GetMaterialList4Sale(ctx, lockArgs, extraOption);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// 保存锁定信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lockArgs">锁参数</param>
        /// <param name="opType">锁标记</param>
        /// <returns></returns>
        public static DynamicObjectCollection SaveLockInfo(Context ctx,List<LockStockArgs> lockArgs,string opType ="Inv", bool ignoreOrdercheck = false)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);

			try
			{
				// opType defaults to "Inv" and ignoreOrdercheck to false, so a call that gives
				// only ctx and lockArgs sends those two values. The DynamicObjectCollection comes
				// back from the service untouched.
				return service.SaveLockInfo(ctx, lockArgs, opType, ignoreOrdercheck);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 保存锁定信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lockArgs">锁参数</param>
        /// <param name="opType">锁标记</param>
        /// <returns></returns>
        public static DynamicObjectCollection SaveLockInfoNew(Context ctx,List<LockStockArgs> lockArgs,string opType ="Inv", bool ignoreOrdercheck = false)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);

			try
			{
				// Same signature and defaults as SaveLockInfo, but routed to the service's
				// SaveLockInfoNew. The method name the caller picks decides which service method
				// runs, since this class does no switching between the two.
				return service.SaveLockInfoNew(ctx, lockArgs, opType, ignoreOrdercheck);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 批量查询锁定信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lockIDs">锁定库存的ID；格式：头ID1,明细ID1|头ID2,明细ID2|…|头ID8,明细ID8</param>
        /// <param name="opType">锁标记</param>
        /// <param name="onlyLockStock">是否只取锁库存的锁定信息</param>
        /// <returns></returns>
        public static List<LockStockArgs> GetLockInfoByID(Context ctx,string lockIDs,string opType, bool onlyLockStock)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);

			try
			{
				// lockIDs travels as one delimited string, so building and splitting it is left to
				// the caller and the service. An empty or malformed string is forwarded without
				// checks.
				return service.GetLockInfoByID(ctx, lockIDs, opType, onlyLockStock);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// 是否存在锁定信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lockIDs">锁定库存的ID；格式：头ID1,明细ID1|头ID2,明细ID2|…|头ID8,明细ID8</param>
        /// <param name="opType">锁标记</param>
        /// <returns></returns>
        public static bool HaveLockInfo(Context ctx, string lockIDs, string opType)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);

			try
			{
				// The service's bool is returned directly. There is no early exit for a null or
				// empty lockIDs, so even a blank string costs a proxy acquisition and a service
				// call.
				return service.HaveLockInfo(ctx, lockIDs, opType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// 已被其他锁定的库存不能被再锁定
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invEntryIds">库存序列，用于判题库存是否已被锁定</param>
        /// <param name="queryOrgId">查询的组织</param>
        /// <returns></returns>
        public static bool HaveLockableInvData(Context ctx, string invEntryIds, long queryOrgId)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);

			try
			{
				// queryOrgId is forwarded as given. A zero organisation ID is not filtered out
				// here, so any handling of it rests with the service.
				return service.HaveLockableInvData(ctx, invEntryIds, queryOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// 保存解除锁定信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="joList">解锁实体集合</param>
        /// <param name="opType">锁标记</param>
        public static void SaveUnLockInfo(Context ctx, List<LockStockArgs> joList,string opType="Inv")
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);
			
			try
			{
				// The default opType of "Inv" matches SaveLockInfo's default, so a lock saved and
				// later released with default arguments sends the same opType value both times.
				// Being void, this method signals failure only by an exception, and the finally
				// block still closes the proxy.
				service.SaveUnLockInfo(ctx, joList, opType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 取可用与即时库存数据（预留、库存表、辅助属性表），不支持辅助属性过滤
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invEntryIds">库存序列，格式：det1|det2|…|det7，其中不同的det之间用|分割，同一个det的两个表主键用“,”分隔</param>
        /// <param name="queryOrgId">查询组织ID</param>
        /// <returns></returns>
        public static IEnumerable<InvQueryRetRecord> GetInventoryDatas(Context ctx, string invEntryIds, long queryOrgId)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// Overloaded with the IEnumerable<string> version below. Because string does not
				// implement IEnumerable<string>, a call passing a bare null as the second argument
				// matches both overloads equally and fails to compile, so callers must cast null
				// to pick one.
				return service.GetInventoryDatas(ctx, invEntryIds, queryOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取可用数与即时库存数
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="inventoryIds">不为空时只查这些ID的记录，否则全部查询</param>
        /// <param name="queryOrgId">查询的组织</param>
        /// <returns></returns>
        public static IEnumerable<InvQueryRetRecord> GetInventoryDatas(Context ctx, IEnumerable<string> inventoryIds, long queryOrgId)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// inventoryIds is handed over as the same IEnumerable instance. This helper never
				// iterates it, so a lazy sequence is evaluated only where the service reads it.
				return service.GetInventoryDatas(ctx, inventoryIds, queryOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 取可用库存数据，带辅助属性编码和名称返回.
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="inventoryIds">要查询的库存记录，不能为空</param>
        /// ///<param name="needNumberFields">需要自动解析编码的字段字符串列表</param>
        /// <param name="queryOrgId">查询的组织</param>
        /// <returns></returns>
        /// <remarks>
        /// 注意：该方法不支持辅助属性过滤。（核心思想为预留批量查询）.
        /// 该方法支持保存预留单内码，查询过程不会关联FLOTID，为批量查询提供辅助属性不匹配的库存可用量
        /// </remarks>
        public static IEnumerable<InvQueryRetRecordExt> GetInventoryDatasExt(Context ctx, IEnumerable<string> inventoryIds, IEnumerable<string> needNumberFields,long queryOrgId)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// inventoryIds and needNumberFields are both IEnumerable<string> and are forwarded
				// by position in the same order. Swapping them at a call site would still compile.
				return service.GetInventoryDatasExt(ctx, inventoryIds, needNumberFields, queryOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// 取采可用库存数据（预留、库存日汇总表），不支持辅助属性过滤
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invEntryIds">库存序列，格式：det1|det2|…|det7，其中不同的det之间用|分割，同一个det的两个表主键用“,”分隔</param>
        /// <param name="queryOrgId">查询组织ID</param>
        /// <returns></returns>
        public static IEnumerable<InvQueryRetRecord> GetSumInventoryDatas(Context ctx, string invEntryIds, long queryOrgId)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// Mirrors the string overload of GetInventoryDatas in parameters and return type
				// but calls the service's GetSumInventoryDatas. The choice between the two is made
				// by method name only.
				return service.GetSumInventoryDatas(ctx, invEntryIds, queryOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 更新库存表锁量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="filters">Filter序列</param>
        public static void UpdateInvLockQtyInfo(Context ctx, IEnumerable<string> filters)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// filters is passed as a sequence of expressions; the helper neither joins nor
				// validates them. Being void, it reports problems only through exceptions from the
				// factory or the service.
				service.UpdateInvLockQtyInfo(ctx, filters);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        ///  更新库存表可用数
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="filters">Filter序列</param>
        public static void UpdateInvQueryQtyInfo(Context ctx, IEnumerable<string> filters)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// This overload and the four-argument one below share the name
				// UpdateInvQueryQtyInfo but differ in arity, so they never compete during overload
				// resolution. Each maps to the service overload of the same shape.
				service.UpdateInvQueryQtyInfo(ctx, filters);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// 更新第三方库存可用数
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="filter">修改该条件下的数据,为空修改临时表下所有</param>
        /// <param name="filteParas">过滤参数</param>
        /// <param name="useQueryUpDatas">是否使用过滤参数</param>
        public static void UpdateInvQueryQtyInfo(Context ctx, string filter, IEnumerable<SqlParam> filteParas, bool useQueryUpDatas)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// filter, filteParas and useQueryUpDatas are forwarded together. Nothing here
				// checks that filteParas fits the parameters used in filter, so any mismatch
				// surfaces only inside the service.
				service.UpdateInvQueryQtyInfo(ctx, filter, filteParas, useQueryUpDatas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 根据ID更新库存的即时锁定数量
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invIds">需要更新的库存ID</param>
        public static void UpdateInvLockQtyInfoByIds(Context ctx, IEnumerable<string> invIds)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// Unlike UpdateInvLockQtyInfo, this entry point selects rows by inventory IDs
				// rather than by filter expressions. Both go to IStockInvService, each through its
				// own proxy.
				service.UpdateInvLockQtyInfoByIds(ctx, invIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 是否相同库存维度，用于判断扫码时调用汇总或是单个库存查询
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invEntryIds">可为空或""</param>
        /// <param name="groupFields">库存查询维度Ids,逗号分隔</param>
        /// <returns>true:相同，false 不相同</returns>
        public static bool IsSameInvData(Context ctx, string invEntryIds, string groupFields)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);
			
			try
			{
				// groupFields is one comma-separated string passed unchanged, and invEntryIds is
				// not normalised here whether it is null, empty or filled.
				return service.IsSameInvData(ctx, invEntryIds, groupFields);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }


        /// <summary>
        /// 始终用于查询会话集区数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="filters">过滤条件表达式</param>
        /// <returns>查出的Id列表</returns>
        public static IEnumerable<string> GetInventoryDetailIdsByFilter(Context ctx, IEnumerable<string> filters)
        {
                IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// Returns the service's IEnumerable<string> without materialising it. This helper
				// adds no buffering, so a caller that enumerates more than once gets whatever
				// repeat behaviour the returned sequence has.
				return service.GetInventoryDetailIdsByFilter(ctx, filters);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }


        #region 批次管理
        #region 编码规则
            /// <summary>
            /// 批号号段生成
            /// </summary>
            /// <param name="ctx">上下文对象</param>
            /// <param name="billInfo">业务对象的BusinessInfo原型对象</param>
            /// <param name="lotField">批号字段</param>
            /// <param name="entitys">传入的单据的ExtendedDataEntity数据包</param>
        public static CodeAppResult GenerateLotMasterByCodeRule(Context ctx, BusinessInfo billInfo, LotField lotField, ExtendedDataEntity[] entitys)
        {
            // Lot-management helpers obtain ILotService through GetLotService, each opening and
            // closing its own proxy.
            ILotService service = ServiceFactory.GetLotService(ctx);

			try
			{
				// billInfo, lotField and the entitys array are passed as the caller's references.
				// The CodeAppResult from the service is returned with no post-processing.
				return service.GenerateLotMasterByCodeRule(ctx, billInfo, lotField, entitys);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        #endregion

        /// <summary>
        /// 获取批号的入库批次保质期信息
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="lotMasterId">批号内码</param>
        /// <param name="stockOrgId">库存组织内码</param>
        /// <returns>返回记录保质期类型、保质期天数</returns>
        public static DataTable GetLotExpiryInfo(Context ctx, long lotMasterId, long stockOrgId)
        {
            ILotService service = ServiceFactory.GetLotService(ctx);

			try
			{
				// The DataTable comes straight from the service. Its rows are not checked, so an
				// empty table and a filled one are returned the same way.
				return service.GetLotExpiryInfo(ctx, lotMasterId, stockOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取批号的入库批次保质期信息，主键为库存BillNo_EntryId
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="lotMasterId">批号内码</param>
        /// <param name="stockOrgId">库存组织内码</param>
        /// <returns>返回保质期到期日</returns>
        public static Dictionary<string, DateTime> GetLotSingleInvExpiryInfo(Context ctx, long lotMasterId, long stockOrgId)
        {
            ILotService service = ServiceFactory.GetLotService(ctx);

			try
			{
				// Takes the same two IDs in the same order as GetLotExpiryInfo, but returns a
				// Dictionary keyed by string instead of a DataTable.
				return service.GetLotSingleInvExpiryInfo(ctx, lotMasterId, stockOrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取批号的可映射到保质期的库存信息100%覆盖原则，根据返回参数区分，返回「库存ID+核算维度ID」<->「库存的核算维度关联的批号的入库日期+保质期天数」的映射关系
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="arg">过滤条件</param>
        /// <returns>库存ID-批号的入库日期+保质期天数</returns>
        public static Dictionary<string, DateTime> GetLotInvExpiryInfoByFilter(Context ctx, GetInvStockDetailArg arg, string returnRule)
        {
            ILotService service = ServiceFactory.GetLotService(ctx);

            try
            {
                // A call with exactly ctx, arg and returnRule matches both this method and the
                // next overload. C# prefers the candidate that needs no default argument, so such
                // calls bind here and invoke the three-argument service method.
                return service.GetLotInvExpiryInfoByFilter(ctx, arg, returnRule);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 获取批号的可映射到保质期的库存信息100%覆盖原则，根据返回参数区分，返回「库存ID+核算维度ID」<->「库存的核算维度关联的批号的入库日期+保质期天数」的映射关系
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="arg">过滤条件</param>
        /// <param name="containNeInv">是否包含负库存</param>
        /// <returns>库存ID-批号的入库日期+保质期天数</returns>
        public static Dictionary<string, DateTime> GetLotInvExpiryInfoByFilter(Context ctx, GetInvStockDetailArg arg, string returnRule, Boolean containNeInv = false)
        {
            ILotService service = ServiceFactory.GetLotService(ctx);

            try
            {
                // A call reaches this overload only when containNeInv is supplied, because
                // three-argument calls bind to the previous overload. The flag is then forwarded
                // to the four-argument service method.
                return service.GetLotInvExpiryInfoByFilter(ctx, arg, returnRule, containNeInv);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 单行分配，要么行分配，要么变量小批次，要么整批分配
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="billInfo">单据元数据</param>
        /// <param name="entitys">业务对象的DataEntity数组示例</param>
        /// <param name="pickSet">批次拣货分配规则，定义总体减库存的方向等选项</param>
        /// <returns>返回减批次库存数量</returns>
        public static InvQueryRetRecord[] SingleLotPicking(Context ctx, BusinessInfo billInfo, ExtendedDataEntity[] entitys, LotPickingBusinessServiceMeta pickSet)
        {
            ILotService service = ServiceFactory.GetLotService(ctx);

			try
			{
				// pickSet carries the picking rules to the service. The returned InvQueryRetRecord
				// array is the service's own instance, passed back as is.
				return service.SingleLotPicking(ctx, billInfo, entitys, pickSet);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 同步分配
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="billInfo">单据元数据</param>
        /// <param name="entitys">业务对象的DataEntity数组示例</param>
        /// <param name="indexs">需要分配的数组下标，AllocRule=1|4时可不指定</param>
        /// <param name="pickSet">批次拣货分配规则，定义总体减库存的方向等选项</param>
        /// <param name="preCondition">预置的过滤条件，分配只能考虑此条件内的数量</param>
        /// <returns>返回指定下标数据分配后的结果的解析，键为数组下标</returns>
        public static Dictionary<int, List<InvQueryRetRecordExt>> PickBillInventory(Context ctx, BusinessInfo billInfo, ExtendedDataEntity[] entitys, Int32[] indexs,
            LotPickingBusinessServiceMeta pickSet, String preCondition)
        {
            ILotService service = ServiceFactory.GetLotService(ctx);

			try
			{
				// The helper does not check that each value in indexs lies within the bounds of
				// entitys. preCondition is forwarded as raw text.
				return service.PickBillInventory(ctx, billInfo, entitys, indexs, pickSet, preCondition);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        #endregion 批次管理
        #region 库存检测服务
        /// <summary>
        /// 全面数据检测入口
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="stockOrgIds">库存组织集合</param>
        /// <param name="materialNumbers">物料集合</param>
        /// <param name="recordMidData">是否记录中间日志</param>
        /// <param name="cleanReleaseLink">释放并清理锁库存关联占用数</param>
        public static List<StockOrgOperateResult> StockCheck(Context ctx, List<long> stockOrgIds, List<string> materialNumbers, bool recordMidData = false, bool cleanReleaseLink = false)
        {
            // Stock checking uses IStockCheckService. A call giving only ctx, stockOrgIds and
            // materialNumbers sends false for both recordMidData and cleanReleaseLink.
            IStockCheckService service = ServiceFactory.GetStockCheckService(ctx);

			try
			{
				return service.StockCheck(ctx, stockOrgIds, materialNumbers, recordMidData, cleanReleaseLink);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        #endregion 库存检测服务

        /// <summary>
        /// 获取非负锁定库存数据（预留、库存表、辅助属性表），不支持辅助属性过滤
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invEntryIds">库存序列，格式：det1|det2|…|det7，其中不同的det之间用|分割，同一个det的两个表主键用“,”分隔</param>
        /// <param name="queryOrgId">查询组织ID</param>
        /// <returns></returns>
        public static IEnumerable<InvQueryRetRecord> GetLockInvDatas(Context ctx, string invEntryIds, long queryOrgId, bool onlyLockStock)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);
			try
			{
				// Although it returns inventory records, this lookup goes through
				// IStockLockService rather than IStockInvService. onlyLockStock is forwarded
				// unchanged.
				return service.GetLockInvDatas(ctx, invEntryIds, queryOrgId, onlyLockStock);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }


        /// <summary>
        /// 获取可同时管理范围内的单据列表
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetStockBillsInManage(Context ctx)
        {
            IStockBillDataService service = ServiceFactory.GetStockBillDataService(ctx);

			try
			{
				// Only the context is sent, so the result depends solely on what the service
				// derives from ctx. The returned collection is not filtered here.
				return service.GetStockBillsInManage(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        
        /// <summary>
        /// 修改可同时管理范围内的菜单
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static int UpdateStockBillInManage(Context ctx, TreeNode node, string type, LocaleValue localeValue=null, string oldFormID=null)
        {
            IStockBillDataService service = ServiceFactory.GetStockBillDataService(ctx);

			try
			{
				// localeValue and oldFormID default to null and are forwarded as null when
				// omitted. node and type go through unchecked, and the int result is returned
				// unchanged.
				return service.UpdateStockBillInManage(ctx, node, type, localeValue, oldFormID);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }



        /// <summary>
        /// 允许一物一码的物料列表
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="countType">单据类型编码</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetCountSepBillItem(Context ctx, string countType)
        {
            IStockCountService service = ServiceFactory.GetStockCountService(ctx);

			try
			{
				// countType is passed straight to IStockCountService; a null or empty value is not
				// rejected here.
				return service.GetCountSepBillItem(ctx, countType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// Companion to GetCountSepBillItem with the same parameters and return type, but bound to
        /// the service's GetCountSortItem. It follows the same acquire, call and close sequence.
        /// </summary>
        public static DynamicObjectCollection GetCountSortItem(Context ctx, string countType)
        {
            IStockCountService service = ServiceFactory.GetStockCountService(ctx);

			try
			{
				return service.GetCountSortItem(ctx, countType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}


        #region 周期性盘点
        /// <summary>
        /// 根据物料ABC分析组加载物料ABC分析明细信息
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lABCGroupId">lABCGroupId</param>
        /// <returns></returns>
        public static List<STK_CycleCountPlanABC> LoadABCGroupData(Context ctx, long lABCGroupId)
        {
            // The cycle-count helpers share the IStockCycleCountService interface but never a
            // proxy. LoadABCGroupData and LoadMatGroupData each fetch their own, even when called
            // back to back.
            IStockCycleCountService service = ServiceFactory.GetStockCycleCountService(ctx);

			try
			{
				return service.LoadABCGroupData(ctx, lABCGroupId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// 根据物料ABC分析组加载物料组ABC分析信息
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lABCGroupId">lABCGroupId</param>
        /// <returns></returns>
        public static List<STK_CycleCountPlanABC> LoadMatGroupData(Context ctx, long lABCGroupId)
        {
            IStockCycleCountService service = ServiceFactory.GetStockCycleCountService(ctx);

			try
			{
				// Same input ID and result type as LoadABCGroupData, differing only in the service
				// method called. Calling one in place of the other therefore compiles without
				// warning.
				return service.LoadMatGroupData(ctx, lABCGroupId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }        
        /// <summary>
        /// 用于周期性盘点生成盘点单表头
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="dyPlans">DynamicObject[]</param>
        /// <param name="results">OperateResultCollection</param>
        /// <returns>OperateResultCollection</returns>
        public static OperateResultCollection GenerateCycleCountTable(Context ctx, DynamicObject[] dyPlans, OperateResultCollection results)
        {
            IStockCycleCountService service = ServiceFactory.GetStockCycleCountService(ctx);

			try
			{
				// results goes to the service as the reference the caller holds. The helper
				// returns whatever collection the service gives back, not results itself.
				return service.GenerateCycleCountTable(ctx, dyPlans, results);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }        
        /// <summary>
        /// 按周期性盘点计划内码生成盘点单
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="planIds">周期性盘点计划内码</param>
        /// <returns>OperateResultCollection</returns>
        public static OperateResultCollection GenerateCycleCountTable(Context ctx,long[] planIds)
        {
            IStockCycleCountService service = ServiceFactory.GetStockCycleCountService(ctx);

			try
			{
				// This overload starts from plan IDs rather than loaded plan objects and needs no
				// results collection from the caller.
				return service.GenerateCycleCountTable(ctx, planIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        #endregion
        #region 盘点后盘点
        /// <summary>
        /// 周期性盘点计划：
        /// 1保存时需要设置明细"是否系统生成盘点单"为"是"0，新建时默认设置为"是"0。
        /// 2 参照了“按技指南给出的每年次数”再重新生成盘点单时不能重新计算盘点中。
        /// 3 重新计算的时候不能修改参照了“按技指南给出的每年次数”的值。
        /// 向周期性盘点计划的“建议每年盘点次数”输入值时，根据一定公式计算出下次生成盘点任务的日期
        /// 并且更新到“下次生成盘点任务的日期”上(历史上第一次生成盘点任务的日期)。
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="fId">周期性盘点计划的编号</param>
        /// <param name="orgId">组织</param>
        /// <returns></returns>
        public static bool GetBackUpQty(Context ctx, long fId, long orgId)
        {
            IStockCycleCountService service = ServiceFactory.GetStockCycleCountService(ctx);

			try
			{
				// fId and orgId are both long and forwarded in this order, so swapped arguments
				// compile without warning.
				return service.GetBackUpQty(ctx, fId, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 判断是否回写盘后账面盘点信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="fId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static bool GetDateBackInputUpQty(Context ctx, long fId, long orgId)
        {
            IStockCountService service = ServiceFactory.GetStockCountService(ctx);

			try
			{
				// Although it sits beside the cycle-count helpers, this method uses
				// IStockCountService, not IStockCycleCountService. The bool result is returned
				// unchanged.
				return service.GetDateBackInputUpQty(ctx, fId, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        #endregion

        /// <summary>
        /// 获取物料的ABC分类组
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="filterPara">查询条件</param>
        /// <param name="sTmpTable">返回值临时表</param>
        /// <returns></returns>
        public static List<string> GetMaterialABCGroup(Context ctx, FilterParameter filterPara, string sTmpTable)
        {
            IStockCycleCountService service = ServiceFactory.GetStockCycleCountService(ctx);

			try
			{
				// sTmpTable names a table on the service side. This helper neither creates nor
				// drops it, so its lifetime is up to the caller and the service.
				return service.GetMaterialABCGroup(ctx, filterPara, sTmpTable);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取库存查询信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="getInvArgs"></param>
        /// <returns></returns>
        public static List<GetInvStockResult> GetInvStock(Context ctx, GetInvStockArgs getInvArgs)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// getInvArgs is forwarded unchanged, and the result list comes back without
				// sorting or trimming.
				return service.GetInvStock(ctx, getInvArgs);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取单库存查询信息，查询结果只有一条库存记录，如果有多个库存记录则取第一个库存记录
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="getInvArgs"></param>
        /// <returns></returns>
        public static List<GetInvStockResult> GetSingleInvStock(Context ctx, GetInvStockArgs getInvArgs)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// Takes the same argument type as GetInvStock but calls the service's
				// GetSingleInvStock. This helper does not reduce the list to one record itself.
				return service.GetSingleInvStock(ctx, getInvArgs);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        
        /// <summary>
        /// 同步更新带有指定规则ID的批号的规则内容
        /// </summary>
        /// <param name="ctx">上下文对象</param>
        /// <param name="codeRuleID">规则编码</param>
        /// <param name="filter">限定批号更改范围的条件串</param>
        /// <returns>返回更改的批号个数</returns>
        public static int UpdateLotCodeRule(Context ctx, long codeRuleID, string filter = "")
        {
            ILotRuleCodeSetService service = ServiceFactory.GetLotRuleCodeService(ctx);

			try
			{
				// filter defaults to an empty string when omitted and is forwarded as given. The
				// count comes straight from the service.
				return service.UpdateLotCodeRule(ctx, codeRuleID, filter);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 用于周期性盘点自动周期计划的启用和反启用
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="planIds"></param>
        /// <param name="start"></param>
        public static void StartStopAutoCycleCountPlan(Context ctx, long[] planIds,bool start = true)
        {
            IStockCycleCountService service = ServiceFactory.GetStockCycleCountService(ctx);

			try
			{
				// start defaults to true, unlike most boolean defaults in this class, so a
				// two-argument call takes the true path. The service method is named
				// StartStopCycleCountAutoPlan, with the words in a different order from this
				// helper's name, which matters when searching for callers.
				service.StartStopCycleCountAutoPlan(ctx, planIds,start);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取 库存组织的关账日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static DateTime GetOrgStockCloseDate(Context ctx, long orgId)
        {
            IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);

			try
			{
				// The service's DateTime is returned as received, with no date-part or time-zone
				// adjustment here.
				return service.GetOrgStockCloseDate(ctx, orgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

		#region 启用
		/// <summary>
        /// 获取启用日期（最大启用日期）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="OrgId"></param>
        /// <returns></returns>
        public static object GetUpdateStockDate(Context ctx, long OrgId)
        {
            // Stock-start queries go through IStartStockService, opened for each call like the
            // other services.
            IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// The result is typed object, so callers must cast or type-check it themselves;
				// the helper does not unwrap it.
				return service.GetUpdateStockDate(ctx, OrgId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取启用日期（最大启用日期）
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dctOrg"></param>
        /// <returns></returns>
        public static object GetUpdateStockDate(Context ctx, Dictionary<long, DateTime> dctOrg)
        {
            IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// Same name and object return type as the previous overload, but takes a
				// dictionary of organisation IDs to dates. The two cannot be confused at a call
				// site because long and Dictionary are unrelated types.
				return service.GetUpdateStockDate(ctx, dctOrg);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
		
        /// <summary>
        /// 启用库存，反写系统参数
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="OrgId"></param>
        /// <param name="strUpdateDate"></param>
        /// <returns></returns>
        public static int InsertSystemProfile(Context ctx, long OrgId, string strUpdateDate)
        {
            IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// strUpdateDate is passed as text. The helper neither parses nor formats it, so
				// the caller controls the date format the service receives.
				return service.InsertSystemProfile(ctx, OrgId, strUpdateDate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 批量获取默认启用日期
        /// 返回DefaultDate的OrgLst
        /// 返回DefaultDate的DataTable
        /// </summary>
        /// <param name="OrgIdList"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetBatchStockDate(Context ctx, List<long> OrgIdList)
        {
            IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// OrgIdList goes through unchecked, so an empty list still triggers a service
				// call. This differs from InsertTranIdDatas and the other guarded serial helpers
				// further down.
				return service.GetBatchStockDate(ctx, OrgIdList);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取已经启用库存的启用日期
        /// 获取各组织启用日期
        /// 获取可修改库存启用日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static Dictionary<string, object> GetAllStockDate(Context ctx)
        {
            IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// Takes only the context. The returned Dictionary<string, object> still holds
				// values typed object, so each entry needs a cast at the call site.
				return service.GetAllStockDate(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

		/// <summary>
        /// 获取辅助属性Filter转换值GetFlexGetAuxPropFilter
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="flexType">辅助属性类型</param>
        /// <param name="auxprop">辅助属性</param>
        /// <param name="auxPropertyKey">辅助属性需要返回的Key</param>
        /// <returns></returns>
        public static string GetFlexGetAuxPropFilter(Context ctx, string flexType,
            DynamicObject auxprop, string auxPropertyKey)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// flexType, auxprop and auxPropertyKey are passed as given, and the resulting
				// filter string is returned unchanged for the caller to combine with its own
				// filters.
				return service.GetFlexGetAuxPropFilter(ctx, flexType, auxprop, auxPropertyKey);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        #endregion

        /// <summary>
        /// 按所属方所属组织判断关账，并返回关账结果
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="owners">库存所属方，不允许为空</param>
        /// <param name="endDate">检测截至日期</param>
        /// <param name="tempTableName">调用方创建的临时表名，用于区分不同调用，调用方负责释放</param>
        /// <returns></returns>
        public static List<StockOrgOperateResult> GetDateInvBalByOwner(Context ctx, List<OwnerRelateStockOrg> owners, DateTime endDate, string tempTableName, bool checkMinus = true, bool checkStkCountBillAudit = true, bool checkStkBillDraft = true)
        {
            IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);

			try
			{
				// The service receives one more argument than this helper exposes: a literal true
				// is appended after checkStkBillDraft, so every call through this helper fixes
				// that final service argument. The three check flags default to true here, the
				// opposite of the false defaults in InvAccountOnOff.
				return service.GetDateInvBalByOwner(ctx, owners, endDate, tempTableName, checkMinus, checkStkCountBillAudit, checkStkBillDraft, true);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 批量创建SN码明理，如果super.numberServryvice会走国际化的编码规则（已作废）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dataObject">创建SN码时需要的字段有（MATERIALID.ID(物料内码),YYYY（年）,MM（月）,DD（天）,YEARMONTH（年月）,YEARMONTHDD(年月日),BILLCODE（单据编码）,BILLID(单据内码),ENTRYID（单据行内码））</param>
        /// <param name="codeRule">SN码对应的编码规则内码</param>
        /// <param name="number">创建数量</param>
        /// <param name="isPreGenerate">是否预生成的SN单据，预生成的不用关心生产日期</param>
        /// <returns>返回创建预生成SN码的关键参数的字段，KEY值（NUMBER（SN码号），BEGINSN（生成时的起始SN码），ENDSN（生成时的结束SN码），LSTSNMASTERID（SN码）内码集合（ID之间用“,”号隔开））</returns>
        public static Dictionary<string, object> SaveAutoSerialMain(Context ctx, DynamicObject dataObject, long codeRule, int number, bool isPreGenerate = false)
        {
            // Serial-number work goes through ISerialService. Some methods obtain it with
            // GetSerialService and others with ServiceFactory.GetService<ISerialService>, and both
            // forms are released by the same CloseService call.
            ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// codeRule and number are forwarded as given; a zero or negative number is not
				// rejected here.
				return service.SaveAutoSerialMain(ctx, dataObject, codeRule, number, isPreGenerate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 批量创建SN码明理，如果super.numberServryvice会走国际化的编码规则（已作废）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="dataObject">创建SN码时需要的字段有（MATERIALID.ID(物料内码),YYYY（年）,MM（月）,DD（天）,YEARMONTH（年月）,YEARMONTHDD(年月日),BILLCODE（单据编码）,BILLID(单据内码),ENTRYID（单据行内码））</param>
        /// <param name="lstSerialNo">需要生成SN码的集合</param>
        /// <param name="isPreGenerate">是否预生成的SN单据，预生成的不用关心生产日期</param>
        /// <returns>返回创建预生成SN码的关键参数的字段，KEY值（NUMBER（SN码号），BEGINSN（生成时的起始SN码），ENDSN（生成时的结束SN码），LSTSNMASTERID（SN码）内码集合（ID之间用“,”号隔开））</returns>
        public static Dictionary<string, object> SaveSerialMain(Context ctx, DynamicObject dataObject, List<string> lstSerialNo, bool isPreGenerate = false)
        {
            ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// lstSerialNo is forwarded as the caller's list. Unlike InsertTranIdDatas further
				// down, there is no early return for a null or empty list here.
				return service.SaveSerialMain(ctx, dataObject, lstSerialNo, isPreGenerate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

		/// <summary>
        /// 保存SN码条码信息公共服务
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="matMasterId">物料内码</param>
		/// <param name="orgids">生成SN主档的组织集合，组织集合个数需跟SN码集合个数保持一致，不同组织生产的SN码相同时会生成不同组织的SN主档数据</param>
        /// <param name="lstSerialNos">需要生成SN码的集合</param>
        /// <param name="isPreGenerate">是否预生成的SN单据，预生成的不用关心生产日期</param>
		/// <returns>返回创建预生成SN码的关键参数的字段，KEY值（LSTSNMASTERID（SN码）内码集合，ID之间用“,”号隔开）</returns>
        public static Dictionary<string, object> SaveSerialMain(Context ctx, long matMasterId, List<long> orgids, List<string> lstSerialNos, bool isPreGenerate = false)
        {
            // This overload gets its proxy through the generic GetService<ISerialService> factory
            // method rather than GetSerialService. Closing in the finally block is unchanged.
            ISerialService service = ServiceFactory.GetService<ISerialService>(ctx);

			try
			{
				// orgids and lstSerialNos are forwarded without checking that their counts match.
				// The pairing rule in the summary is therefore not enforced in this helper.
				return service.SaveSerialMain(ctx, matMasterId, orgids, lstSerialNos, isPreGenerate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
        /// 保存SN码条码信息公共服务
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="preGenSerialInfos">预生成的SN码信息集合</param>
        /// <param name="isPreGenerate">是否预生成的SN单据，预生成的不用关心生产日期</param>
		/// <returns>返回创建预生成SN码的关键参数的字段，KEY值（LSTSNMASTERID（SN码）内码集合，ID之间用“,”号隔开）</returns>
        public static Dictionary<string, object> SaveSerialMain(Context ctx, List<PreGenSeriaslInfo> preGenSerialInfos, bool isPreGenerate = false)
        {
            ISerialService service = ServiceFactory.GetService<ISerialService>(ctx);

			try
			{
				// Of the three SaveSerialMain overloads, this one is chosen by a
				// List<PreGenSeriaslInfo> second argument. isPreGenerate defaults to false, as in
				// the other two.
				return service.SaveSerialMain(ctx, preGenSerialInfos, isPreGenerate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 判断库存流水序列中有否在库状态的序列号，增加辅助属性用于控制寄售库存流水不允许反写在库状态序列号
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invIds">库存号</param>
        /// <returns></returns>
        public static bool HaveInStockSerialOnInv(Context ctx, string invIds)
        {
            ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// The string and List<string> overloads of HaveInStockSerialOnInv both accept
				// invIds. A bare null literal is ambiguous between them and will not compile
				// without a cast.
				return service.HaveInStockSerialOnInv(ctx, invIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 判断库存流水序列中有否在库状态的序列号，增加辅助属性用于控制寄售库存流水不允许反写在库状态序列号
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invIds">库存号</param>
        /// <returns></returns>
        public static bool HaveInStockSerialOnInv(Context ctx, List<string> invIds)
        {
            ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// The list is forwarded without a null or empty check, so an empty list still
				// results in a service call.
				return service.HaveInStockSerialOnInv(ctx, invIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 删除零库存
        /// </summary>
        /// <param name="ctx">财务会计参数</param>
        /// <param name="stockOrgId">库存组织ID</param>
        /// <param name="clearType">清理类型</param>
        public static List<long> DeleteZeroInventory(Context ctx, List<DynamicObject> stockOrgId, string clearType)
        {
            IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// The List<DynamicObject> named stockOrgId holds organisation objects rather than
				// plain IDs. The List<long> from the service is passed back unchanged.
				return service.DeleteZeroInventory(ctx, stockOrgId, clearType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
        /// 删除零库存
		/// </summary>
		/// <param name="ctx">财务会计参数</param>
		/// <param name="stockOrgId">库存组织ID</param>
		/// <param name="clearType">清理类型</param>
		/// <param name="keepDataInBal">是否保留库存余额数据</param>
		public static List<long> DeleteZeroInventory(Context ctx, List<DynamicObject> stockOrgId, string clearType, bool keepDataInBal)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// Adds keepDataInBal to the three-argument form. Since it has no default, the two
				// overloads differ by arity and never compete during resolution.
				return service.DeleteZeroInventory(ctx, stockOrgId, clearType, keepDataInBal);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		///  获取所有已经启用库存的启用日期集合，主键为组织内码
		/// </summary>
		/// <param name="ctx"></param>
		/// <returns></returns>
		public static List<long> GetAllStockDateLst(Context ctx)
		{
			IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// Despite the similar name, this returns a List<long>, while GetAllStockDate
				// returns a Dictionary<string, object>. Both take only the context.
				return service.GetAllStockDateLst(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 过滤已启用过库存的组织，返回未启用库存的组织id
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="orgIdList"></param>
        /// <returns></returns>
        public static List<long> GetBatchStockDateOrgIdlist(Context ctx, List<long> orgIdList)
        {
            IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// The input list is forwarded as the caller's instance. Any filtering happens in
				// the service, and this helper returns whatever list it receives.
				return service.GetBatchStockDateOrgIdlist(ctx, orgIdList);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 判断是否存在库存记录，key为组织内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="stkOrgIds"></param>
        /// <returns></returns>
        public static Dictionary<long, bool> ExistInvRecordOrg(Context ctx, List<long> stkOrgIds)
        {
            IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// Results are keyed by organisation ID. The helper adds no entries for IDs the
				// service leaves out, so lookups with TryGetValue avoid a KeyNotFoundException.
				return service.ExistInvRecordOrg(ctx, stkOrgIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
        /// 判断是否存在库存单据，key为组织内码
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="stkOrgIds"></param>
		/// <returns></returns>
		public static Dictionary<long, bool> ExistStockBillOrg(Context ctx, List<long> stkOrgIds)
		{
			IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// Same shape as ExistInvRecordOrg but backed by the service's ExistStockBillOrg.
				// Checking records and bills for the same organisations therefore costs two
				// separate proxy acquisitions.
				return service.ExistStockBillOrg(ctx, stkOrgIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
        /// 更新组织的库存启用日期
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dctOrg"></param>
		public static bool UpdateOrgStartDate(Context ctx, Dictionary<long, DateTime> dctOrg)
		{
			IStartStockService service = ServiceFactory.GetStartStockService(ctx);

			try
			{
				// The bool result is returned unchanged. dctOrg cannot hold two dates for one
				// organisation, since a Dictionary keeps at most one value per key.
				return service.UpdateOrgStartDate(ctx, dctOrg);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 清理序列号反审核无用的库存查询数据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="tranId"></param>
		public static void DeleteNoUseQueryDatas(Context ctx, string tranId)
		{
			ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// tranId is passed without validation. Being void, this method signals failure
				// only by throwing.
				service.DeleteNoUseQueryDatas(ctx, tranId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 写入序列号查询临时记录
		/// </summary>
		/// <param name="tranId">查询临时记录标识</param>
		/// <param name="snNumbers">Sn号列表</param>
		public static void InsertTranIdDatas(Context ctx, string tranId, List<string> snNumbers)
		{
			// A null or empty snNumbers list ends the call before any proxy is requested, so
			// nothing is written and no service call happens. tranId is not checked by this guard.
			if (snNumbers == null || snNumbers.Count < 1)
			{
				return;
			}

			ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// Reached only with at least one serial number; the list is forwarded as the
				// caller's instance.
				service.InsertTranIdDatas(ctx, tranId, snNumbers);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 判断序列号是否已存在
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="tranId">查询临时记录标识</param>
		/// <param name="snNumbers">Sn号列表</param>
		/// <returns></returns>
		public static Dictionary<string, int> CheckSnNumberExixts(Context ctx, string tranId, List<string> snNumbers)
		{
			// Null or empty input returns null rather than an empty dictionary, so callers must
			// null-check the result. For example, passing new List<string>() yields null with no
			// service call.
			if (snNumbers == null || snNumbers.Count < 1)
			{
				return null;
			}

			ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				return service.CheckSnNumberExixts(ctx, tranId, snNumbers);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 转换普通序列号类型，即【正常、冻结、废弃、在库状态】之间转换，处理原则：
        /// 不允许废弃改成其他状态，其他状态都可以改为废弃，即使已经出库，也可改废弃
        /// 只有在库状态的可以改为冻结状态
        /// 处理以上两种情形可以在其他状态之间转来转去，最后结果取最后的单据的状态
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="isRestore">是否为恢复数据</param>
        /// <param name="snNumbers">SN号</param>
        /// <returns></returns>
		public static SerialConvertResult ConvertSerialMainFile(Context ctx, bool isRestore, List<string> snNumbers)
		{
			// As in CheckSnNumberExixts, null or empty input yields null before any proxy is
			// opened, so a null SerialConvertResult can simply mean no numbers were given.
			if (snNumbers == null || snNumbers.Count < 1)
			{
				return null;
			}

			ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				return service.ConvertSerialMainFile(ctx, isRestore, snNumbers);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 转换普通序列号类型，即【正常、冻结、废弃、在库状态】之间转换，处理原则：
        /// 不允许废弃改成其他状态，其他状态都可以改为废弃，即使已经出库，也可改废弃
        /// 只有在库状态的可以改为冻结状态
        /// 处理以上两种情形可以在其他状态之间转来转去，最后结果取最后的单据的状态
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="isRestore">是否为恢复数据</param>
        /// <param name="snIds">SN号内码</param>
        /// <returns></returns> 
		public static SerialConvertResult ConvertSerialMainFile(Context ctx, bool isRestore, List<long> snIds)
		{
			// Same guard as the List<string> overload. A bare null argument cannot be passed
			// without a cast, because List<string> and List<long> are unrelated types and the call
			// would be ambiguous.
			if (snIds == null || snIds.Count < 1)
			{
				return null;
			}

			ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				return service.ConvertSerialMainFile(ctx, isRestore, snIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 处理普通序列号，简单处理，即【正常、冻结、在库状态】之间转换，处理原则：
		/// 1.有出库记录的转换为非在库状态
		/// 2.其他按到单时间顺序处理到单时的状态
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="isRestore">是否为恢复数据</param>
		/// <param name="snIds">SN号内码</param>
		/// <returns></returns> 
		public static int SimpleConvertSerial(Context ctx, bool isRestore, List<long> snIds)
		{
			// Null or empty input returns 0 without contacting the service, so a 0 result alone
			// does not show whether the service ran.
			if (snIds == null || snIds.Count < 1)
			{
				return 0;
			}

			ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				return service.SimpleConvertSerial(ctx, isRestore, snIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
        /// 生成采购申请单，返回生成的单据ID和单据编码串，返回0则表示生成失败
		/// </summary>
        /// <param name="ctx"></param>
        /// <param name="sRptTab"></param>
        /// <returns></returns>
		public static Dictionary<string, object> CreatePurReq(Context ctx, string sRptTab)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// sRptTab is the only input besides the context. The returned dictionary is passed
				// back as received, so callers read any outcome from it themselves.
				return service.CreatePurReq(ctx, sRptTab);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 生成采购申请单，返回生成的单据ID和单据编码串，返回0则表示生成失败
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="sRptTab"></param>
		/// <param name="selIds"></param>
		/// <returns></returns>
		public static Dictionary<string, object> CreatePurReq(Context ctx, string sRptTab, List<long> selIds)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// Adds selIds to the two-argument form. The overloads differ in arity, so there is
				// no ambiguity between them.
				return service.CreatePurReq(ctx, sRptTab,selIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 取得客户及供应商的值
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="ownobj"></param>
        /// <param name="ownInObj"></param>
        /// <returns></returns>
		public static Dictionary<string, long> GetCustAndSupplierValue(Context ctx, DynamicObject ownobj, DynamicObject ownInObj)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// ownobj and ownInObj are both DynamicObject and passed by position, so swapping
				// them still compiles. The service's Dictionary<string, long> is returned
				// unchanged.
				return service.GetCustAndSupplierValue(ctx, ownobj, ownInObj);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 更新单据的价格单位和数量单位
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="lBillsId"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static List<string> UpdateBillsUnits(Context ctx, List<string> lBillsId, string type)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// lBillsId is a list of string IDs and type is a free-form string; neither is
				// validated before the call.
				return service.UpdateBillsUnits(ctx, lBillsId, type);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}									
		}

		/// <summary>
		/// 更新单个单据的价格单位和数量单位
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="type"></param>
		/// <param name="billId"></param>
		/// <param name="ownerInId"></param>
		/// <param name="ownerOutId"></param>
		/// <param name="direct"></param>
		public static void UpdateSingleBillUnits(Context ctx, string type, long billId, long ownerInId,long ownerOutId, string direct)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// Single-bill counterpart to UpdateBillsUnits. ownerInId comes before ownerOutId
				// and both are long, so callers must keep that order.
				service.UpdateSingleBillUnits(ctx, type, billId, ownerInId, ownerOutId, direct);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}			
		}

		/// <summary>
        /// 取得库存库账的最后一次备份日期
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="categoey"></param>
		/// <param name="funcMark"></param>
		/// <param name="orgIds"></param>
		/// <returns></returns>
		public static Dictionary<long, DateTime> GetStockLastBackupDate(Context ctx, string categoey, string funcMark, List<long> orgIds)
		{
			IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);

			try
			{
				// categoey, funcMark and orgIds are forwarded in that order. The dictionary is
				// keyed by organisation ID as the service returns it.
				return service.GetStockLastBackupDate(ctx, categoey, funcMark, orgIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 库账备份、备份还原、备份删除操作
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="operationNumber">操作类型：backup、restore、delete</param>
        /// <param name="funcMark">业务类型</param>
        /// <param name="orgInfos">备份组织Id集合（备份还原时，Value传Empty）</param>
        /// <returns>返回库账备份的结果</returns>
		public static List<StockOrgOperateResult> STKDataTableOperate(Context ctx, string operationNumber, string funcMark, List<KeyValuePair<long, DateTime>> orgInfos)
		{
			IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);

			try
			{
				// operationNumber selects the operation on the service side. The helper does not
				// check it against any set of values, so an unexpected string is forwarded as is.
				return service.STKDataTableOperate(ctx, operationNumber, funcMark, orgInfos);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 是否存在核算数据
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="sFilterSql"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static bool IsExistsAuditData(Context ctx, string sFilterSql)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// sFilterSql is passed unchanged; the helper builds no SQL of its own and returns
				// the service's bool.
				return service.IsExistsAuditData(ctx, sFilterSql);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 是否存在作废数据
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="sFilterSql"></param>
		/// <returns></returns>
		public static bool IsExistsDeleData(Context ctx, string sFilterSql)
		{
			IStockInvService service = ServiceFactory.GetStockInvService(ctx);

			try
			{
				// Counterpart to IsExistsAuditData with the same parameter and return types,
				// differing only in the service method called.
				return service.IsExistsDeleData(ctx, sFilterSql);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 停用启用仓库的结构
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="stockId">仓库内码</param>
		/// <param name="stockLocIds">仓位内码集合</param>
		/// <param name="isForbid">停用还是启用，停用为true，启用为false</param>
		public static void ForbidUnForbidStockComLoc(Context ctx, long stockId, List<long> stockLocIds, bool isForbid)
		{
			// The only method in this class that uses ICommonService from GetCommonService.
			// stockId, stockLocIds and isForbid are forwarded unchanged.
			ICommonService service = ServiceFactory.GetCommonService(ctx);

			try
			{
				service.ForbidUnForbidStockComLoc(ctx, stockId, stockLocIds, isForbid);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 删除组织下的经营信息
		/// </summary>
		/// <param name="category">category为stock/period/stkinit </param>
		/// <param name="orgIds">组织列表</param>
		/// <returns></returns>
		public static void DeleteOrgOperatingInfo(Context ctx, string category, List<long> orgIds)
		{
			IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);

			try
			{
				// category is forwarded as a plain string without a check. Being void, the method
				// reports problems only by throwing.
				service.DeleteOrgOperatingInfo(ctx, category, orgIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 删除关账信息
		/// </summary>
		/// <param name="orgIds">组织列表</param>
		/// <returns></returns>
		public static void DeleteOrgClosingInfo(Context ctx, List<long> orgIds)
		{
			IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);

			try
			{
				// Takes only organisation IDs; the deletion itself runs in the service, and the
				// proxy is closed even if that call throws.
				service.DeleteOrgClosingInfo(ctx, orgIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取组织下的经营信息 category为 stock/settle/period
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="category"></param>
		/// <param name="orgIds"></param>
		/// <returns></returns>
		public static IEnumerable<KeyValuePair<long, DateTime>> GetOrgOperatingInfo(Context ctx, string category, List<long> orgIds)
		{
			IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);

			try
			{
				// Returns the service's sequence of ID and date pairs without materialising it.
				// The category string is passed unchanged.
				return service.GetOrgOperatingInfo(ctx, category, orgIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 获取符合条件的序列号内码列表，返回值IDList[0]总记录数，IDList[1]起始序列号ID，IDList[2]结束序列号ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="stockOrgId">库存组织</param>
        /// <param name="materialIdFrom">物料编码起</param>
        /// <param name="materialIdTo">物料编码止</param>
        /// <param name="lotFrom">批号起</param>
        /// <param name="lotTo">批号止</param>
        /// <param name="endDate">截至日期</param>
        public static List<long> SerialBatchFileQuery(Context ctx, List<long> stockOrgId, string materialIdFrom, string materialIdTo,
            string lotFrom, string lotTo, string endDate)
        {
            ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// All range bounds are strings, endDate included, so date formatting is the
				// caller's job. The List<long> result is passed back as received.
				return service.SerialBatchFileQuery(ctx, stockOrgId, materialIdFrom, materialIdTo, lotFrom, lotTo, endDate);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

		/// <summary>
		/// 获取符合条件的序列号内码列表，返回值IDList[0]总记录数，IDList[1]起始序列号ID，IDList[2]结束序列号ID
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="stockOrgId">库存组织</param>
		/// <param name="materialIdFrom">物料编码起</param>
		/// <param name="materialIdTo">物料编码止</param>
		/// <param name="lotFrom">批号起</param>
		/// <param name="lotTo">批号止</param>
        /// <param name="endDate">截至日期</param>
		/// <param name="batchCount">批量查询条数（最大数量1000，最小1000）</param>
		public static List<long> SerialBatchFileQuery(Context ctx, List<long> stockOrgId, string materialIdFrom, string materialIdTo,
			string lotFrom, string lotTo, string endDate, int batchCount)
		{
			ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// Same as the seven-argument overload plus batchCount, which this helper forwards
				// without clamping.
				return service.SerialBatchFileQuery(ctx, stockOrgId, materialIdFrom, materialIdTo, lotFrom, lotTo, endDate, batchCount);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

        /// <summary>
        /// 去除序列号档案尾的空格
        /// </summary>
        /// <param name="snIds">序列号Id集合</param>
        /// <returns>被逻辑删除的序列号Id列表</returns>
        public static List<string> TrimSerialMasterTailBlank(Context ctx, List<long> snIds)
        {
            ISerialService service = ServiceFactory.GetSerialService(ctx);

			try
			{
				// snIds is forwarded without an empty check. The returned list holds strings even
				// though the input IDs are long.
				return service.TrimSerialMasterTailBlank(ctx, snIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 消息中心，预警订阅
        /// </summary>
        /// <param name="paramList">预警订阅参数</param>
        /// <returns></returns>
        public static IOperationResult BatchNew(Context ctx, IEnumerable<StockAlertParam> paramList)
        {
            IStockAlertService service = ServiceFactory.GetService<IStockAlertService>(ctx);
			
			try
			{
				// The only alert-related method here, using the generic
				// GetService<IStockAlertService> call above. paramList is forwarded as the same
				// IEnumerable and the IOperationResult comes back unchanged.
				return service.BatchNew(ctx, paramList);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取库存信息相关用户库存组织ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="invIds">和InvDetailFLEX表的库存内码集合</param>
        /// <returns>KEY为库存内码字符串，VALUE为对应的库存组织内码</returns>
        public static Dictionary<string, long> GetInventoryOrgInfo(Context ctx, List<string> invIds)
        {
            IStockInvService service = ServiceFactory.GetService<IStockInvService>(ctx);
			
			try
			{
				// invIds is a list of string IDs. The returned dictionary maps them to long
				// organisation IDs exactly as the service builds it.
				return service.GetInventoryOrgInfo(ctx, invIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取锁库存库存组织ID
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="reserveEntryIds">和STK_Reserveentry表的预留单明细内码集合</param>
        /// <returns></returns>
        public static Dictionary<long, long> GetLockStockOrgInfo(Context ctx, List<long> reserveEntryIds)
        {
            IStockLockService service = ServiceFactory.GetService<IStockLockService>(ctx);

			try
			{
				// Lock-side counterpart to GetInventoryOrgInfo, with long keys instead of string
				// keys and IStockLockService instead of IStockInvService.
				return service.GetLockStockOrgInfo(ctx, reserveEntryIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }


        /// <summary>
        /// 补缺辅助属性：用于保证辅助属性的完整性，即与辅助属性表的值Join不会丢记录，防止由于关联而丢记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tableName">会话临时表</param>
        /// <param name="needRegexFields">需处理编码的字段列表</param>
        public static void RegexInvDetailQueryTempData(Context ctx, string tableName, List<string> needRegexFields)
        {
            IStockInvService service = ServiceFactory.GetService<IStockInvService>(ctx);
			
			try
			{
				// tableName is a session temporary table the caller names. This helper neither
				// creates nor drops it, and needRegexFields goes through unchanged.
				service.RegexInvDetailQueryTempData(ctx, tableName, needRegexFields);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 批量查询可用库存基础数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tableName">会话临时表</param>
        public static void RegexInvDetailQueryBaseData(Context ctx, string tableName)
        {
            IStockInvService service = ServiceFactory.GetService<IStockInvService>(ctx);
			
			try
			{
				// Works on the same kind of session table as RegexInvDetailQueryTempData but takes
				// no field list. The two calls share no state here, so any order needed between
				// them is the caller's to keep.
				service.RegexInvDetailQueryBaseData(ctx, tableName);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 重新计算临时表的库存值
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tableName">会话临时表</param>
        /// <param name="calQtyFields">累计得出的需要重新计算的字段</param>
        public static void ReCalTempTableInvQty(Context ctx, string tableName, List<string> calQtyFields)
        {
            IStockInvService service = ServiceFactory.GetService<IStockInvService>(ctx);
			
			try
			{
				// tableName and calQtyFields are forwarded unchanged and nothing is returned, so
				// results can only be seen in the table afterwards.
				service.ReCalTempTableInvQty(ctx, tableName, calQtyFields);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
        /// <summary>
        /// 删除组织下的库存盘点信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="orgIds">组织内码</param>
        public static void DeleteOrgCheckingInfo(Context ctx, List<long> orgIds)
        {
            IStockCheckService service = ServiceFactory.GetStockCheckService(ctx);
			
			try
			{
				// Uses IStockCheckService, like StockCheck; the deletion runs on the service side.
				service.DeleteOrgCheckingInfo(ctx, orgIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取该业务类型的备份还原数据（序列号内码集合和批号内码集合）
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="isBak">true为备份表，false为真实表</param>
        /// <param name="funcMark">业务类型</param>
        /// <param name="orgIds">被备份组织</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetStkOpTableDataInfos(Context ctx, bool isBak, string funcMark, List<long> orgIds)
        {
            IStockCloseService service = ServiceFactory.GetStockCloseService(ctx);
			
			try
			{
				// isBak comes before funcMark and orgIds, matching the service signature. The
				// DynamicObjectCollection is passed back as received.
				return service.GetStkOpTableDataInfos(ctx, isBak, funcMark,orgIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取批号主档批量整理异常的记录
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="diffType">1为异大写，2为异常其他</param>
        /// <returns></returns>
        public static DynamicObjectCollection GetDiffLotmasters(Context ctx, int diffType)
        {
            ILotService service = ServiceFactory.GetLotService(ctx);
			
			try
			{
				// diffType is forwarded as an int without a range check, so values outside the
				// documented ones still reach the service.
				return service.GetDiffLotmasters(ctx, diffType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 处理异常的批号，现状将其状态调整为正常状态，将大小写异常的将批号编码调整为同规则的大小写状态
        /// </summary>
        /// <param name="adjustLots">key为批号级别，统一大小写的组织内码，批号大小写值，统一大小写字符串; value为批号集合</param>
        /// <param name="diffType">1异大小写为异常状态，2为异常状态其他情形</param>
        /// <returns>返回统一大小写的批号对象内码为KEY，VALUE为大小写调整前的批号</returns>
        public static Dictionary<long, string> AdjustLotMasterNumber(Context ctx, Dictionary<string, List<long>> adjustLots, int diffType)
        {
            ILotService service = ServiceFactory.GetLotService(ctx);
			
			try
			{
				// adjustLots maps composite string keys to lists of lot IDs and is forwarded
				// unchanged. The result is keyed by lot ID.
				return service.AdjustLotMasterNumber(ctx, adjustLots, diffType);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }


        /// <summary>
        /// 批量查询锁定信息
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="lockIDs">锁定库存的ID；格式：头ID1,明细ID1|头ID2,明细ID2|…|头ID8,明细ID8</param>
        /// <param name="opType">锁标记</param>
        /// <param name="onlyLockStock">是否只取锁库存的锁定信息</param>
        /// <returns></returns>
        public static List<LockStockArgs> GetLockAndBillInfoByID(Context ctx, string lockIDs, string opType, bool onlyLockStock)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);

			try
			{
				// Same parameters as GetLockInfoByID but calls the service's
				// GetLockAndBillInfoByID; the choice between them is made purely by method name.
				return service.GetLockAndBillInfoByID(ctx, lockIDs, opType, onlyLockStock);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 判断是否存在重复的序列号主档
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="snData">序列号数据</param>
        /// <param name="orgIds">组织内码集合(当前禁用)</param>
        /// <param name="matId">主档内码</param>
        /// <returns>返回已经重复的序列号号码</returns>
        public static List<string> CheckSerialMainRepeat(Context ctx, DynamicObjectCollection snData, List<long> orgIds, long matId)
        {
            ISerialService service = ServiceFactory.GetService<ISerialService>(ctx);
			
			try
			{
				// snData, orgIds and matId are forwarded in order. The list of repeated numbers
				// comes back as the service builds it.
				return service.CheckSerialMainRepeat(ctx, snData, orgIds, matId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取OEM标识符对应数据集
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="ruleId">标识符规则的id</param>
        /// <returns>返回OEM数据集</returns>
        public static DynamicObjectCollection GetOEMConvertSetDatas(Context ctx, String ruleId)
        {
            IStockInvService service = ServiceFactory.GetService<IStockInvService>(ctx);
			
			try
			{
				// ruleId is typed string and forwarded without conversion to a numeric ID.
				return service.GetOEMConvertSetDatas(ctx, ruleId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 保存OEM转换设置
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="data">数据集</param>
        /// <returns>true则成功，false则失败</returns>
        public static bool SaveOemConvertSetData(Context ctx, DynamicObject data)
        {
            IStockInvService service = ServiceFactory.GetService<IStockInvService>(ctx);

			try
			{
				// Apart from exceptions, the returned bool is the only success signal. data is
				// passed as the caller's instance.
				return service.SaveOemConvertSetData(ctx, data);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }

        /// <summary>
        /// 获取库存锁定日志
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="logIDs">日志ID</param>
        /// <returns>锁定日志</returns>
        public static DynamicObjectCollection GetStockLockLogInfo(Context ctx, List<long> logIDs)
        {
            IStockLockService service = ServiceFactory.GetStockLockService(ctx);

			try
			{
				// logIDs is forwarded without an empty check, and the collection is returned as
				// received.
				return service.GetStockLockLogInfo(ctx, logIDs);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
        }
    }
}
