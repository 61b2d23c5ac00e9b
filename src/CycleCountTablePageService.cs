/*
 * Forwards cycle count paging, saving, conversion, search and validation requests to an
 * ICycleCountTablePageService obtained from ServiceFactory for the given context. Each method
 * creates its own service instance, makes one call on it with its arguments passed through
 * unchanged, and closes that instance in a finally block. No state is kept between calls, and any
 * exception from the service reaches the caller after the instance is closed.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Contracts;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.ServiceHelper
{
    public class CycleCountTablePageService
    {
        /// <summary>
        /// Returns whatever string CreatePgTabel produces for the bill and field list, without
        /// changing it.
        /// </summary>
        public static string CreatePgTmpTable(Context ctx, long billID, List<Field> fieldList)
        {
            // The instance serves this one call only and is not shared with the other methods.
            var service = ServiceFactory.GetCycleCountTablePageService(ctx);
            try
            {
                return service.CreatePgTabel(ctx, billID, fieldList);
            }
            finally
            {
                // Runs on success and on exception alike, so every service obtained here is closed
                // exactly once.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 物料分页查询
        /// </summary>
        public static DynamicObjectCollection GetDGetMaterialByPage(Context ctx, string tbName, long billID, int pageSize, ref int currentPage, ref int pageCount)
        {
            ICycleCountTablePageService service = ServiceFactory.GetCycleCountTablePageService(ctx);
            try
            {
                // currentPage and pageCount are passed by ref, so any values the service writes to
                // them are visible to the caller once this method returns.
                return service.GetDGetMaterialByPage(ctx, tbName, billID, pageSize, ref currentPage, ref pageCount);
            }
            finally
            {
                // Closing happens after the service has finished with the ref arguments, so their
                // final values are already set.
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 临时分页表数据保存
        /// </summary>
        public static void SavePageData(Context ctx, string tbName, long billId, List<DynamicObject> objList)
        {
            ICycleCountTablePageService service = ServiceFactory.GetCycleCountTablePageService(ctx);
            try
            {
                // Nothing is returned, so a failed save shows up only as an exception thrown by
                // the service.
                service.SavePageData(ctx, tbName, billId, objList);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static void ConvertDataFormTmpTable(Context ctx, string tbName, long billID)
        {
            ICycleCountTablePageService service = ServiceFactory.GetCycleCountTablePageService(ctx);
            try
            {
                // tbName and billID go through unchecked; an empty or null table name is left for
                // the service to handle.
                service.ConvertDataFormTmpTable(ctx, tbName, billID);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        public static OperateResultCollection ValidateEntity(Context ctx, string tbName)
        {
            ICycleCountTablePageService service = ServiceFactory.GetCycleCountTablePageService(ctx);
            try
            {
                // The result collection comes back exactly as the service built it.
                return service.ValidateEntity(ctx, tbName);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 物料搜索功能
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="tbName">搜索表名</param>
        /// <param name="sreachType">搜索类型 条码/仓库/物料</param>
        /// <param name="sreachTxt">搜索内容</param>
        /// <returns>物料分页List </returns>
        public static DynamicObjectCollection SreachFun(Context ctx, string tbName, string sreachType, string sreachTxt)
        {
            ICycleCountTablePageService service = ServiceFactory.GetCycleCountTablePageService(ctx);
            try
            {
                // sreachType and sreachTxt are forwarded as given, without trimming or validation.
                return service.SreachFun(ctx, tbName, sreachType, sreachTxt);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }

        /// <summary>
        /// 校验计划时间是否在开始时间和盘点截止日期之间
        /// 只要单据明细中有一行数据的计划时间不符合要求，则提示该单据不符合要求
        /// </summary>
        /// <param name="ctx">上下文信息</param>
        /// <param name="lBillIds">单据内码集合</param>
        /// <returns>操作结果</returns>
        public static OperateResultCollection ValidatePlanDate(Context ctx, List<string> lBillIds)
        {
            ICycleCountTablePageService service = ServiceFactory.GetCycleCountTablePageService(ctx);
            try
            {
                // lBillIds is forwarded as given; an empty or null list is left for the service to
                // handle.
                return service.ValidatePlanDate(ctx, lBillIds);
            }
            finally
            {
                ServiceFactory.CloseService(service);
            }
        }
    }
}
