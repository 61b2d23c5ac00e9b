/*
 * Forwards express-bill work to IKuaidiBillService. The calls request domestic and international
 * express bills, save results and write tracking information back, and issue Int64 sequence
 * values. Others update and write bill data from string dictionaries or ExpressNoWriteBackItem4GJ
 * items, handle phone-based access tokens, and read receivers, material weights and volumes,
 * request items and trace text. Every method resolves its own service through
 * ServiceFactory.GetService with the given Context and closes it in finally, so nothing is shared
 * between calls. The int-keyed dictionary that the two request methods return is the type
 * SaveAndWriteBackKuaidiInfo takes as getResult.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.SAL;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
	/// <summary>
	/// 物流接口帮助类
	/// </summary>
	public class KuaidiBillServiceHelper
	{
		public static Dictionary<int, GetKuaidiBillResult> RequestInternationalExpressBill(Context ctx, Dictionary<int, DynamicObject> requestDictionary, List<DynamicObject> validRequestInfos, Kuaidi100Parameter kuaidi100Parameter)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			Dictionary<int, GetKuaidiBillResult> result;
			try
			{
				// requestDictionary, validRequestInfos and kuaidi100Parameter are forwarded
				// unchanged, and the returned dictionary is also keyed by int.
				result = service.RequestInternationalExpressBill(ctx, requestDictionary, validRequestInfos, kuaidi100Parameter);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		public static Dictionary<int, GetKuaidiBillResult> RequestExpressBill(Context context, Dictionary<int, DynamicObject> requestDictionary, List<DynamicObject> validRequestInfos, Kuaidi100Parameter kuaidi100Parameter)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(context);
			Dictionary<int, GetKuaidiBillResult> result;
			try
			{
				// The service's RequestExpressBill takes the context as its last argument, unlike
				// the international variant. The argument order here therefore differs from this
				// helper's own signature.
				result = service.RequestExpressBill(requestDictionary, validRequestInfos, kuaidi100Parameter, context);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		public static void SaveAndWriteBackKuaidiInfo(Context context, FormMetadata metaData, Dictionary<int, GetKuaidiBillResult> getResult, bool enableLog = false)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(context);
			try
			{
				// enableLog defaults to false. The method returns nothing, so a failure surfaces
				// only as an exception after the service has been closed.
				service.SaveAndWriteBackKuaidiInfo(context, metaData, getResult, enableLog);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static void WriteBackKuaidiInfo(Context context, List<DynamicObject> entities)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(context);
			try
			{
				service.WriteBackKuaidiInfo(context, entities);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static List<long> GetSequenceInt64(Context ctx, string table, int count)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			List<long> sequenceInt;
			try
			{
				// table and count are forwarded without checks, and the length of the returned
				// list is whatever the service produces.
				sequenceInt = service.GetSequenceInt64(ctx, table, count);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return sequenceInt;
		}

		public static void UpdateKuaidiInfos(Context ctx, List<Dictionary<string, string>> datas)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			try
			{
				// Each dictionary maps string keys to string values and is forwarded unchanged.
				// The variant below takes typed ExpressNoWriteBackItem4GJ items instead.
				service.UpdateKuaidiInfos(ctx, datas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static void UpdateGuanJiaKuaidiInfos(Context ctx, List<ExpressNoWriteBackItem4GJ> datas)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			try
			{
				service.UpdateGuanJiaKuaidiInfos(ctx, datas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static DynamicObjectCollection GetReceiverInfos(Context ctx, List<long> pkId)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			DynamicObjectCollection receiverInfos;
			try
			{
				// pkId is forwarded as a List<long>, and an empty list is passed on rather than
				// short-circuited here.
				receiverInfos = service.GetReceiverInfos(ctx, pkId);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return receiverInfos;
		}

		/// <summary>
		/// 通过物流单号获的物流公司
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="key"></param>
		/// <param name="num"></param>
		/// <returns></returns>
		public static string GetLogisticCompaniesByCarryBillNo(Context ctx, string key, string num)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			string logisticCompanies;
			try
			{
				// Only key and num reach the service. The Context is used just to resolve the
				// service.
				logisticCompanies = service.GetLogisticCompaniesByCarryBillNo(key, num);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return logisticCompanies;
		}

		public static string GetAccessTokenByPhone(Context ctx, string phone)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			string accessTokenByPhone;
			try
			{
				// phone is forwarded as is, and the returned token string comes straight from the
				// service.
				accessTokenByPhone = service.GetAccessTokenByPhone(ctx, phone);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return accessTokenByPhone;
		}

		/// <summary>
		/// 刷新授权
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="phone"></param>
		/// <param name="accessToken"></param>
		/// <param name="openId"></param>
		/// <param name="expiresIn"></param>
		/// <param name="refreshToken"></param>
		/// <returns></returns>
		public static int RefreshAccessToken(Context ctx, string phone, string accessToken, string openId, long expiresIn, string refreshToken)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			int result;
			try
			{
				// All five token values are forwarded unchanged. The service's int result is
				// returned without interpretation, and expiresIn, a long, is not converted here.
				result = service.RefreshAccessToken(ctx, phone, accessToken, openId, expiresIn, refreshToken);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		public static void WriteKuaiDiBills(Context ctx, List<Dictionary<string, string>> datas)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			try
			{
				// This method takes the same dictionary shape as UpdateKuaidiInfos but sends it to
				// the service's WriteKuaiDiBills method.
				service.WriteKuaiDiBills(ctx, datas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 回写管家物流信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="datas"></param>
		public static void WriteGuanJiaKuaiDiBills(Context ctx, List<ExpressNoWriteBackItem4GJ> datas)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			try
			{
				// This method takes the same typed items as UpdateGuanJiaKuaidiInfos but calls the
				// service's WriteGuanJiaKuaiDiBills method. It returns nothing, so only an
				// exception signals failure.
				service.WriteGuanJiaKuaiDiBills(ctx, datas);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		/// <summary>
		/// 获取快递跟踪信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="parameter"></param>
		/// <returns></returns>
		public static string QueryLogisticsTraceInfo(Context ctx, Kuadi100LogisticsQueryParameter parameter)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			string result;
			try
			{
				// The trace information comes back as one string and is returned unparsed.
				result = service.QueryLogisticsTraceInfo(ctx, parameter);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return result;
		}

		/// <summary>
		/// 获取物料重量体积
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="materialIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetMaterialWeightVolumes(Context ctx, List<long> materialIds)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			DynamicObjectCollection materialWeightVolumes;
			try
			{
				// materialIds is forwarded as given, and the collection is returned without
				// checking whether it is empty.
				materialWeightVolumes = service.GetMaterialWeightVolumes(ctx, materialIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return materialWeightVolumes;
		}

		/// <summary>
		/// 获取物流发货申请单信息
		/// </summary>
		/// <param name="ctx"></param>
		/// <param name="sourceOrderIds"></param>
		/// <returns></returns>
		public static DynamicObjectCollection GetRequestItems(Context ctx, List<string> sourceOrderIds)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			DynamicObjectCollection requestItems;
			try
			{
				// Unlike GetReceiverInfos and GetMaterialWeightVolumes, the ids here are strings.
				requestItems = service.GetRequestItems(ctx, sourceOrderIds);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
			return requestItems;
		}

		public static void SetKuaidiBillStatus(Context ctx, List<long> ids, string status)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			try
			{
				// This overload and the one below differ only in the list element type: long ids
				// versus string order numbers. A bare null first list argument matches both, so a
				// null list needs a cast to pick one.
				service.SetKuaidiBillStatus(ctx, ids, status);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}

		public static void SetKuaidiBillStatus(Context ctx, List<string> orderNums, string status)
		{
			IKuaidiBillService service = ServiceFactory.GetService<IKuaidiBillService>(ctx);
			try
			{
				// Here order numbers select the bills. status is forwarded as the same string in
				// both overloads.
				service.SetKuaidiBillStatus(ctx, orderNums, status);
			}
			finally
			{
				ServiceFactory.CloseService(service);
			}
		}
	}
}
