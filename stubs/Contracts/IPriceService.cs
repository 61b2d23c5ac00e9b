// Stand-in for the application server's IPriceService service contract: only the members that src/ calls.
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Core.SAL;

namespace Kingdee.K3.SCM.Contracts
{
    public interface IPriceService
    {
        List<DynamicObject> GetHisPoPrices(Context ctx, long purOrgId, long supId, long currId, List<PurPriceArgs> priceArgs);
        DynamicObjectCollection GetLatestPriceListDetailInfo(Context ctx, DynamicObjectType dot, QueryLatestPriceArgs args, long[] fids);
        List<PurPriceResult> GetNewPurchasePriceForBillConvert(Context ctx, PurPriceArgsPackage priceArgsPackage);
        List<PurPriceResult> GetNewPurchasePriceFromPriceList(Context ctx, PurPriceArgsPackage priceArgsPackage);
        List<PurPriceResult> GetNewVMIPurchasePriceList(Context ctx, PurPriceArgsPackage priceArgsPackage);
        DynamicObjectCollection GetPriceListDetailInfo(Context ctx, DynamicObjectType dot, List<long> materialIds, long[] fids);
        List<DiscountResult> GetPurDiscountArray(Context ctx, DiscountArgs discountArg);
        List<PriceResult> GetPurPriceArray(Context ctx, PriceArgs priceArg);
        List<QuotePurPriceResult> GetPurRefPriceForQuote(Context ctx, PurPriceArgsPackage priceArgsPackage);
        List<PurReferPriceResult> GetPurReferPrice(Context ctx, PurReferPriceArg priceArg);
        List<DiscountResult> GetSalDiscountArray(Context ctx, DiscountArgs discountArg);
        DiscountDetailResult GetSalDiscountDetail(Context ctx, long entryId);
        List<PriceResult> GetSalPriceArray(Context ctx, PriceArgs priceArg);
        Dictionary<long, FastPriceResult> GetSalPriceFastByMaterial(Context ctx, List<string> lstMatNumbers);
        MaterialAffectPriceAuxProArgPackage LoadMaterialAffectPriceAuxProArgs(Context ctx, List<long> matIds);
        DynamicObjectCollection QueryLatestPriceListByParameters(Context ctx, QueryLatestPriceArgs queryArgs);
        DynamicObjectCollection QueryPriceListByParameters(Context ctx, QuerySalePriceArgs queryArgs);
    }
}
