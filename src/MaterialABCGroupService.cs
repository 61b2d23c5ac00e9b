/*
 * Offers static methods that each make one call on the material ABC group service. Each gets an
 * IMaterialABCGroupService from ServiceFactory for the supplied Context, passes every argument
 * through unchanged and returns whatever that service returns. No method keeps state between
 * calls, so any table, page or group data lives behind the service and is addressed only by the
 * table name, bill ID and group number the caller supplies. Each call closes its service in a
 * finally block, so it is released whether the call returns or throws.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;
namespace Kingdee.K3.SCM.ServiceHelper
{
    public class MaterialABCGroupService
    {
        /// <summary>
        /// currentPage and pageCount are passed by ref to the service, so whatever values it leaves
        /// in them are visible in the caller's variables after the call.
        /// </summary>
        public static DynamicObjectCollection GetMaterialByPage(Context ctx, string tbName, long billID, string groupNo, int pageSize, ref int currentPage, ref int pageCount)
        {
            // A fresh service is obtained per call rather than cached; every method below repeats
            // this get, try and finally-close pattern, and a new method should keep it so no
            // service is left open.
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            // The return expression is evaluated before the finally block closes the service.
            try { return service.GetMaterialByPage(ctx, tbName, billID, groupNo, pageSize, ref currentPage, ref pageCount); }
            finally { ServiceFactory.CloseService(service); }
        }

        public static string CreatePgTmpTable(Context ctx)
        {
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            try { return service.CreatePgTmpTable(ctx); }
            finally { ServiceFactory.CloseService(service); }
        }
        public static void SavePageData(Context ctx, string tableName, string groupNo, List<DynamicObject> objList)
        {
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            try { service.SavePageData(ctx, tableName, groupNo, objList); }
            finally { ServiceFactory.CloseService(service); }
        }

        public static bool IsExistMaterialInTb(Context ctx, string tableName, long billID, long materialId)
        {
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            try { return service.IsExistMaterialInTb(ctx, tableName, billID, materialId); }
            finally { ServiceFactory.CloseService(service); }
        }

        public static DynamicObject LoadReferenceData(Context ctx, DynamicObjectType dt, object pkValue)
        {
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            try { return service.LoadReferenceData(ctx, dt, pkValue); }
            finally { ServiceFactory.CloseService(service); }
        }
        public static void ConvertDataFormTmpTable(Context ctx, string tbName, long billID)
        {
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            try { service.ConvertDataFormTmpTable(ctx, tbName, billID); }
            finally { ServiceFactory.CloseService(service); }
        }

        public static void DropTmpTable(Context ctx, string tbName)
        {
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            try { service.DropTmpTable(ctx, tbName); }
            finally { ServiceFactory.CloseService(service); }
        }
        /// <summary>
        /// The three optional filters default to empty strings and reach the service as given, so
        /// how an empty filter is treated is decided there.
        /// </summary>
        public static DynamicObjectCollection SearchMaterial(Context ctx, string tbName, string groupNo, string materialID = "", string materialName = "", string model = "")
        {
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            try { return service.SearchMaterial(ctx, tbName, groupNo, materialID, materialName, model); }
            finally { ServiceFactory.CloseService(service); }
        }

        public static void DeleteGroupByNo(Context ctx, string tbName, string groupNo)
        {
            IMaterialABCGroupService service = ServiceFactory.GetMaterialABCGroupService(ctx);
            try { service.DeleteGroupByNo(ctx, tbName, groupNo); }
            finally { ServiceFactory.CloseService(service); }
        }

        public MaterialABCGroupService() { }
    }
}
