using System;
using System.Collections.Generic;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.SCP;
using Kingdee.K3.Core.SCM.STK.SP;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Contracts.SCP;
using Kingdee.K3.SCM.Contracts.SP;
using Kingdee.K3.SCM.Core.Business;
using Kingdee.K3.SCM.Core.Business.Args;
using Kingdee.K3.SCM.Core.SAL;
using Kingdee.K3.SCM.Core.SRM;
using Kingdee.K3.SCM.ServiceHelper;
using Kingdee.K3.SCM.ServiceHelper.SCP;
using Kingdee.K3.SCM.ServiceHelper.SP;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    public class SRMServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSRMParamInfoReturnsTheServiceAnswer()
        {
            // GetSRMParamInfo takes only the context, so the expected call lists Ctx alone.
            var info = new SRMParamInfo();
            AnswerWith(info);
            Assert.Same(info, SRMServiceHelper.GetSRMParamInfo(Ctx));
            AssertCalled<ISRMService>("GetSRMParamInfo", Ctx);
        }
    }

    public class GYServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetExcludeGyDataReturnsTheServiceAnswer()
        {
            // The "stock" text is forwarded unchanged, and the row collection comes back as the
            // same instance.
            var rows = new DynamicObjectCollection();
            AnswerWith(rows);
            Assert.Same(rows, GYServiceHelper.GetExcludeGyData(Ctx, "stock"));
            AssertCalled<IGYService>("GetExcludeGyData", Ctx, "stock");
        }
    }

    public class SpReturnMtrlServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSpReturnMtrlEntryDataReturnsTheServiceAnswer()
        {
            var rows = new DynamicObjectCollection();
            // The two ids travel as one list, which the service is expected to receive as the
            // caller's own instance.
            var ids = new List<long> { 11, 12 };
            AnswerWith(rows);
            Assert.Same(rows, SpReturnMtrlServiceHelper.GetSpReturnMtrlEntryData(Ctx, ids));
            AssertCalled<ISpReturnMtrlService>("GetSpReturnMtrlEntryData", Ctx, ids);
        }
    }

    public class InvAgeServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSchemeQueryDateReturnsTheServiceAnswer()
        {
            // DateTime is a value type, so Assert.Equal stands in for Assert.Same. The id 7 must
            // reach the service as a long.
            var date = new DateTime(2024, 3, 31);
            AnswerWith(date);
            Assert.Equal(date, InvAgeServiceHelper.GetSchemeQueryDate(Ctx, 7L));
            AssertCalled<IInvAgeService>("GetSchemeQueryDate", Ctx, 7L);
        }
    }

    public class BDIPServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetPredictionModelsReturnsTheServiceAnswer()
        {
            // The flag true is forwarded as is, and the returned collection is the staged one.
            var rows = new DynamicObjectCollection();
            AnswerWith(rows);
            Assert.Same(rows, BDIPServiceHelper.GetPredictionModels(Ctx, true));
            AssertCalled<IBDIPService>("GetPredictionModels", Ctx, true);
        }
    }

    public class SyncTransferOutServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSKUNumberByMaterialNumberReturnsTheAnswerAndTheBDFactoryClosesTheService()
        {
            // The answer dictionary maps M1 to S1. Only the text M1 is sent, and the same
            // dictionary must come back.
            var skus = new Dictionary<string, string> { ["M1"] = "S1" };
            AnswerWith(skus);
            Assert.Same(skus, SyncTransferOutServiceHelper.GetSKUNumberByMaterialNumber(Ctx, "M1"));
            AssertCalled<ISyncTransferOutService>("GetSKUNumberByMaterialNumber", Ctx, "M1");
        }
    }

    public class CloudSaleServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSaleAllAmoutReturnsTheServiceAnswer()
        {
            // The decimal 1250.5 is compared by value. The long 100 and the start and end dates
            // must reach the service in that order.
            DateTime start = new DateTime(2024, 1, 1), end = new DateTime(2024, 1, 31);
            AnswerWith(1250.5m);
            Assert.Equal(1250.5m, CloudSaleServiceHelper.GetSaleAllAmout(Ctx, 100L, start, end));
            AssertCalled<ICloudSaleService>("GetSaleAllAmout", Ctx, 100L, start, end);
        }
    }

    public class SCPBaseServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetCurrentUserInfoReturnsTheServiceAnswer()
        {
            // GetCurrentUserInfo takes only the context, and the user info object is returned as
            // the staged instance.
            var user = new SCPUserInfo();
            AnswerWith(user);
            Assert.Same(user, SCPBaseServiceHelper.GetCurrentUserInfo(Ctx));
            AssertCalled<ISCPBaseService>("GetCurrentUserInfo", Ctx);
        }
    }

    public class StockWarnServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetNegativeWarnCountReturnsTheCountAndTheOutDateTime()
        {
            var args = new WarnSchemeArgs();
            // The delegate plays the service filling its out parameter: it writes the date text
            // into slot 2 of the call's arguments and returns 3. The helper must read that slot
            // back into its own out variable, which is why dateTime ends as "2024-05-01 08:00".
            AppServer.Answer = call => { call.Args[2] = "2024-05-01 08:00"; return 3L; };
            Assert.Equal(3L, StockWarnServiceHelper.GetNegativeWarnCount(Ctx, args, out string dateTime));
            Assert.Equal("2024-05-01 08:00", dateTime);
            // The expected slot 2 is dateTime, the value the delegate wrote, because the recorded
            // arguments are checked after the delegate changed them.
            AssertCalled<IStockWarnService>("GetNegativeWarnCount", Ctx, args, dateTime);
        }
    }

    public class MaterialABCGroupServiceTests : ServiceTest
    {
        [Fact]
        public void SearchMaterialReturnsTheServiceAnswer()
        {
            var rows = new DynamicObjectCollection();
            AnswerWith(rows);
            // The five strings, starting with the table name "#tmp", are expected at
            // IMaterialABCGroupService in the same order.
            Assert.Same(rows, MaterialABCGroupService.SearchMaterial(Ctx, "#tmp", "A", "M1", "Bolt", "M6"));
            AssertCalled<IMaterialABCGroupService>("SearchMaterial", Ctx, "#tmp", "A", "M1", "Bolt", "M6");
        }
    }

    public class SpInStockServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetPickedInstockEntrysReturnsTheServiceAnswer()
        {
            // The instock id list and the flag true are forwarded, and the picked-info list comes
            // back as the same instance.
            var picked = new List<SPInstockPickInfo>();
            var ids = new List<long> { 5 };
            AnswerWith(picked);
            Assert.Same(picked, SpInStockServiceHelper.GetPickedInstockEntrys(Ctx, ids, true));
            AssertCalled<ISpInStockService>("GetPickedInstockEntrys", Ctx, ids, true);
        }
    }

    public class QuoteEvalServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetAvgProfitRateReturnsTheServiceAnswer()
        {
            // The argument object and the result object are separate instances, so the test can
            // tell what was sent from what was returned.
            var args = new QuoteEvalArgs();
            var rate = new QuoteEvalAvgProfitResult();
            AnswerWith(rate);
            Assert.Same(rate, QuoteEvalServiceHelper.GetAvgProfitRate(Ctx, args));
            AssertCalled<IQuoteEvalService>("GetAvgProfitRate", Ctx, args);
        }
    }

    public class TaskServiceHelperTests : ServiceTest
    {
        [Fact]
        public void RegisterTaskProgressReturnsTheServiceAnswer()
        {
            // The texts "T1" and "Import" are forwarded in order, and the progress item returned
            // must be the service's own instance.
            var item = new TaskProcItem();
            AnswerWith(item);
            Assert.Same(item, TaskServiceHelper.RegisterTaskProgress(Ctx, "T1", "Import"));
            AssertCalled<ITaskService>("RegisterTaskProgress", Ctx, "T1", "Import");
        }
    }

    public class OEMBomServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetOEMBomBySaleOrderReturnsTheServiceAnswer()
        {
            // The longs 1 and 2 are sent in that order, and a single DynamicObject rather than a
            // collection comes back.
            var bom = new DynamicObject();
            AnswerWith(bom);
            Assert.Same(bom, OEMBomServiceHelper.GetOEMBomBySaleOrder(Ctx, 1L, 2L));
            AssertCalled<IOEMBomService>("GetOEMBomBySaleOrder", Ctx, 1L, 2L);
        }
    }

    public class SCMConsoleServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSearchMenuDataReturnsTheMenuAndTheOutSets()
        {
            var menu = new JSONArray();
            var sub = new HashSet<string> { "STK" };
            var types = new HashSet<string> { "BD_MATERIAL" };
            // This call has two out parameters. The delegate writes the subsystem set into slot 3
            // and the object-type set into slot 4, then returns the menu. The helper must copy
            // both slots back, and the Assert.Same checks on subSystem and objectTypes confirm
            // that it does.
            AppServer.Answer = call => { call.Args[3] = sub; call.Args[4] = types; return menu; };
            Assert.Same(menu, SCMConsoleServiceHelper.GetSearchMenuData(Ctx, "SCM", "site1", out var subSystem, out var objectTypes));
            Assert.Same(sub, subSystem);
            Assert.Same(types, objectTypes);
            // The expected arguments end with the two sets the delegate wrote, since the recorded
            // slots hold them once the call is done.
            AssertCalled<ISCMConsoleService>("GetSearchMenuData", Ctx, "SCM", "site1", sub, types);
        }
    }

    public class SpPickMtrlServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetPickRelateInstockEntryIdsReturnsTheServiceAnswer()
        {
            // The answer keys are strings such as "100:10000". The id list and the flags true then
            // false must go to the service in that order.
            var keys = new List<string> { "100:10000" };
            var ids = new List<long> { 100 };
            AnswerWith(keys);
            Assert.Same(keys, SpPickMtrlServiceHelper.GetPickRelateInstockEntryIds(Ctx, ids, true, false));
            AssertCalled<ISpPickMtrlService>("GetPickRelateInstockEntryIds", Ctx, ids, true, false);
        }
    }
}
