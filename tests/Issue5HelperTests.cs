/*
 * These forwarding tests cover helpers whose service call differs from a plain pass-through: a
 * service method with another name, a pair of ref page values, calls made without the context, and
 * a context moved to the last position. Each test stages an answer, calls the helper, and checks
 * the returned value together with the service call it made. The paging test instead captures the
 * sent arguments itself and expects no service to remain open afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.ExpectQty;
using Kingdee.K3.Core.SCM.Args;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.Cloud;
using Kingdee.K3.SCM.Core.SAL;
using Kingdee.K3.SCM.Core.SPM;
using Kingdee.K3.SCM.ServiceHelper;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    public class CycleCountTablePageServiceTests : ServiceTest
    {
        [Fact]
        public void CreatePgTmpTableReturnsTheServiceAnswer()
        {
            var fields = new List<Field>();
            // The helper method CreatePgTmpTable is expected to reach the service method
            // CreatePgTabel, with the long 42 and the field list passed unchanged.
            AnswerWith("T_PG_42");

            Assert.Equal("T_PG_42", CycleCountTablePageService.CreatePgTmpTable(Ctx, 42L, fields));
            AssertCalled<ICycleCountTablePageService>("CreatePgTabel", Ctx, 42L, fields);
        }

        [Fact]
        public void GetDGetMaterialByPageHandsThePagesTheServiceSetBackToTheCaller()
        {
            var rows = new DynamicObjectCollection();
            object[] sent = null;
            // The delegate clones the argument array before changing it, so sent keeps the values
            // exactly as the helper passed them. It then writes 2 and 9 into the two ref slots,
            // playing the service updating currentPage and pageCount.
            AppServer.Answer = call => { sent = (object[])call.Args.Clone(); call.Args[4] = 2; call.Args[5] = 9; return rows; };
            // Starting values of 5 and 0 let the test check both directions: these values go in,
            // and the service's 2 and 9 come back.
            int currentPage = 5, pageCount = 0;

            Assert.Same(rows, CycleCountTablePageService.GetDGetMaterialByPage(Ctx, "T_PG", 7L, 50, ref currentPage, ref pageCount));
            // The helper must have sent Ctx, the table name, the long 7, the 50 and the incoming 5
            // and 0, in this order.
            Assert.Equal(new object[] { Ctx, "T_PG", 7L, 50, 5, 0 }, sent);
            Assert.Equal(2, currentPage);
            Assert.Equal(9, pageCount);
            Assert.Empty(AppServer.OpenServices);
        }
    }

    public class CloudHomeServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetWaitingDoMoreIdsReturnsTheServiceAnswer()
        {
            var ids = new List<long> { 3L };
            var date = new DateTime(2024, 5, 6);
            // The text "SAL", the int 2, the long 100 and the date must arrive in this order, and
            // the id list comes back as the same instance.
            AnswerWith(ids);

            Assert.Same(ids, CloudHomeServiceHelper.GetWaitingDoMoreIds(Ctx, "SAL", 2, 100L, date));
            AssertCalled<ICloudHomeService>("GetWaitingDoMoreIds", Ctx, "SAL", 2, 100L, date);
        }
    }

    public class ExpectQtyQueryServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetExpectQtyControlFieldsReturnsTheServiceAnswer()
        {
            var arg = new ExpectQtySystemParameter.AvaSysArg();
            var fields = new List<string> { "FQty" };
            // The expected service call has no context. The helper receives Ctx, but the service
            // should get only the argument object and the flags false and true.
            AnswerWith(fields);

            Assert.Same(fields, ExpectQtyQueryServiceHelper.GetExpectQtyControlFields(Ctx, arg, false, true));
            AssertCalled<IExpectQtyQueryService>("GetExpectQtyControlFields", arg, false, true);
        }
    }

    public class SettleListServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSettleItemReturnsTheServiceAnswer()
        {
            var ids = new List<long> { 11L };
            var rows = new DynamicObjectCollection();
            // GetSettleItem is expected to reach the service method LoadSettleItem, passing the id
            // list unchanged.
            AnswerWith(rows);

            Assert.Same(rows, SettleListServiceHelper.GetSettleItem(Ctx, ids));
            AssertCalled<ISettleListService>("LoadSettleItem", Ctx, ids);
        }
    }

    public class PurSupplyServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSalePriceReturnsTheServiceAnswer()
        {
            var table = new DataTable();
            // A DataTable answer is returned as the same instance. The ints 1 and 2 and the flag
            // true are forwarded.
            AnswerWith(table);

            Assert.Same(table, PurSupplyServiceHelper.GetSalePrice(Ctx, 1, 2, true));
            AssertCalled<IPurSupplyService>("GetSalePrice", Ctx, 1, 2, true);
        }
    }

    public class AliServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetOrgNamesReturnsTheServiceAnswer()
        {
            var ids = new List<long> { 1L };
            var names = new Dictionary<long, string> { { 1L, "Org" } };
            // The id list and the id-to-name dictionary are separate objects, so the answer cannot
            // be mistaken for the argument.
            AnswerWith(names);

            Assert.Same(names, AliServiceHelper.GetOrgNames(Ctx, ids));
            AssertCalled<IAliService>("GetOrgNames", Ctx, ids);
        }
    }

    public class KuaidiBillServiceHelperTests : ServiceTest
    {
        [Fact]
        public void RequestExpressBillHandsTheContextToTheServiceLast()
        {
            var requests = new Dictionary<int, DynamicObject>();
            var infos = new List<DynamicObject>();
            var parameter = new Kuaidi100Parameter();
            var results = new Dictionary<int, GetKuaidiBillResult>();
            // The service here takes the context as its last argument, after the request
            // dictionary, the info list and the parameter. The helper therefore has to move Ctx
            // from first place to last.
            AnswerWith(results);

            Assert.Same(results, KuaidiBillServiceHelper.RequestExpressBill(Ctx, requests, infos, parameter));
            AssertCalled<IKuaidiBillService>("RequestExpressBill", requests, infos, parameter, Ctx);
        }

        [Fact]
        public void GetLogisticCompaniesByCarryBillNoLeavesTheContextOut()
        {
            // This call carries no context at all: only the key and the bill number reach the
            // service, and the string answer is compared by value.
            AnswerWith("SF");

            Assert.Equal("SF", KuaidiBillServiceHelper.GetLogisticCompaniesByCarryBillNo(Ctx, "key", "SF123"));
            AssertCalled<IKuaidiBillService>("GetLogisticCompaniesByCarryBillNo", "key", "SF123");
        }
    }

    public class PriceServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetHisPoPricesReturnsTheServiceAnswer()
        {
            var args = new List<PurPriceArgs>();
            var prices = new List<DynamicObject>();
            // The longs 1, 2 and 3 come before the argument list, and because they are distinct,
            // any reordering by the helper would not match.
            AnswerWith(prices);

            Assert.Same(prices, PriceServiceHelper.GetHisPoPrices(Ctx, 1L, 2L, 3L, args));
            AssertCalled<IPriceService>("GetHisPoPrices", Ctx, 1L, 2L, 3L, args);
        }
    }

    public class SupplierServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSupplierIdsByMasterIdReturnsTheServiceAnswer()
        {
            var ids = new List<long> { 8L };
            // The helper sends the long 7 and gets back a list holding 8, so the argument and the
            // answer stay distinguishable.
            AnswerWith(ids);

            Assert.Same(ids, SupplierServiceHelper.GetSupplierIdsByMasterId(Ctx, 7L));
            AssertCalled<ISupplierService>("GetSupplierIdsByMasterId", Ctx, 7L);
        }
    }

    public class SPMServiceHelperTests : ServiceTest
    {
        [Fact]
        public void PromotionMatchReturnsTheServiceAnswer()
        {
            var conditions = new List<PromotionPolicyMatchData>();
            var matches = new List<PromotionPolicyMatchData>();
            // Conditions and matches are separate lists, so Assert.Same proves the helper returns
            // the service's list and not the one it was given.
            AnswerWith(matches);

            Assert.Same(matches, SPMServiceHelper.PromotionMatch(Ctx, conditions, true, false));
            AssertCalled<ISPMPromotionMatchService>("PromotionMatch", Ctx, conditions, true, false);
        }
    }

    public class SCPMobileServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSCPMessageCenterReturnsTheServiceAnswer()
        {
            var messages = new JSONArray();
            // The long 5, the flag true and the int 10 are forwarded in order, and the JSON array
            // comes back as the same instance.
            AnswerWith(messages);

            Assert.Same(messages, SCPMobileServiceHelper.GetSCPMessageCenter(Ctx, 5L, true, 10));
            AssertCalled<ISCPMobileService>("GetSCPMessageCenter", Ctx, 5L, true, 10);
        }
    }

    public class BDServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSonMaterialGroupIdsReturnsTheServiceAnswer()
        {
            var ids = new List<long> { 10L };
            // The id 9 is sent and a list holding 10 comes back, so the argument and the answer
            // cannot be confused.
            AnswerWith(ids);

            Assert.Same(ids, BDServiceHelper.GetSonMaterialGroupIds(Ctx, 9L));
            AssertCalled<IBDService>("GetSonMaterialGroupIds", Ctx, 9L);
        }
    }

    public class SRMCloudServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSRMOrgInfoReturnsTheServiceAnswer()
        {
            var rows = new DynamicObjectCollection();
            // GetSRMOrgInfo takes only the context, and the staged collection is returned as is.
            AnswerWith(rows);

            Assert.Same(rows, SRMCloudServiceHelper.GetSRMOrgInfo(Ctx));
            AssertCalled<ISRMCloudService>("GetSRMOrgInfo", Ctx);
        }
    }
}
