using System.Collections.Generic;
using Kingdee.BOS.Core.Warn.Message;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.MFG.ENG.ParamOption;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.Core.SCM.SalePrice;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Contracts.SalePrice;
using Kingdee.K3.SCM.ServiceHelper;
using Kingdee.K3.SCM.ServiceHelper.SalePrice;
using Xunit;

namespace ServiceHelper.Tests
{
    public class SFMApiCommonServiceHelperTests : ServiceTest
    {
        [Fact]
        public void UpdateApiConfigForwardsTheData()
        {
            SFMApiCommonServiceHelper.UpdateApiConfig(Ctx, "{\"url\":\"x\"}");
            AssertCalled<ISFMApiCommonService>("UpdateApiConfig", Ctx, "{\"url\":\"x\"}");
        }
    }

    public class InvQueryServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetInventoryDataReturnsTheServiceAnswer()
        {
            // The string literal travels through unchanged, so Assert.Same holds only if the
            // helper returns the service's own string reference. The trailing true has to reach
            // the service as given.
            AnswerWith("[]");
            Assert.Same("[]", InvQueryServiceHelper.GetInventoryData(Ctx, "{}", true));
            AssertCalled<IInventoryQueryApi>("GetInventoryData", Ctx, "{}", true);
        }
    }

    public class SaleControlServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSalerFilterSqlReturnsTheServiceAnswer()
        {
            // AssertCalled looks for this same args instance on the service side, so the helper
            // has to pass it through rather than build a new one.
            var args = new SalCtrlArgs();
            AnswerWith("1,2");
            Assert.Same("1,2", SaleControlServiceHelper.GetSalerFilterSql(Ctx, args));
            AssertCalled<ISaleControlService>("GetSalerFilterSql", Ctx, args);
        }
    }

    public class LotRuleCodeSetServerHelperTests : ServiceTest
    {
        [Fact]
        public void GetDynamicObjectDataReturnsTheRuleCheckRows()
        {
            var rows = new DynamicObjectCollection();
            // There are three separate lists, each with its own value, so passing two of them in
            // swapped positions would not match the expected call.
            List<long> mats = new List<long> { 1 }, types = new List<long> { 2 }, ids = new List<long> { 3 };
            AnswerWith(rows);
            // The helper and service names differ: GetDynamicObjectData is expected to reach
            // CheckRuleCodeSet with the three lists and the 100 in the same order.
            Assert.Same(rows, LotRuleCodeSetServerHelper.GetDynamicObjectData(Ctx, mats, types, 100, ids));
            AssertCalled<ILotRuleCodeSetService>("CheckRuleCodeSet", Ctx, mats, types, 100, ids);
        }
    }

    public class ThirdPartySecretServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetPlainTextReturnsTheServiceAnswer()
        {
            // Both string keys are forwarded unchanged, and the literal answer comes back as the
            // same reference.
            AnswerWith("secret");
            Assert.Same("secret", ThirdPartySecretServiceHelper.GetPlainText(Ctx, "cvp", "cfg"));
            AssertCalled<IThirdPartySecretService>("GetPlainText", Ctx, "cvp", "cfg");
        }
    }

    public class EarlyWarningServiceHelperTests : ServiceTest
    {
        [Fact]
        public void ProcessWarnMessageReturnsTheServiceAnswer()
        {
            // The message list and the "Stock" text are expected at the service as given, with the
            // list as the same instance the caller built.
            var messages = new List<WarnMessageDataKeyValue> { new WarnMessageDataKeyValue() };
            AnswerWith("done");
            Assert.Same("done", EarlyWarningServiceHelper.ProcessWarnMessage(Ctx, messages, "Stock"));
            AssertCalled<IEarlyWarningService>("ProcessWarnMessage", Ctx, messages, "Stock");
        }
    }

    public class SaleGetPriceAutoHelperTests : ServiceTest
    {
        [Fact]
        public void GetSalePriceRustltByAutoReturnsTheServiceAnswerAndChecksByDefault()
        {
            // The helper is called with only the context and the price arguments, yet the service
            // is expected to receive a third argument, true. The helper therefore fills in true
            // for that flag when the caller leaves it out.
            var args = new List<GetPriceArgs> { new GetPriceArgs() };
            var prices = new List<GetPriceArgs>();
            AnswerWith(prices);
            Assert.Same(prices, SaleGetPriceAutoHelper.GetSalePriceRustltByAuto(Ctx, args));
            AssertCalled<ISaleGetPriceAuto>("GetSalePriceRustltByAuto", Ctx, args, true);
        }
    }

    public class AssembledAppServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetExpandBomResultReturnsTheServiceAnswer()
        {
            // The expansion option object is passed straight through, and the answer list is
            // returned as the same instance.
            var option = new MemBomExpandOption();
            var rows = new List<DynamicObject>();
            AnswerWith(rows);
            Assert.Same(rows, AssembledAppServiceHelper.GetExpandBomResult(Ctx, option));
            AssertCalled<IAssembledAppService>("GetExpandBomResult", Ctx, option);
        }
    }

    public class SaleFastServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetInvDetailQueryReturnsTheServiceAnswer()
        {
            // The parameter dictionary holds one entry, FMaterialId with the long 7. It is
            // forwarded unmodified together with the "Inv" text.
            var para = new Dictionary<string, object> { ["FMaterialId"] = 7L };
            var rows = new DynamicObjectCollection();
            AnswerWith(rows);
            Assert.Same(rows, SaleFastServiceHelper.GetInvDetailQuery(Ctx, "Inv", para));
            AssertCalled<ISaleFastService>("GetInvDetailQuery", Ctx, "Inv", para);
        }
    }

    public class TrackUpDownHelperTests : ServiceTest
    {
        [Fact]
        public void GetMoEntityIdsByPPBomEntityIdReturnsTheServiceAnswer()
        {
            // The two entry ids go to the service as one list, and the collection the service
            // returns becomes the helper's result.
            var ids = new List<long> { 11, 12 };
            var rows = new DynamicObjectCollection();
            AnswerWith(rows);
            Assert.Same(rows, TrackUpDownHelper.GetMoEntityIdsByPPBomEntityId(Ctx, ids));
            AssertCalled<ITrackUpDownService>("GetMoEntityIdsByPPBomEntityId", Ctx, ids);
        }
    }

    public class MisBillServiceHelperTests : ServiceTest
    {
        [Fact]
        public void UpdateMisDeliveryRefAmountReturnsTheServiceAnswer()
        {
            var ids = new List<long> { 5 };
            // The answer is a bool, so the test uses Assert.True instead of Assert.Same. A helper
            // that returned false or its own default would fail.
            AnswerWith(true);
            Assert.True(MisBillServiceHelper.UpdateMisDeliveryRefAmount(Ctx, ids));
            AssertCalled<IMisBillService>("UpdateMisDeliveryRefAmount", Ctx, ids);
        }
    }

    public class QuickReceiveServiceHelperTests : ServiceTest
    {
        [Fact]
        public void QuickReceiveBySupplierAndMaterialReturnsTheServiceAnswer()
        {
            // The two longs 30 and 40 are expected in that order, so swapping them in the helper
            // would not match AssertCalled.
            AnswerWith("RK001");
            Assert.Same("RK001", QuickReceiveServiceHelper.QuickReceiveBySupplierAndMaterial(Ctx, 30L, 40L));
            AssertCalled<IQuickReceiveService>("QuickReceiveBySupplierAndMaterial", Ctx, 30L, 40L);
        }
    }

    public class SaleGetDiscountServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSaleDiscountByAutoReturnsTheServiceAnswer()
        {
            // All five arguments have to reach the service unchanged: the list, true, the long 9
            // and false. This helper supplies no defaults of its own.
            var args = new List<GetDiscountArgs> { new GetDiscountArgs() };
            var discounts = new List<DiscountResult>();
            AnswerWith(discounts);
            Assert.Same(discounts, SaleGetDiscountServiceHelper.GetSaleDiscountByAuto(Ctx, args, true, 9L, false));
            AssertCalled<ISaleGetDiscountService>("GetSaleDiscountByAuto", Ctx, args, true, 9L, false);
        }
    }

    public class GetSalePriceServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSalePricesReturnsTheServiceAnswer()
        {
            // The arguments here are an array rather than a list, and the same array instance must
            // arrive at the service.
            var args = new[] { new GetSalePriceArg() };
            var prices = new List<GetSalePriceResult>();
            AnswerWith(prices);
            Assert.Same(prices, GetSalePriceServiceHelper.GetSalePrices(Ctx, args));
            AssertCalled<IGetSalePriceService>("GetSalePrices", Ctx, args);
        }
    }

    public class SaleServiceForCommonHelperTests : ServiceTest
    {
        [Fact]
        public void GetCustArrRateRptDataReturnsTheServiceAnswer()
        {
            // The answer is a table-name string, and the helper hands it back as is.
            var condition = new CheckCustArrRateRptCondition();
            AnswerWith("TMP_ARR");
            Assert.Same("TMP_ARR", SaleServiceForCommonHelper.GetCustArrRateRptData(Ctx, condition));
            AssertCalled<ISaleServiceForCommon>("GetCustArrRateRptData", Ctx, condition);
        }
    }
}
