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
        /// Every Ali helper in this class gets the service through GetAliService and closes it in
        /// finally, so each call opens a fresh service instance.
        /// </summary>
        public static AliPostDataPackage ConvertEntryIdsToPostData(Context ctx, IEnumerable<string> entryIds)
        {
            // The local variable shares its name with the interface type IAliService; inside these
            // methods the name refers to the instance.
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.ConvertEntryIdsToPostData(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        /// <summary>
        /// Sets or clears the publish field on the given purchase requisition entries according to
        /// isPublish, and returns the service's int result unchanged.
        /// </summary>
        public static int UpdatePurReqEntryPublishField(Context ctx, IEnumerable<long> entryIds, bool isPublish)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.UpdatePurReqEntryPublishField(ctx, entryIds, isPublish);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        /// <summary>
        /// The entry ids are strings here, while UpdatePurReqEntryPublishField takes long ids;
        /// callers must pass each form as its method expects.
        /// </summary>
        public static AliPriceDataPackage GetAliPriceInfo(Context ctx, IEnumerable<string> entryIds)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.GetAliPriceInfo(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        public static AliPriceUpdateDataPackage GetAliPriceUpdateInfo(Context ctx, IEnumerable<string> entryIds)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.GetAliPriceUpdateInfo(ctx, entryIds);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        public static AliOrgDataPackage GetCanImportOrgData(Context ctx)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.GetCanImportOrgData(ctx);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        /// <summary>
        /// Returns nothing; an exception from the service still reaches the caller after the
        /// service is closed.
        /// </summary>
        public static void UpdateQueryPriceBillId(Context ctx, Dictionary<long, long> billDatas)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                IAliService.UpdateQueryPriceBillId(ctx, billDatas);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        /// <summary>
        /// Each string in the list is handed to the service as one supplier name and organisation
        /// id pair; its format is left to the service.
        /// </summary>
        public static Dictionary<string,long> GetExistSuppliersInfo(Context ctx, List<string> supplierNameAndOrgIdPair)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.GetExistSuppliersInfo(ctx, supplierNameAndOrgIdPair);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        /// <summary>
        /// Passes the organisation dictionary straight to the service without copying or checking
        /// it.
        /// </summary>
        public static void InsertOrgData(Context ctx, Dictionary<long, string> dic)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                IAliService.InsertOrgData(ctx, dic);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        public static bool HasPurchaseFun(Context ctx, long orgId)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.HasPurchaseFun(ctx, orgId);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }
        /// <summary>
        /// The method name is spelled with three s characters to match the service member it calls;
        /// renaming one side means renaming the other.
        /// </summary>
        public static bool ValidatePermisssion(Context ctx,long userId, long orgId, string objectTypeId, string permissionItemId)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.ValidatePermisssion(ctx,  userId, orgId, objectTypeId, permissionItemId);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }
        /// <summary>
        /// Returns the service's list of organisation ids unchanged.
        /// </summary>
        public static List<long> GetHasPermissionOrgsByUserId(Context ctx, long userId, string objectTypeId, string permissionItemId)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.GetHasPermissionOrgsByUserId(ctx,  userId, objectTypeId, permissionItemId);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        /// <summary>
        /// Maps a cloud organisation id to the purchase platform's organisation id as a string, as
        /// returned by the service.
        /// </summary>
        public static string GetPurchasePlatformOrgId(Context ctx, long cloudOrgId)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.GetPurchasePlatformOrgId(ctx, cloudOrgId);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }

        /// <summary>
        /// The id list is forwarded unchanged and the service's dictionary is returned as is.
        /// </summary>
        public static Dictionary<long, string> GetOrgNames(Context ctx, List<long> ids)
        {
            IAliService IAliService = ServiceFactory.GetAliService(ctx);
            try
            {
                return IAliService.GetOrgNames(ctx,ids);
            }
            finally
            {
                ServiceFactory.CloseService(IAliService);
            }
        }
    }
}
