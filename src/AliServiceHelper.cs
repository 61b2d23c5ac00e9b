/*
 * Makes each operation of the IAliService contract a static call, so callers need only a Context
 * and never hold the service themselves. Every method follows the same three steps: get a new
 * service instance from ServiceFactory.GetAliService for the given context, pass its arguments
 * unchanged to the service method of the same name, and release the instance through
 * ServiceFactory.CloseService in a finally block. The methods share no fields and can be called in
 * any order, because each call opens and closes its own instance. Results and exceptions from the
 * service go straight back to the caller.
 */
using Kingdee.BOS;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;
using Kingdee.K3.SCM.Core.ALI;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 查询报价调用服务助手类
    /// 本类的方法对应 接口 Kingdee.K3.SCM.Contracts.IAliService
    /// </summary>
    public class AliServiceHelper
    {
        /// <summary>
        /// Passes the entry id strings on as given. No filtering, de-duplication or empty check
        /// happens here, so an empty or repeated sequence reaches the service unchanged.
        /// </summary>
        public static AliPostDataPackage ConvertEntryIdsToPostData(Context ctx, IEnumerable<string> entryIds)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.ConvertEntryIdsToPostData(ctx, entryIds);
            }
            finally
            {
                // This runs whether the call returned or threw, so a failed conversion still
                // releases the service, and the exception then continues to the caller.
                ServiceFactory.CloseService(aliService);
            }
        }

        /// <summary>
        /// Passes isPublish straight through and returns the service's integer result without
        /// checking it.
        /// </summary>
        public static int UpdatePurReqEntryPublishField(Context ctx, IEnumerable<long> entryIds, bool isPublish)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.UpdatePurReqEntryPublishField(ctx, entryIds, isPublish);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        /// <summary>
        /// Uses the same string entry ids as ConvertEntryIdsToPostData, and returns whatever price
        /// package the service builds for them.
        /// </summary>
        public static AliPriceDataPackage GetAliPriceInfo(Context ctx, IEnumerable<string> entryIds)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.GetAliPriceInfo(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        public static AliPriceUpdateDataPackage GetAliPriceUpdateInfo(Context ctx, IEnumerable<string> entryIds)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.GetAliPriceUpdateInfo(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        /// <summary>
        /// Takes only the context, so which organizations come back depends on the service and the
        /// context passed in.
        /// </summary>
        public static AliOrgDataPackage GetCanImportOrgData(Context ctx)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.GetCanImportOrgData(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        /// <summary>
        /// Returns nothing. A caller learns that the update failed only through an exception from
        /// the service, after the finally block has closed it.
        /// </summary>
        public static void UpdateQueryPriceBillId(Context ctx, Dictionary<long, long> billDatas)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                aliService.UpdateQueryPriceBillId(ctx, billDatas);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        /// <summary>
        /// The list is passed on as it is, and the returned dictionary is whatever the service
        /// builds. This method does no lookup and applies no key format.
        /// </summary>
        public static Dictionary<string,long> GetExistSuppliersInfo(Context ctx, List<string> supplierNameAndOrgIdPair)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.GetExistSuppliersInfo(ctx, supplierNameAndOrgIdPair);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        /// <summary>
        /// Also void: the dictionary goes to the service unchanged, and nothing here checks it for
        /// null or empty.
        /// </summary>
        public static void InsertOrgData(Context ctx, Dictionary<long, string> dic)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                aliService.InsertOrgData(ctx, dic);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        public static bool HasPurchaseFun(Context ctx, long orgId)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.HasPurchaseFun(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }
        /// <summary>
        /// Spelled with three s to match the contract method it calls on the line below. Renaming
        /// it here alone would not change which service method runs.
        /// </summary>
        public static bool ValidatePermisssion(Context ctx,long userId, long orgId, string objectTypeId, string permissionItemId)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.ValidatePermisssion(ctx,  userId, orgId, objectTypeId, permissionItemId);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }
        /// <summary>
        /// Takes the same user, object type and permission item arguments as ValidatePermisssion
        /// but no organization. It returns the list of organization ids from the service instead of
        /// a single flag.
        /// </summary>
        public static List<long> GetHasPermissionOrgsByUserId(Context ctx, long userId, string objectTypeId, string permissionItemId)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.GetHasPermissionOrgsByUserId(ctx,  userId, objectTypeId, permissionItemId);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        public static string GetPurchasePlatformOrgId(Context ctx, long cloudOrgId)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.GetPurchasePlatformOrgId(ctx, cloudOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }

        /// <summary>
        /// Passes the id list on without checking it for null or duplicates. The keys of the
        /// returned map are whatever the service produces.
        /// </summary>
        public static Dictionary<long, string> GetOrgNames(Context ctx, List<long> ids)
        {
            IAliService aliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return aliService.GetOrgNames(ctx,ids);
            }
            finally
            {
                ServiceFactory.CloseService(aliService);
            }
        }
    }
}
