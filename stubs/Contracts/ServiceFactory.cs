// Stand-in for the platform's SCM ServiceFactory: hands out services of the application-server stand-in.
using Kingdee.BOS;
using Kingdee.K3.SCM.Contracts.SCP;
using Kingdee.K3.SCM.Contracts.SP;
using PlatformStubs;

namespace Kingdee.K3.SCM.Contracts
{
    public static class ServiceFactory
    {
        public static T GetService<T>(Context ctx)
        {
            return AppServer.Open<T>();
        }

        public static void CloseService(object service)
        {
            AppServer.Close(service);
        }

        public static IAliService GetAliService(Context ctx)
        {
            return AppServer.Open<IAliService>();
        }

        public static IBDService GetBDService(Context ctx)
        {
            return AppServer.Open<IBDService>();
        }

        public static ICPCMService GetCPCMService(Context ctx)
        {
            return AppServer.Open<ICPCMService>();
        }

        public static ICloudHomeService GetCloudHomeService(Context ctx)
        {
            return AppServer.Open<ICloudHomeService>();
        }

        public static ICloudSaleService GetCloudSaleService(Context ctx)
        {
            return AppServer.Open<ICloudSaleService>();
        }

        public static ICommonService GetCommonService(Context ctx)
        {
            return AppServer.Open<ICommonService>();
        }

        public static ICreditEvaluationService GetCreditEvaluationService(Context ctx)
        {
            return AppServer.Open<ICreditEvaluationService>();
        }

        public static ICreditService GetCreditService(Context ctx)
        {
            return AppServer.Open<ICreditService>();
        }

        public static ICycleCountTablePageService GetCycleCountTablePageService(Context ctx)
        {
            return AppServer.Open<ICycleCountTablePageService>();
        }

        public static IDRPBaseService GetDRPBaseService(Context ctx)
        {
            return AppServer.Open<IDRPBaseService>();
        }

        public static IDRPDistributeService GetDRPDistributeService(Context ctx)
        {
            return AppServer.Open<IDRPDistributeService>();
        }

        public static IDRPNeedProcessService GetDRPNeedProcessService(Context ctx)
        {
            return AppServer.Open<IDRPNeedProcessService>();
        }

        public static IDRPOrderService GetDRPOrderService(Context ctx)
        {
            return AppServer.Open<IDRPOrderService>();
        }

        public static IDRPReOrderDDService GetDRPReOrderDDService(Context ctx)
        {
            return AppServer.Open<IDRPReOrderDDService>();
        }

        public static IDRPService GetDRPService(Context ctx)
        {
            return AppServer.Open<IDRPService>();
        }

        public static IEarlyWarningService GetEarlyWarningService(Context ctx)
        {
            return AppServer.Open<IEarlyWarningService>();
        }

        public static IAssessmentServices GetIAssessmentServices(Context ctx)
        {
            return AppServer.Open<IAssessmentServices>();
        }

        public static IInvAgeService GetInvAgeService(Context ctx)
        {
            return AppServer.Open<IInvAgeService>();
        }

        public static ILotRuleCodeSetService GetLotRuleCodeService(Context ctx)
        {
            return AppServer.Open<ILotRuleCodeSetService>();
        }

        public static ILotService GetLotService(Context ctx)
        {
            return AppServer.Open<ILotService>();
        }

        public static IMaterialABCGroupService GetMaterialABCGroupService(Context ctx)
        {
            return AppServer.Open<IMaterialABCGroupService>();
        }

        public static IMobileService GetMobileService(Context ctx)
        {
            return AppServer.Open<IMobileService>();
        }

        public static IOEMBomService GetOEMBomService(Context ctx)
        {
            return AppServer.Open<IOEMBomService>();
        }

        public static IOverOrgAccountService GetOverOrgAccountService(Context ctx)
        {
            return AppServer.Open<IOverOrgAccountService>();
        }

        public static IPriceService GetPriceService(Context ctx)
        {
            return AppServer.Open<IPriceService>();
        }

        public static IPurMobileService GetPurMobileService(Context ctx)
        {
            return AppServer.Open<IPurMobileService>();
        }

        public static IPurSupplyService GetPurSupplyService(Context ctx)
        {
            return AppServer.Open<IPurSupplyService>();
        }

