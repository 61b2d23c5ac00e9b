using Kingdee.BOS;
using Kingdee.BOS.Core.Enums;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Contracts.SP;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper.SP
{
	/// <summary>
	/// 领料单处理帮助类
	/// </summary>
	public static class SpPickMtrlServiceHelper
	{
		/// <summary>
		/// 根据领料单分录ID，获取PC端领料单扫描信息
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lstPickMtrlEntryId">领料单分录ID集合</param>
		/// <param name="allowDocStatus">单据状态</param>
		/// <returns></returns>
		public static DynamicObjectCollection GetSpPickMtrlEntryDataInfo(Context ctx, List<long> lstPickMtrlEntryId, List<BOSEnums.Enu_BillStatus> allowDocStatus = null)
		{
			// The proxy is taken before the try block, so if creating it throws there is nothing
			// to close and CloseService is never reached.
			ISpPickMtrlService service = ServiceFactory.GetSpPickMtrlService(ctx);
			DynamicObjectCollection result;
			try
			{
				// Whatever the service returns or throws passes through unchanged; a failed call
				// still closes the proxy in the finally block.
				result = service.GetSpPickMtrlEntryDataInfo(ctx, lstPickMtrlEntryId, allowDocStatus);
			}
			finally
			{
				// Runs on success and on failure alike, so every call here releases its service
				// proxy exactly once.
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 根据领料单ID获取分录ID集合
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="fid">领料单ID</param>
		/// <returns></returns>
		public static List<long> GetSpPickMtrlEntryIds(Context ctx, long fid)
		{
			// Obtained through the generic GetService rather than GetSpPickMtrlService; either way
			// it must be handed back to CloseService below.
			ISpPickMtrlService service = ServiceFactory.GetService<ISpPickMtrlService>(ctx);
			List<long> result;
			try
			{
				// One round trip for a single bill ID; the result is returned as the service gave
				// it, with no filtering or copying here.
				result = service.GetSpPickMtrlEntryIds(ctx, fid);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}

			return result;
		}

		/// <summary>
		/// 获取已存在的领料单数据
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="lsKeyId">受影响表数据的关键字ID</param>
		/// <returns></returns>
		public static DynamicObjectCollection GetPickEntityExists(Context ctx, List<long> lsKeyId)
		{
			// Each helper opens its own proxy, so calling several helpers in a row costs one open
			// and close per call.
			ISpPickMtrlService service = ServiceFactory.GetService<ISpPickMtrlService>(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetPickEntityExists(ctx, lsKeyId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 获取领料单关联到的生产入库单ID集合
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="ids">
		/// 领料单ID
		/// 如果 isByEntryId 等于 `true`：ids是领料单分录ID集合
		/// 如果 isByEntryId 等于 `false`：ids是领料单ID集合
		/// </param>
		/// <param name="isByEntryId">是否通过领料单分录ID参数：是或否</param>
		/// <param name="isUp">是否正向下查：是或否</param>
		/// <returns>查询生产入库单分录内码：查询生产入库单内码</returns>
		/// <example>
		/// isUp = **false**
		/// param ids: 100:10000:2011.01:1 时
		/// 返回值对应的是: 100:10000
		/// param ids: 100:10000 时
		/// 返回值对应的是: 100
		/// </example>
		/// <example>
		/// isUp = **true**
		/// param ids: 100:10000:2022.01:1 时
		/// 返回值对应的是: 100:10000
		/// param ids: 100:10000 时
		/// 返回值对应的是: 100
		/// </example>
		public static List<string> GetPickRelateInstockEntryIds(Context ctx, List<long> ids, bool isByEntryId, bool isUp)
		{
			// How ids is read depends on isByEntryId, and the helper forwards both flags
			// untouched, so the caller must pass IDs of the kind the flag names.
			ISpPickMtrlService service = ServiceFactory.GetService<ISpPickMtrlService>(ctx);
			List<string> result;
			try
			{
				// The returned strings are colon-joined keys as the doc examples show, and callers
				// split them themselves.
				result = service.GetPickRelateInstockEntryIds(ctx, ids, isByEntryId, isUp);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 获取指定用户相关的关联关系
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="userId">用户</param>
		/// <returns>关联信息列表</returns>
		public static List<DynamicObject> GetUserLinkInfo(Context ctx, long userId)
		{
			ISpPickMtrlService service = ServiceFactory.GetService<ISpPickMtrlService>(ctx);
			List<DynamicObject> result;
			try
			{
				// The list comes straight from the service; whether it can be null or empty for an
				// unknown user is the service's rule, not this helper's.
				result = service.GetUserLinkInfo(ctx, userId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
