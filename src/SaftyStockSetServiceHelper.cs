/*
 * Gives the safety stock settings screens static entry points. Each one opens an
 * ISaftyStockSetService for the context, passes its JSON, string or context arguments to the
 * like-named service method and returns the result unchanged. The methods cover profile and bill
 * source settings, material groups, list, save, batch save and delete, dashboard and trend data,
 * running, export, database type and table configuration. Every method closes the service in a
 * finally block after the call returns or throws, and keeps no state of its own, so calls are
 * independent of one another.
 */
using Kingdee.BOS;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Util;
using System.Data;
using System.Data.SqlClient;
using Kingdee.K3.SCM.Contracts;

namespace Kingdee.K3.SCM.ServiceHelper
{
    /// <summary>
    /// Declared static, so it cannot be instantiated and holds only these forwarding methods.
    /// </summary>
    public static class SaftyStockSetServiceHelper
    {
        #region 基础数据区
        /// <summary>
        /// 获取数据库简介
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        [HotUpdate]
        public static JSONObject GetProfile(Context ctx)
        {
            // The service is obtained outside the try block, so a failure to obtain it never
            // reaches CloseService. The HotUpdate attribute sits on this method only, not on the
            // other members.
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetProfile(ctx);
            }
            finally
            {

                // Closing in finally releases the service even if GetProfile throws, and the
                // exception still propagates to the caller.
                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// Returns the boolean from the service's SaveProfile. The JSON object is sent without any
        /// check here.
        /// </summary>
        public static bool SaveProfile(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.SaveProfile(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// 获取单据类型
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strBillFromID"></param>
        /// <returns></returns>
        public static JSONArray GetBillType(Context ctx, string strBillFromID)
        {
            // The bill form id string is forwarded as given, including null or empty values.
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetBillType(ctx, strBillFromID);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// SaveBillSource and GetBillSource each open their own service. Nothing here links a save
        /// to a later read beyond what the service stores.
        /// </summary>
        public static bool SaveBillSource(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.SaveBillSource(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// Returns the service's string unchanged, with no parsing in this helper.
        /// </summary>
        public static string GetBillSource(Context ctx)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetBillSource(ctx);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// 获取物料组
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static JSONArray GetMaterialGroup(Context ctx)
        {
            // Takes only the context, whereas GetMaterialGroupForList below also forwards a strID
            // argument.
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetMaterialGroup(ctx);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// strID is passed through without checking for null or empty.
        /// </summary>
        public static JSONArray GetMaterialGroupForList(Context ctx, string strID)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetMaterialGroupForList(ctx, strID);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// Saves the material group selection through the service and returns its boolean result.
        /// GetMaterialGroupSelect below reads through a separate service instance.
        /// </summary>
        public static bool SaveMaterialGroupSelect(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.SaveMaterialGroupSelect(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        public static JSONArray GetMaterialGroupSelect(Context ctx)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetMaterialGroupSelect(ctx);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// 获取ctx组织
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="strUserID"></param>
        /// <returns></returns>
        public static string GetOrg(Context ctx, string strUserID)
        {
            // The user id arrives as a string and is passed through. The helper does not check
            // that it belongs to ctx.
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetOrg(ctx, strUserID);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        #endregion

        /// <summary>
        /// Sends the JSON query object and returns the JSONObject the service builds.
        /// </summary>
        public static JSONObject GetList(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetList(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// Forwards both the file name and the JSON rows. This helper does not open or read any
        /// file itself.
        /// </summary>
        public static string UpdateMaterial(Context ctx, string strFileName, JSONArray ja)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.UpdateMaterial(ctx, strFileName, ja);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// Save takes a JSONArray while BatchSave below takes a JSONObject, and both return the
        /// service's string reply unread.
        /// </summary>
        public static string Save(Context ctx, JSONArray jsData)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.Save(ctx, jsData);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// 批量保存
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="js"></param>
        /// <returns></returns>
        public static string BatchSave(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.BatchSave(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// Returns the service's string reply to the delete request without inspecting it.
        /// </summary>
        public static string Delete(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.Delete(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// GetKanBan, GetKanBanDetail and GetQuShiTu all take a JSONObject. They differ only in the
        /// service method called and in returning an object or an array.
        /// </summary>
        public static JSONObject GetKanBan(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetKanBan(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        public static JSONArray GetKanBanDetail(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetKanBanDetail(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        public static JSONObject GetQuShiTu(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetQuShiTu(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

       

        /// <summary>
        /// This static GetService forwards to the service's own GetService method with a JSON
        /// argument. It is distinct from the ServiceFactory.GetService call used on the next line.
        /// </summary>
        public static JSONArray GetService(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetService(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// Forwards the JSON argument to the service's GetSaft and returns its array.
        /// </summary>
        public static JSONArray GetSaft(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetSaft(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// Run takes only the context, so what it processes is decided by the service. The helper
        /// just returns the boolean result.
        /// </summary>
        public static bool Run(Context ctx)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.Run(ctx);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }


        /// <summary>
        /// Returns the DataTable built by the service. The helper does not write it anywhere.
        /// </summary>
        public static DataTable ExportFile(Context ctx, JSONObject js)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.ExportFile(ctx, js);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// UpdateDBType and GetDBType below each open separate service instances. Any link between
        /// a stored and a read value lies in the service.
        /// </summary>
        public static bool UpdateDBType(Context ctx, string strDBType)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.UpdateDBType(ctx, strDBType);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        public static string GetDBType(Context ctx)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetDBType(ctx);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }

        }

        /// <summary>
        /// Returns the service's boolean answer for the context without further checks.
        /// </summary>
        public static bool PermissionMaterialExport(Context ctx)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.PermissionMaterialExport(ctx);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// 保存计算依据
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="jsp"></param>
        /// <returns></returns>
        public static bool UpdateCalculatedBasis(Context ctx, JSONObject jsp)
        {
            // Forwards the calculation basis JSON and returns whether the service reports success.
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.UpdateCalculatedBasis(ctx, jsp);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
        /// <summary>
        /// 获取GlobalConfig的最后更新时间
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        public static JSONObject GetLatestTime(Context ctx)
        {
            // Takes only the context and returns the JSONObject the service gives back.
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetLatestTime(ctx);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }

        /// <summary>
        /// A single method both fetches and saves table configuration, depending on how the service
        /// handles jsp. The helper passes jsp and returns the JSONObject reply.
        /// </summary>
        public static JSONObject GetOrSaveTableConfig(Context ctx,JSONObject jsp)
        {
            ISaftyStockSetService Service = ServiceFactory.GetService<ISaftyStockSetService>(ctx);
            try
            {
                return Service.GetOrSaveTableConfig(ctx, jsp);
            }
            finally
            {

                ServiceFactory.CloseService(Service);
            }
        }
    }
}
