/*
 * Wraps IGYService calls. Three of them save lists of DynamicObject records for excluded stock,
 * excluded shops and shops whose fees are not synced; one reads back excluded data selected by a
 * type string. Each method opens its own service through ServiceFactory.GetService, forwards its
 * arguments, closes the service in finally, and returns the service's bool or collection
 * unchanged.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
	public class GYServiceHelper
	{
		public static bool SaveGYExludeStockInfo(Context ctx,List<DynamicObject> dyoc)
		{
			// result is declared before the service is obtained. It is returned only after the
			// call succeeds, because an exception leaves through the finally block first.
			bool result;
			IGYService service = ServiceFactory.GetService<IGYService>(ctx);
			try
			{
				result=service.SaveGYExludeStockInfo(ctx, dyoc);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;

		}

		
		/// <summary>
		/// 保存除外店铺档案
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="dyoc"></param>
		/// <returns></returns>
		public static bool SaveGYExludeShopInfo(Context ctx, List<DynamicObject> dyoc)
		{
			bool result;
			IGYService service = ServiceFactory.GetService<IGYService>(ctx);
			try
			{
				// dyoc is passed through as the same list reference. Any empty or null list
				// reaches the service unchanged.
				result = service.SaveGYExludeShopInfo(ctx, dyoc);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;

		}

		public static DynamicObjectCollection GetExcludeGyData(Context ctx,string type)
		{	
			DynamicObjectCollection result;
			IGYService service = ServiceFactory.GetService<IGYService>(ctx);
			try
			{
				// The type string is passed through untouched, so the service decides which values
				// it accepts.
				result = service.GetExcludeGyData(ctx, type);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}
		
		/// <summary>
		/// 保存不同步运费的店铺档案
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="dyoc"></param>
		/// <returns></returns>
		public static bool SaveNotSyncFeeShopInfo(Context ctx, List<DynamicObject> dyoc)
		{
			bool result;
			IGYService service = ServiceFactory.GetService<IGYService>(ctx);
			try
			{
				result = service.SaveNotSyncFeeShopInfo(ctx, dyoc);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;

		}
	}
}
