/*
 * Forwards expected-quantity requests to IExpectQtyQueryService. These cover report rows, a
 * balance-check message, per-argument results for general and bill use, default query parameters,
 * control field names and a stock-bill test. Each method resolves the service through
 * ServiceFactory.GetService with the given Context, makes one call and closes the service in
 * finally, whether the call returns or throws. Nothing is cached between methods. The
 * ExpectQtyQueryParameter that BuildDefaultQueryParameter returns is the type that
 * GetExpectQtyForReport and GetExpectQtyForCheck accept, so it can be built once and passed to
 * either.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.ExpectQty;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
	/// <summary>
	/// 预计量查询工厂帮助类
	/// </summary>
	public class ExpectQtyQueryServiceHelper
	{
		/// <summary>
		/// 获取预计量
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="parameter"></param>
		/// <returns></returns>
		public static List<DynamicObject> GetExpectQtyForReport(Context ctx, ExpectQtyQueryParameter parameter, bool needSaveDetail = false)
		{
			IExpectQtyQueryService service = ServiceFactory.GetService<IExpectQtyQueryService>(ctx);
			List<DynamicObject> expectQtyForReport;
			try
			{
				// needSaveDetail defaults to false. Callers that omit it send false, and the flag
				// is forwarded without change.
				expectQtyForReport = service.GetExpectQtyForReport(ctx, parameter, needSaveDetail);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return expectQtyForReport;
		}

		/// <summary>
		/// 预计量验证
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <param name="parameter">预计量查询参数</param>
		/// <returns>预计量平衡提示</returns>
		public static string GetExpectQtyForCheck(Context ctx, ExpectQtyQueryParameter parameter)
		{
			IExpectQtyQueryService service = ServiceFactory.GetService<IExpectQtyQueryService>(ctx);
			string expectQtyForCheck;
			try
			{
				// The check result is a single string that is returned exactly as the service
				// produced it. It is not parsed or tested for empty here.
				expectQtyForCheck = service.GetExpectQtyForCheck(ctx, parameter);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return expectQtyForCheck;
		}

		/// <summary>
		/// 获取预计量
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="queryExpectQtyArgs"></param>
		/// <returns></returns>
		public static List<GetExpectQtyResult> GetExpectQty(Context ctx, List<GetExpectQtyArgs> queryExpectQtyArgs, bool isWebApi = false)
		{
			IExpectQtyQueryService service = ServiceFactory.GetService<IExpectQtyQueryService>(ctx);
			List<GetExpectQtyResult> expectQty;
			try
			{
				// isWebApi is forwarded unchanged. Its default of false applies only when the
				// caller leaves it out.
				expectQty = service.GetExpectQty(ctx, queryExpectQtyArgs, isWebApi);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return expectQty;
		}

		/// <summary>
		/// 由于4.0已经全部改成通过名称填充下游值，预计量查询类型配置中需要保存下游源字段内码，所以预计量查询服务BuildDefaultQueryParameter必须构造queryBaseArgs来满足此需求
		/// 所以，构建了BuildDefaultQueryParameter的减参方法供旧的调用点调用，入参是context
		/// </summary>
		/// <param name="ctx">上下文</param>
		/// <returns>预计量查询参数</returns>
		public static ExpectQtyQueryParameter BuildDefaultQueryParameter(Context ctx)
		{
			// A call written as BuildDefaultQueryParameter(ctx) binds to this overload, not the
			// one below, because C# prefers a candidate that needs no omitted optional arguments.
			// To reach the service's queryBaseArgs overload, the caller must pass a second
			// argument, even an explicit null.
			IExpectQtyQueryService service = ServiceFactory.GetService<IExpectQtyQueryService>(ctx);
			ExpectQtyQueryParameter expectQtyQueryParameter;
			try
			{
				expectQtyQueryParameter = service.BuildDefaultQueryParameter(ctx);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return expectQtyQueryParameter;
		}

		/// <summary>
		/// 由于4.0已经全部改成通过名称填充下游值，预计量查询类型配置中需要保存下游源字段内码，所以预计量查询服务BuildDefaultQueryParameter必须构造queryBaseArgs来满足此需求
		/// 所以，构建了BuildDefaultQueryParameter的增参方法供新的调用点调用，入参是context,queryBaseArgs
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="queryBaseArgs"></param>
		/// <returns></returns>
		public static ExpectQtyQueryParameter BuildDefaultQueryParameter(Context ctx, QueryBaseArgs queryBaseArgs = null)
		{
			IExpectQtyQueryService service = ServiceFactory.GetService<IExpectQtyQueryService>(ctx);
			ExpectQtyQueryParameter expectQtyQueryParameter;
			try
			{
				// queryBaseArgs may be null, which is its default. It goes to the service without
				// a check, so the service handles a null value.
				expectQtyQueryParameter = service.BuildDefaultQueryParameter(ctx, queryBaseArgs);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return expectQtyQueryParameter;
		}

		public static List<string> GetExpectQtyControlFields(Context ctx, ExpectQtySystemParameter.AvaSysArg parameter, bool isChecked = true, bool isWebApi = false)
		{
			IExpectQtyQueryService service = ServiceFactory.GetService<IExpectQtyQueryService>(ctx);
			List<string> expectQtyControlFields;
			try
			{
				// The Context is used only to resolve the service. The service method receives
				// just the parameter and the two flags, with isChecked defaulting to true and
				// isWebApi to false.
				expectQtyControlFields = service.GetExpectQtyControlFields(parameter, isChecked, isWebApi);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return expectQtyControlFields;
		}

		/// <summary>
		/// 根据表单ID判断该表单是否为库存业务单据
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="billFormId"></param>
		/// <returns></returns>
		public static bool IsStockBill(Context ctx, string billFormId)
		{
			IExpectQtyQueryService service = ServiceFactory.GetService<IExpectQtyQueryService>(ctx);
			bool result;
			try
			{
				// billFormId is forwarded with no null or empty check, and the bool comes straight
				// from the service.
				result = service.IsStockBill(ctx, billFormId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		public static List<GetExpectQtyResult> GetExpectQtyForBill(Context ctx, List<GetExpectQtyArgs> queryExpectQtyArgs)
		{
			IExpectQtyQueryService service = ServiceFactory.GetService<IExpectQtyQueryService>(ctx);
			List<GetExpectQtyResult> expectQtyForBill;
			try
			{
				// Unlike GetExpectQty, this method has no isWebApi flag. The argument list goes to
				// the service's bill-specific method unchanged.
				expectQtyForBill = service.GetExpectQtyForBill(ctx, queryExpectQtyArgs);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return expectQtyForBill;
		}
	}
}
