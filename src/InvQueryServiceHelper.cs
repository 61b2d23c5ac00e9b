/*
 * Passes a JSON parameter string and a web-API permission flag to IInventoryQueryApi. It returns
 * the service's string result and closes the service in finally, even when the call throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
	public class InvQueryServiceHelper
	{
		public static string GetInventoryData(Context ctx, string paramJson, bool IsEnableWebApiPermission)
		{
			IInventoryQueryApi service = ServiceFactory.GetService<IInventoryQueryApi>(ctx);
			string inventoryData;
			try
			{
				inventoryData = service.GetInventoryData(ctx, paramJson, IsEnableWebApiPermission);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return inventoryData;
		}
	}
}
