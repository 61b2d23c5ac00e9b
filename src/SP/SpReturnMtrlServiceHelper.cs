/*
 * Forwards return-material queries and pick-entry quantity updates to the ISpReturnMtrlService
 * obtained from ServiceFactory. Each method opens its own service, makes one call and closes the
 * service in a finally block. The helpers therefore keep no state between calls, and any exception
 * from the service reaches the caller only after the service has been closed.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Contracts.SP;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper.SP
{
	public static class SpReturnMtrlServiceHelper
	{
		public static DynamicObjectCollection GetSpReturnMtrlEntryData(Context ctx, List<long> lstFid)
		{
			ISpReturnMtrlService service = ServiceFactory.GetSpReturnMtrlService(ctx);
			DynamicObjectCollection result;
			try
			{
				result = service.GetSpReturnMtrlEntryData(ctx, lstFid);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 根据分录Id更新生产领料单关联其他表分录累计
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="ListEntryKeyList">分录ID列表</param>
		/// <param name="listentryKeysrcbillid">key:被关联的单据,value:关联的单据</param>
		/// <returns></returns>
		public static bool UpdateEntryDataByEntryKeyList(Context ctx, List<long> ListEntryKeyList, Dictionary<long, string> listentryKeysrcbillid)
		{
			ISpReturnMtrlService service = ServiceFactory.GetSpReturnMtrlService(ctx);
			bool result;
			try
			{
				result = service.UpdateEntryDataByEntryKeyList(ctx, ListEntryKeyList, listentryKeysrcbillid);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// Passes the entry collections from before and after a save to the service unchanged, so
		/// any comparison between them happens there; the helper only relays the bool.
		/// </summary>
		public static bool UpdatePickEntryQtyList(Context ctx, DynamicObjectCollection BeforeSaveentitys, DynamicObjectCollection AfterSaveentitys)
		{
			ISpReturnMtrlService service = ServiceFactory.GetSpReturnMtrlService(ctx);
			bool result;
			try
			{
				result = service.UpdatePickEntryQtyList(ctx, BeforeSaveentitys, AfterSaveentitys);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}
	}
}
