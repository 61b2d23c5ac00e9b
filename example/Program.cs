/*
 * Sets AppServer.Answer to reply by service method name, then calls three service helpers through
 * it and prints each result. Finally it prints how many calls were recorded and how many services
 * are still open.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.K3.SCM.ServiceHelper;
using PlatformStubs;

// Calls helpers as a plug-in does. AppServer.Answer stands for the application server's data.
class Program
{
    static void Main()
    {
        var ctx = new Context();
        // Answer has to be set before the helper calls below, because each service call is
        // answered when it is made; any method name not listed gets null.
        AppServer.Answer = call =>
        {
            switch (call.Method)
            {
                case "GetInventoryData": return "{\"M1\": 12}";
                case "GetSalerFilterSql": return "FSALERID IN (100001)";
                // Keys the reply by the call's second argument, so if that argument is "M1" the
                // loop below prints M1 -> SKU-M1.
                case "GetSKUNumberByMaterialNumber": return new Dictionary<string, string> { { (string)call.Args[1], "SKU-" + call.Args[1] } };
                default: return null;
            }
        };
        Console.WriteLine("GetInventoryData: " + InvQueryServiceHelper.GetInventoryData(ctx, "{\"Material\":\"M1\"}", false));
        Console.WriteLine("GetSalerFilterSql: " + SaleControlServiceHelper.GetSalerFilterSql(ctx, new Kingdee.K3.Core.SCM.Args.SalCtrlArgs()));
        foreach (var pair in SyncTransferOutServiceHelper.GetSKUNumberByMaterialNumber(ctx, "M1"))
        {
            Console.WriteLine("GetSKUNumberByMaterialNumber: " + pair.Key + " -> " + pair.Value);
        }
        Console.WriteLine("Calls: " + AppServer.Calls.Count + ", services left open: " + AppServer.OpenServices.Count);
    }
}