        public static IPurchaseNewService GetPurchaseNewService(Context ctx)
        {
            return AppServer.Open<IPurchaseNewService>();
        }

        public static IPurchaseService GetPurchaseService(Context ctx)
        {
            return AppServer.Open<IPurchaseService>();
        }

        public static IQuickReceiveService GetQuickReceiveService(Context ctx)
        {
            return AppServer.Open<IQuickReceiveService>();
        }

        public static IQuoteEvalService GetQuoteEvalService(Context ctx)
        {
            return AppServer.Open<IQuoteEvalService>();
        }

        public static ISPMApplyService GetSPMApplyService(Context ctx)
        {
            return AppServer.Open<ISPMApplyService>();
        }

        public static ISPMPromotionCountService GetSPMPromotionCountService(Context ctx)
        {
            return AppServer.Open<ISPMPromotionCountService>();
        }

        public static ISPMPromotionMatchService GetSPMPromotionMatchService(Context ctx)
        {
            return AppServer.Open<ISPMPromotionMatchService>();
        }

        public static ISRMCloudService GetSRMCloudService(Context ctx)
        {
            return AppServer.Open<ISRMCloudService>();
        }

        public static ISRMService GetSRMService(Context ctx)
        {
            return AppServer.Open<ISRMService>();
        }

        public static ISaleGetDiscountService GetSaleDiscountService(Context ctx)
        {
            return AppServer.Open<ISaleGetDiscountService>();
        }

        public static ISaleFastService GetSaleFastService(Context ctx)
        {
            return AppServer.Open<ISaleFastService>();
        }

        public static ISaleGetPriceAuto GetSaleGetPriceAuto(Context ctx)
        {
            return AppServer.Open<ISaleGetPriceAuto>();
        }

        public static ISaleService GetSaleService(Context ctx)
        {
            return AppServer.Open<ISaleService>();
        }

        public static ISaleService2 GetSaleService2(Context ctx)
        {
            return AppServer.Open<ISaleService2>();
        }

        public static ISaleServiceForCommon GetSaleServiceForCommon(Context ctx)
        {
            return AppServer.Open<ISaleServiceForCommon>();
        }

        public static ISerialService GetSerialService(Context ctx)
        {
            return AppServer.Open<ISerialService>();
        }

        public static ISpPickMtrlService GetSpPickMtrlService(Context ctx)
        {
            return AppServer.Open<ISpPickMtrlService>();
        }

        public static ISpReturnMtrlService GetSpReturnMtrlService(Context ctx)
        {
            return AppServer.Open<ISpReturnMtrlService>();
        }

        public static IStartStockService GetStartStockService(Context ctx)
        {
            return AppServer.Open<IStartStockService>();
        }

        public static IStockBillDataService GetStockBillDataService(Context ctx)
        {
            return AppServer.Open<IStockBillDataService>();
        }

        public static IStockCheckService GetStockCheckService(Context ctx)
        {
            return AppServer.Open<IStockCheckService>();
        }

        public static IStockCloseService GetStockCloseService(Context ctx)
        {
            return AppServer.Open<IStockCloseService>();
        }

        public static IStockCountService GetStockCountService(Context ctx)
        {
            return AppServer.Open<IStockCountService>();
        }

        public static IStockCycleCountService GetStockCycleCountService(Context ctx)
        {
            return AppServer.Open<IStockCycleCountService>();
        }

        public static IStockInitService GetStockInitService(Context ctx)
        {
            return AppServer.Open<IStockInitService>();
        }

        public static IStockInvService GetStockInvService(Context ctx)
        {
            return AppServer.Open<IStockInvService>();
        }

        public static IStockLockService GetStockLockService(Context ctx)
        {
            return AppServer.Open<IStockLockService>();
        }

        public static IStockWarnService GetStockWarnService(Context ctx)
        {
            return AppServer.Open<IStockWarnService>();
        }

        public static ISupplierService GetSupplierService(Context ctx)
        {
            return AppServer.Open<ISupplierService>();
        }

        public static ISyncTransferOutService GetSyncTransferOutService(Context ctx)
        {
            return AppServer.Open<ISyncTransferOutService>();
        }

        public static ITrackUpDownService GetTrackUpDownService(Context ctx)
        {
            return AppServer.Open<ITrackUpDownService>();
        }
    }
}
