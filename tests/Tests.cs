/*
 * Client-side check: subscribes to Orders over net.tcp, reports changes to Customers and then
 * Orders, and passes only if the callback heard Orders alone.
 */
using System;
using System.ServiceModel;
using wcfService;

class Tests : ITableChangedCallback
{
    static string heard;

    public void OnTableChanged(string tableName)
    {
        heard += tableName;
    }

    static int Main()
    {
        IWCFQNTableSubscription service = new DuplexChannelFactory<IWCFQNTableSubscription>(new Tests(), new NetTcpBinding(), "net.tcp://localhost:8002/WCFQNTableSubscriptionService/").CreateChannel();
        service.Subscribe("Orders");
        service.TableChanged("Customers");
        service.TableChanged("Orders");
        // One-way callbacks arrive asynchronously, so this wait gives them time before heard is
        // checked.
        System.Threading.Thread.Sleep(1000);
        bool passed = heard == "Orders";
        Console.WriteLine(passed ? "1 passed, 0 failed" : "0 passed, 1 failed");
        return passed ? 0 : 1;
    }
}
