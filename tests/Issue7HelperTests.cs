/*
 * Tests that the common and stock service helpers pass each call to the matching contract method
 * with the same arguments and hand back the service's answer unchanged. Each test sets what
 * AppServer answers, calls one static helper and then checks the recorded call. AssertCalled also
 * requires that no service is left open. The serial-number helpers are also tested with null or
 * empty lists, where they return null or zero and never reach AppServer.
 */
using System.Collections.Generic;
using Kingdee.K3.BD.Contracts.FIN;
using Kingdee.K3.Core.FIN.HS;
using Kingdee.K3.SCM.Common.BusinessEntity.STK;
using Kingdee.K3.SCM.Contracts;
using Kingdee.K3.SCM.ServiceHelper;
using PlatformStubs;
using Xunit;

namespace ServiceHelper.Tests
{
    public class CommonServiceHelperTests : ServiceTest
    {
        [Fact]
        public void GetSystemProfileBatchReturnsTheServiceAnswer()
        {
            var answer = new Dictionary<string, object>();
            // Every call returns this one dictionary, so Assert.Same proves the helper returns the
            // service's own object and does not build a new one.
            AnswerWith(answer);
            long[] orgIds = { 1, 2 };

            Assert.Same(answer, CommonServiceHelper.GetSystemProfileBatch(Ctx, orgIds, "STK", "Key"));
            AssertCalled<ICommonService>("GetSystemProfileBatch", Ctx, orgIds, "STK", "Key");
        }

        /// <summary>
        /// A stored "1" gives true, while "0" and null both give false.
        /// </summary>
        [Theory]
        [InlineData("1", true)]
        [InlineData("0", false)]
        [InlineData(null, false)]
        public void IsUpdateStockWhenSaveIsTrueOnlyForAStoredOne(string stored, bool expected)
        {
            AnswerWith(stored);

            Assert.Equal(expected, CommonServiceHelper.IsUpdateStockWhenSave(Ctx, 42));
            // The int 42 must arrive as 42L, because boxed int and long values are not equal, so
            // this shows the helper widens the org id before passing it on.
            AssertCalled<ICommonService>("GetSystemProfile", Ctx, 42L, "STK_StockParameter", "UpdateStockPoint", false);
        }

        /// <summary>
        /// The helper reaches IFINServiceForSCM.GetAcctgResultRefreshBill, a method with a
        /// different name on a different contract, and AssertCalled's empty OpenServices check
        /// shows that service was closed.
        /// </summary>
        [Fact]
        public void GetBillHSCostInfoReachesTheBDServiceAndClosesIt()
        {
            var para = new AcctgResultRefreshBill();
            var answer = new AcctgResultRefreshBill();
            AnswerWith(answer);

            Assert.Same(answer, CommonServiceHelper.GetBillHSCostInfo(Ctx, para));
            AssertCalled<IFINServiceForSCM>("GetAcctgResultRefreshBill", Ctx, para);
        }
    }

    public class StockServiceHelperTests : ServiceTest
    {
        [Fact]
        public void CheckSnNumberExixtsReturnsTheServiceAnswer()
        {
            var answer = new Dictionary<string, int>();
            AnswerWith(answer);
            var sns = new List<string> { "SN1" };

            Assert.Same(answer, StockServiceHelper.CheckSnNumberExixts(Ctx, "T1", sns));
            AssertCalled<ISerialService>("CheckSnNumberExixts", Ctx, "T1", sns);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SerialCallsWithANullOrEmptyListOpenNoService(bool isNull)
        {
            List<string> sns = isNull ? null : new List<string>();
            List<long> ids = isNull ? null : new List<long>();
            // Any call at all would throw and fail the test, so the return values below must come
            // from the helpers alone.
            AppServer.Answer = call => throw new System.InvalidOperationException("no call expected");

            StockServiceHelper.InsertTranIdDatas(Ctx, "T1", sns);
            Assert.Null(StockServiceHelper.CheckSnNumberExixts(Ctx, "T1", sns));
            Assert.Null(StockServiceHelper.ConvertSerialMainFile(Ctx, true, sns));
            Assert.Null(StockServiceHelper.ConvertSerialMainFile(Ctx, true, ids));
            // SimpleConvertSerial returns an int, so its empty-input result is 0 rather than null.
            Assert.Equal(0, StockServiceHelper.SimpleConvertSerial(Ctx, true, ids));

            Assert.Empty(AppServer.Calls);
            Assert.Empty(AppServer.OpenServices);
        }

        [Fact]
        public void SerialCallsWithOneNumberReachTheSerialService()
        {
            var sns = new List<string> { "SN1" };
            var ids = new List<long> { 7 };
            var converted = new SerialConvertResult();
            // The answer is chosen by method name: 3 for SimpleConvertSerial, the converted object
            // for ConvertSerialMainFile, and null for InsertTranIdDatas.
            AppServer.Answer = call => call.Method == "SimpleConvertSerial" ? 3 : call.Method == "ConvertSerialMainFile" ? converted : (object)null;

            StockServiceHelper.InsertTranIdDatas(Ctx, "T1", sns);
            Assert.Same(converted, StockServiceHelper.ConvertSerialMainFile(Ctx, false, sns));
            Assert.Same(converted, StockServiceHelper.ConvertSerialMainFile(Ctx, false, ids));
            Assert.Equal(3, StockServiceHelper.SimpleConvertSerial(Ctx, false, ids));

            // The recorded calls follow the helper calls in order, one per helper call.
            Assert.Equal(new[] { "InsertTranIdDatas", "ConvertSerialMainFile", "ConvertSerialMainFile", "SimpleConvertSerial" },
                AppServer.Calls.ConvertAll(call => call.Method));
            // Calls[2] is the second ConvertSerialMainFile, the overload that takes the id list,
            // so the false flag and the list arrive unchanged.
            Assert.Equal(new object[] { Ctx, false, ids }, AppServer.Calls[2].Args);
            Assert.Empty(AppServer.OpenServices);
        }
    }
}
