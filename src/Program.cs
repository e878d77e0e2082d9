/*
 * Hosts the subscription service in a console process: it opens a ServiceHost on TCP and HTTP base
 * addresses, blocks until Enter is pressed, then closes the host. StartService must run before
 * StopService because both share the static host.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using wcfService;


namespace Server
{
    class Program
    {
        /// <summary>
        /// Null until StartService assigns it, so StopService would throw if it ran first.
        /// </summary>
        internal static ServiceHost myServiceHost;

        static void Main(string[] args)
        {
            StartService();

            //Stop the service.
            Console.ReadLine();
            StopService();
        }

        internal static void StartService()
        {
            // this defines our URI to get the HTTP callback 
            Uri httpBaseAddress = new Uri("http://localhost:8087/WCFQNTableSubscriptionService/");
            Uri tcpBaseAddress = new Uri("net.tcp://localhost:8002/WCFQNTableSubscriptionService/");
            Uri perBaseAddress = new Uri("net.pipe://localhost/MyPipe1");

            Uri[] baseAddresses = { tcpBaseAddress, httpBaseAddress };
            //Host the service.
            myServiceHost = new ServiceHost(typeof(wcfService.WCFQNTableSubscription), baseAddresses);

            myServiceHost.Open();
        }

        internal static void StopService()
        {
            //Close the ServiceHost.
            if (myServiceHost.State != CommunicationState.Closed)
            {
                myServiceHost.Close();
            }
        }
    }
}
