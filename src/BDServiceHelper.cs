/*
 * Gives static access to the supply-chain base-data operations of IBDService, plus two calls that
 * use services from the Kingdee.K3.BD.Contracts factory: exchange rates through
 * IFINServiceForCommon and serial-number checks through ISerialService. Each method follows one
 * pattern: get a service for the context, pass the arguments on unchanged, return the result, and
 * close the service in a finally block so it is released whether the call returns or throws. The
 * methods share no fields and can be called in any order. Every member is static except
 * GetDestMaterialId, which needs an instance of the class.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Kingdee.BOS;
using System.Data;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 供应链BD层服务类
    /// 本类的方法对应 BD层接口(Kingdee.K3.SCM.Contracts.IBDService)
    /// </summary>
    public class BDServiceHelper
    {
        /// <summary>
        /// Two overloads share this name. This one sends only the id; the next one adds a type
        /// string. Both return the service's long unchanged.
        /// </summary>
        public static long GetOperatorGroupIDByID(Context ctx, long id)
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetOperatorGroupIDByID(ctx, id);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The type string is passed on as given. This method does not check it or give it a
        /// default.
        /// </summary>
        public static long GetOperatorGroupIDByID(Context ctx, long id, string type)
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetOperatorGroupIDByID(ctx, id, type);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Returns the service's flag for the given stock id directly.
        /// </summary>
        public static bool StockIsOpenLocation(Context ctx, long stockId)
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.StockIsOpenLocation(ctx, stockId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>是否已初始化
        /// </summary>
        public static Boolean IsInvInit(Context ctx, String fOrgID)
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.IsInvInit(ctx, fOrgID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Callers may leave out sType, in which case the empty string is what the service
        /// receives. The same default applies to the three methods below.
        /// </summary>
        public static System.Data.DataTable GetOpertorDetail(Kingdee.BOS.Context ctx, String sType = "")
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetOpertorDetail(ctx, sType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Uses the same optional sType as GetOpertorDetail, but returns a single long id instead
        /// of a table.
        /// </summary>
        public static long GetOperatorId(Kingdee.BOS.Context ctx, String sType = "")
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetOperatorId(ctx, sType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The group counterpart of GetOperatorId, with the same optional sType.
        /// </summary>
        public static long GetOperatorGroupId(Kingdee.BOS.Context ctx, String sType = "")
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetOperatorGroupId(ctx, sType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// The group counterpart of GetOpertorDetail, returning the service's DataTable.
        /// </summary>
        public static System.Data.DataTable GetOpertorGroupDetail(Kingdee.BOS.Context ctx, String sType = "")
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetOpertorGroupDetail(ctx, sType);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 按照操作员组Id取对应操作员信息
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="OperatorGroupType"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public static DynamicObjectCollection GetOpertorByGroupID(Kingdee.BOS.Context ctx, String OperatorGroupType, String number)
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                // The group type and number are passed on in the order they were declared, so
                // callers must not swap the two strings.
                return service.GetOpertorByGroupID(ctx, OperatorGroupType, number);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// Passes key and count on unchanged. Nothing here checks that count is positive, so how
        /// zero or negative counts behave depends on the service.
        /// </summary>
        public static IEnumerable<Int32> GetSequence(Context ctx, String key, int count)
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetSequence(ctx, key, count);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
        /// <summary>
        /// 通过客户内码获取客户内码在销售组织销售下的内码
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="custId"></param>
        /// <param name="saleOrgId"></param>
        /// <returns></returns>
        public static long GetCustomerIdInSaleOrgById(Context ctx, long custId, long saleOrgId)
        {
            // The customer id and the sales organization id go to the service in that order, and
            // its long result is returned as is.
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetCustomerIdInSaleOrgById(ctx, custId, saleOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 通过用户内码获取用户在组织下的部门内码ID
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static Int64 GetDeptIdByUserId(Context ctx, Int64 userId, Int64 orgId)
        {
            // Returns the service's department id for the user within the given organization, with
            // no check on the result.
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetDeptIdByUserId(ctx, userId, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料主档Id获取指定组织下的物料
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="destOrgId"></param>
        /// <param name="materialmasterId"></param>
        /// <returns></returns>
        public Int64 GetDestMaterialId(Context ctx, Int64 destOrgId, Int64 materialmasterId)
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetDestMaterialId(ctx, destOrgId, materialmasterId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据汇率获取表是否币种的汇率
        /// </summary>
        /// <param name="iCurrencyFromID"></param>
        /// <param name="iCurrencyToID"></param>
        /// <param name="iRateTypeID"></param>
        /// <param name="RateDate"></param>
        /// <returns></returns>
        public static decimal GetExchangeBusRate(Context ctx, long iCurrencyFromID, long iCurrencyToID,
            long iRateTypeID, System.DateTime RateDate)
        {
            // The rate comes from IFINServiceForCommon, obtained from the Kingdee.K3.BD.Contracts
            // factory instead of GetBDService. All four rate arguments and the date are passed
            // through unchanged.
            Kingdee.K3.BD.Contracts.FIN.IFINServiceForCommon service = Kingdee.K3.BD.Contracts.ServiceFactory.GetService<Kingdee.K3.BD.Contracts.FIN.IFINServiceForCommon>(ctx);
            try
            {
                return service.GetExchangeBusRate(ctx, iCurrencyFromID, iCurrencyToID, iRateTypeID, RateDate);
            }
            finally
            {
                // Release goes through this namespace's ServiceFactory.CloseService, the same call
                // used for the IBDService instances.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 批量获取客户信息是否有被引用
        /// </summary>
        /// <param name="ctx">数据库处理上下文对象</param>
        /// <returns>
        /// 客户信息是否有被引用
        /// </returns>
        public static Dictionary<long, string> GetIsRefByCustArchives(Context ctx, Object[] ids)
        {
            // The ids are passed on as object values. Any conversion to numeric ids, and the
            // meaning of the returned strings, are left to the service.
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetIsRefByCustArchives(ctx, ids);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>判断序列号是否存在
        /// </summary>
        public static Boolean IsSerialArchived(Context ctx, String snNumber, Int64 materialMasterId)
        {
            // Serial-number checks use ISerialService from the BD contracts factory. As with the
            // exchange-rate call, the instance is closed through this namespace's ServiceFactory
            // in the finally block.
            var service = Kingdee.K3.BD.Contracts.ServiceFactory.GetService<Kingdee.K3.BD.Contracts.ISerialService>(ctx);
            try
            {
                return service.IsSerialArchived(ctx, snNumber, materialMasterId);
            }
            finally { ServiceFactory.CloseService(service); }
        }

        /// <summary>
        /// Passes the base data type id on as a plain string and returns the service's flag.
        /// </summary>
        public static bool IsBaseDataShare(Context ctx, string baseDataTypeId)
        {
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.IsBaseDataShare(ctx, baseDataTypeId);

            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 根据物料分类,获取所有的子分类的内码集合
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="currGroupId">物料分类内码</param>
        /// <returns>子分类内码集合</returns>
        public static List<long> GetSonMaterialGroupIds(Context ctx, long currGroupId)
        {
            // Returns the list the service produces for currGroupId. This method adds no recursion
            // or caching of its own.
            IBDService service = ServiceFactory.GetBDService(ctx);
            try
            {
                return service.GetSonMaterialGroupIds(ctx, currGroupId);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
