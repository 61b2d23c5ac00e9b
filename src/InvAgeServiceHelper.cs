/*
 * Forwards inventory-age work to IInvAgeService. The calls run the analysis for a task id, read
 * two dates held in a scheme, and turn a period-rule string into a date. Each method gets a fresh
 * service from ServiceFactory.GetInvAgeService, makes one call and closes the service in finally.
 * Nothing is kept between calls.
 */
using Kingdee.BOS;
using Kingdee.K3.SCM.Contracts;
using System;

namespace Kingdee.K3.SCM.ServiceHelper
{
	/// <summary>
	/// 2.4库存账龄统一了周期类型，直接调用该服务接口
	/// </summary>
	public class InvAgeServiceHelper
	{
		/// <summary>
		/// 方案分析并返库存账龄表
		/// </summary>
		/// <param name="ctx"></param>
		public static void DoInvAgeAnalize(Context ctx, long taskId)
		{
			IInvAgeService service = ServiceFactory.GetInvAgeService(ctx);
			try
			{
				// DoInvAgeAnalize returns nothing, so success shows only as the absence of an
				// exception. A failure still closes the service before it propagates.
				service.DoInvAgeAnalize(ctx, taskId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取方案中的【对象设置】中的【查询日期】字段的值
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="schemeId"></param>
		/// <returns></returns>
		public static DateTime GetSchemeQueryDate(Context ctx, long schemeId)
		{
			IInvAgeService service = ServiceFactory.GetInvAgeService(ctx);
			DateTime schemeQueryDate;
			try
			{
				// schemeId is forwarded unchecked, and the DateTime is returned as the service
				// produced it.
				schemeQueryDate = service.GetSchemeQueryDate(ctx, schemeId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return schemeQueryDate;
		}

		/// <summary>
		/// 获取方案中的【计算选项】中的【期初日期】
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="schemeId"></param>
		/// <returns></returns>
		public static DateTime GetSchemeTaskQueryDate(Context ctx, long schemeId)
		{
			IInvAgeService service = ServiceFactory.GetInvAgeService(ctx);
			DateTime schemeTaskQueryDate;
			try
			{
				// This method takes the same schemeId as GetSchemeQueryDate but asks the service
				// for the task's opening date instead.
				schemeTaskQueryDate = service.GetSchemeTaskQueryDate(ctx, schemeId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return schemeTaskQueryDate;
		}

		/// <summary>
		/// 根据周期规则获取期初日期或期末日期
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="timeRule"></param>
		/// <returns></returns>
		public static DateTime GetTimeRuleDate(Context ctx, string timeRule)
		{
			IInvAgeService service = ServiceFactory.GetInvAgeService(ctx);
			DateTime timeRuleDate;
			try
			{
				// timeRule is forwarded with no null or empty check.
				timeRuleDate = service.GetTimeRuleDate(ctx, timeRule);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return timeRuleDate;
		}
	}
}
