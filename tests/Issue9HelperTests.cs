/*
 * Tests the sale, second sale and credit helpers. Most tests check a single forwarded call and its
 * answer. Others check that a KDInteractionException reaches the caller unchanged while the
 * service is still closed, and that out and ref arguments written by the service come back to the
 * caller. They also check that DetectCreAnomal takes its context from inside its parameter, and
 * that GetCreParameterObj asks for org 0.
 */
using System.Collections.Generic;
using Kingdee.BOS.Core.Interaction;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.SAL;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.Core.CRE;
using Kingdee.K3.SCM.ServiceHelper;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    public class SaleServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSaleMaterialInfoReturnsTheServiceAnswer()
        {
            var answer = new DynamicObjectCollection();
            AnswerWith(answer);

            Assert.Same(answer, SaleServiceHelper.GetSaleMaterialInfo(Ctx, "FMATERIALID > 0"));
            AssertCalled<ISaleService>("GetSaleMaterialInfo", Ctx, "FMATERIALID > 0");
        }

        [Fact]
        public void WriteBackSaleOrderLetsTheInteractionExceptionReachTheCallerAndClosesTheService()
        {
            var failure = new KDInteractionException("confirm the write-back");
            // Throwing this prepared instance lets Assert.Same prove the helper neither wraps nor
            // replaces the exception.
            AppServer.Answer = call => throw failure;
            DynamicObject[] changes = { new DynamicObject() }, orders = { new DynamicObject() };
            var option = new OperateOption();

            var thrown = Assert.Throws<KDInteractionException>(() => SaleServiceHelper.WriteBackSaleOrder(Ctx, changes, orders, option));

            Assert.Same(failure, thrown);
            // AssertCalled also requires an empty OpenServices, so the service was closed even
            // though the call threw.
            AssertCalled<ISaleService>("WriteBackSaleOrder", Ctx, changes, orders, option);
        }
    }

    public class SaleServiceHelper2Tests : ServiceTest
    {
        [Fact]
        public void GetBillTypeUserParamReturnsTheServiceAnswer()
        {
            var answer = new DynamicObjectCollection();
            AnswerWith(answer);

            Assert.Same(answer, SaleServiceHelper2.GetBillTypeUserParam(Ctx, "SAL_SaleOrder"));
            AssertCalled<ISaleService2>("GetBillTypeUserParam", Ctx, "SAL_SaleOrder");
        }

        [Fact]
        public void CheckSuiteWithBom_NewHandsBackBothTheOutAndTheRefArgument()
        {
            var suites = new Dictionary<string, List<SaleSuiteData>>();
            var original = new DynamicObject();
            var callerErrors = new List<string> { "before" };
            var parents = new List<NewParentQtyData>();
            var serviceErrors = new List<string> { "BOM 1 is not a suite" };
            object errorsSeen = null;
            // The answer acts like the service method: it records the ref list it received, then
            // writes new values into the out slot (index 4) and the ref slot (index 5).
            AppServer.Answer = call =>
            {
                errorsSeen = call.Args[5];
                call.Args[4] = parents;
                call.Args[5] = serviceErrors;
                return true;
            };
            // The ref variable starts out pointing at callerErrors, so errorsSeen shows what the
            // helper passed in.
            List<string> errors = callerErrors;

            Assert.True(SaleServiceHelper2.CheckSuiteWithBom_New(Ctx, suites, "FEntity", original, out List<NewParentQtyData> parentQty, ref errors));

            Assert.Same(callerErrors, errorsSeen);
            // The out parameter receives the list the answer wrote into index 4.
            Assert.Same(parents, parentQty);
            // The ref variable now holds the service's list instead of the caller's.
            Assert.Same(serviceErrors, errors);
            // The recorded arguments show the values the answer wrote, which is why parents and
            // serviceErrors appear in place of the out and ref inputs.
            AssertCalled<ISaleService2>("CheckSuiteWithBom_New", Ctx, suites, "FEntity", original, parents, serviceErrors);
        }
    }

    public class CreditServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetReCalCustDataReturnsTheServiceAnswer()
        {
            var answer = new List<ReCalCreditData>();
            AnswerWith(answer);
            var recalParam = new ReCalParam();

            Assert.Same(answer, CreditServiceHelper.GetReCalCustData(Ctx, recalParam));
            AssertCalled<ICreditService>("GetReCalCustData", Ctx, recalParam);
        }

        [Fact]
        public void DetectCreAnomalReachesTheServiceWithTheContextOfItsParameter()
        {
            var answer = new Dictionary<int, CreCheckResult>();
            AnswerWith(answer);
            // DetectCreAnomal takes no separate context, so Ctx has to be placed in the
            // parameter's ctx field.
            var param = new CreCheckParam { ctx = Ctx };

            Assert.Same(answer, CreditServiceHelper.DetectCreAnomal(param));

            AssertCalled<ICreditService>("DetectCreAnomal", param);
            // The recorded argument is the same parameter object, and its ctx is still Ctx.
            Assert.Same(Ctx, ((CreCheckParam)AppServer.Calls[0].Args[0]).ctx);
        }

        [Fact]
        public void GetCreParameterObjReadsTheParameterObjectOfOrgZero()
        {
            var answer = new DynamicObject();
            AnswerWith(answer);

            Assert.Same(answer, CreditServiceHelper.GetCreParameterObj(Ctx, "CRE_SystemParameter"));
            // The helper asks ICommonService.GetSystemParameterObject for org 0 as a long.
            AssertCalled<ICommonService>("GetSystemParameterObject", Ctx, 0L, "CRE_SystemParameter");
        }
    }
}
