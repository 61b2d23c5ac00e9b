/*
 * Updates the sync status of a transfer-out bill and reads SKU codes, by material number or by
 * bill id, through an ISyncTransferOutService. Each method gets the service from the SCM contracts
 * ServiceFactory, makes one call, and closes the service in a finally block through the BD
 * contracts ServiceFactory.
 */
using Kingdee.BOS;
using Kingdee.K3.BD.Contracts;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// 调拨出库单处理帮助类
    /// </summary>
    public class SyncTransferOutServiceHelper
    {
        /// <summary>
        ///  修改调拨出库单处理状态
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="fId">调拨出库单内码</param>
        /// <param name="syncStatus">处理状态</param>
        /// <returns>true or false</returns>
        public static bool UpdateStkTransferOutSyncStatus(Context ctx, string fId, string syncStatus)
        {
            // Both imported namespaces contain a ServiceFactory, so the name is written in full
            // here and in the finally block; an unqualified ServiceFactory would be ambiguous and
            // would not compile.
            ISyncTransferOutService syncTransferOutService = Kingdee.K3.SCM.Contracts.ServiceFactory.GetSyncTransferOutService(ctx);
            bool result;
            try
            {
                // Both fId and syncStatus are strings passed through as given, and the bool result
                // is whatever the service reports.
                result = syncTransferOutService.UpdateStkTransferOutSyncStatus(ctx, fId, syncStatus);
            }
            finally
            {
                Kingdee.K3.BD.Contracts.ServiceFactory.CloseService(syncTransferOutService);
            }
            return result;
        }

        /// <summary>
        /// 根据物料编码得到SKU编码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="materialNumber">物料编码</param>
        /// <returns></returns>
        public static Dictionary<string, string> GetSKUNumberByMaterialNumber(Context ctx, string materialNumber)
        {
            ISyncTransferOutService syncTransferOutService = Kingdee.K3.SCM.Contracts.ServiceFactory.GetSyncTransferOutService(ctx);
            Dictionary<string, string> result;
            try
            {
                // Returns a string-to-string dictionary for one material number, exactly as the
                // service builds it.
                result = syncTransferOutService.GetSKUNumberByMaterialNumber(ctx, materialNumber);
            }
            finally
            {
                Kingdee.K3.BD.Contracts.ServiceFactory.CloseService(syncTransferOutService);
            }
            return result;
        }

        /// <summary>
        /// 根据单据内码得到物料SKU编码
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="billId">单据Id</param>
        /// <returns></returns>
        public static Dictionary<long, KeyValuePair<string, string>> GetSKUNumberByBillId(Context ctx, long billId)
        {
            ISyncTransferOutService syncTransferOutService = Kingdee.K3.SCM.Contracts.ServiceFactory.GetSyncTransferOutService(ctx);
            Dictionary<long, KeyValuePair<string, string>> result;
            try
            {
                // The dictionary is keyed by long, and each value pairs two strings; the helper
                // returns it without reshaping.
                result = syncTransferOutService.GetSKUNumberByBillId(ctx, billId);
            }
            finally
            {
                Kingdee.K3.BD.Contracts.ServiceFactory.CloseService(syncTransferOutService);
            }
            return result;
        }
    }
}
