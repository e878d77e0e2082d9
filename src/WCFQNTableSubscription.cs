/*
 * Duplex WCF service: clients subscribe to one table name, and each reported change is pushed back
 * to every subscriber of that exact name. Subscriptions live as handlers on a static event shared
 * across all service instances.
 */
using System;
using System.ServiceModel;

namespace wcfService
{
    public interface ITableChangedCallback
    {
        [OperationContract(IsOneWay = true)]
        void OnTableChanged(string tableName);
    }

    [ServiceContract(CallbackContract = typeof(ITableChangedCallback))]
    public interface IWCFQNTableSubscription
    {
        [OperationContract]
        void Subscribe(string tableName);

        [OperationContract]
        void TableChanged(string tableName);
    }

    public class WCFQNTableSubscription : IWCFQNTableSubscription
    {
        static event Action<string> Changed;

        public void Subscribe(string tableName)
        {
            ITableChangedCallback callback = OperationContext.Current.GetCallbackChannel<ITableChangedCallback>();
            // Matching is ordinal and case-sensitive.
            Action<string> handler = changed => { if (changed == tableName) callback.OnTableChanged(changed); };
            Changed += handler;
            // Without this unhook the static event would keep calling a closed channel.
            OperationContext.Current.InstanceContext.Closed += (sender, e) => Changed -= handler;
        }

        public void TableChanged(string tableName)
        {
            Changed?.Invoke(tableName);
        }
    }
}
