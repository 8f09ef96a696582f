/*
 * Tracks event subscriptions in two maps that all the methods share: one maps subscription ID to
 * scanner IP address, and the other is a renewal schedule sorted by the time each subscription
 * should be renewed. AddSubscription works out that time from the expiry text, stores the record
 * under a unique key and registers the operation ID with a ScannerEventReceiver. The removal
 * methods first collect schedule keys into a queue, then drop the entries from both maps and from
 * the receiver. Each instance also carries its own From ID for outgoing messages.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.Timers;
using System.Xml;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using Solvimex.Sdk.Scan.Event;
using Solvimex.Sdk.ScanEventService;
using Solvimex.Sdk.ScanService;

namespace Solvimex.Sdk.Scan.Subscription
{
    public class ScanSubscriptionManager
    {
        /// <summary>
        /// Milliseconds subtracted from duration-based expiries: 60000, which is one minute.
        /// </summary>
        public int ExpireMargin { get; set; } = 60000;
        public bool IsApplicationTerminate { get; set; }

        /// <summary>
        /// Generated once per instance, so every GetFromID call on that instance returns the same
        /// value.
        /// </summary>
        readonly private String _fromId = new UniqueId().ToString();
        
        private Dictionary<string, string> _scannerIpAddressDictionary = new Dictionary<string, string>();
        private SortedDictionary<DateTime, ScanSubscriptionInformation> _renewScheduleDictionary = new SortedDictionary<DateTime, ScanSubscriptionInformation>();

        /// <summary>
        /// True only when the text parses as an XML Schema duration such as PT1H. Null, and any
        /// text that SoapDuration.Parse rejects with RemotingException, give false.
        /// </summary>
        private bool IsDuration(String expire)
        {
            bool boolWork = false;

            try
            {
                if (expire == null)
                {
                    return boolWork;
                }
                SoapDuration.Parse(expire);
                boolWork = true;
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                boolWork = false;
            }

            return boolWork;
        }

        /// <summary>
        /// First treats the text as a duration added to the current time. If that parse throws
        /// RemotingException, it parses the text as an absolute XML Schema dateTime instead.
        /// </summary>
        private DateTime ConvertToDateTime(String expire)
        {
            DateTime now;
            try
            {
                now = DateTime.Now;
                now = now.Add(SoapDuration.Parse(expire));
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                return SoapDateTime.Parse(expire);
            }

            return now;
        }

        /// <summary>
        /// Example: an expiry of PT1H at 10:00:00 gives 11:00:00, and the one-minute margin moves
        /// it to 10:59:00. An absolute dateTime is used as it is, with no margin. Null gives
        /// DateTime.MaxValue, which sorts last.
        /// </summary>
        private DateTime GetNextDateTime(String expire)
        {
            //有効期限を取得できない場合は、最大値を返却
            DateTime dateTime = DateTime.MaxValue;
            if (expire == null)
            {
                return dateTime;
            }

            //期限から日時を取得
            dateTime = ConvertToDateTime(expire);

            //Durationの場合はマージンを差し引く
            if (IsDuration(expire))
            {
                dateTime = dateTime.AddMilliseconds(ExpireMargin * -1);
            }


            return dateTime;
        }

        // メソッド名：GetFromId
        // 処理概要：fromIDを返却する。
        // 戻り値：fromID
        // 引数：なし
        public string GetFromID()
        {
            return _fromId;
        }

        /// <summary>
        /// Keys no longer in the schedule are skipped. For each record found, the schedule entry,
        /// the subscription-to-IP entry and the receiver's event for the operation ID are removed.
        /// </summary>
        private void RemoveSubscription(Queue<DateTime> queue)
        {
            ScannerEventReceiver scannerEventReceiver = new ScannerEventReceiver();

            while (queue.Count > 0)
            {
                DateTime key = queue.Dequeue();
                ScanSubscriptionInformation subscriptionInformation = null;
                try
                {
                    subscriptionInformation = _renewScheduleDictionary[key];
                }
                catch (System.Collections.Generic.KeyNotFoundException)
                {
                   continue;
                }
                _renewScheduleDictionary.Remove(key);
                _scannerIpAddressDictionary.Remove(subscriptionInformation.SubscriptionID);
                scannerEventReceiver.RemoveScannerEvent(subscriptionInformation.OperationID);
            }
        }

        public void RemoveSubscriptionForSubscriptionID(string subscriptionId)
        {
            Queue<DateTime> keyQueue = new Queue<DateTime>(6);
            // Keys are gathered first because removing from the SortedDictionary while enumerating
            // it would throw InvalidOperationException.
            foreach(KeyValuePair<DateTime, ScanSubscriptionInformation> i in _renewScheduleDictionary)
            {
                if (subscriptionId.Equals(i.Value.SubscriptionID)) keyQueue.Enqueue(i.Key);
            }
            RemoveSubscription(keyQueue);
        }

        public ScanSubscriptionInformation[] GetSubscribeInformationForIpAddress(string ipAddress)
        {
            List<ScanSubscriptionInformation> subscriptionInformationList = new List<ScanSubscriptionInformation>();

            foreach(KeyValuePair<string, string> o in _scannerIpAddressDictionary)
            {
                if (ipAddress.Equals(o.Value))
                {
                    string subscriptionId = o.Key;
                    // Every schedule entry with this subscription ID is returned, in schedule
                    // order within each ID.
                    foreach(KeyValuePair<DateTime, ScanSubscriptionInformation> p in _renewScheduleDictionary)
                    {
                        ScanSubscriptionInformation subscriptionInformation = p.Value;
                        if (subscriptionId.Equals(subscriptionInformation.SubscriptionID))
                        {
                            subscriptionInformationList.Add(subscriptionInformation);
                        }
                    }
                }
            }
            return subscriptionInformationList.ToArray();
        }

        public void RemoveSubscriptionForIpAddress(string ipAddress)
        {
            Queue<DateTime> keyQueue = new Queue<DateTime>(6);

            foreach (KeyValuePair<string, string> o in _scannerIpAddressDictionary)
            {
                if (ipAddress.Equals(o.Value))
                {
                    string subscriptionId = o.Key;

                    foreach (KeyValuePair<DateTime, ScanSubscriptionInformation> p in _renewScheduleDictionary)
                    {
                        DateTime key = p.Key;
                        ScanSubscriptionInformation subscriptionInformation = p.Value;

                        // Only the earliest schedule entry for each subscription ID is queued,
                        // whereas the lookup above returns all of them.
                        if (subscriptionId.Equals(subscriptionInformation.SubscriptionID))
                        {
                            keyQueue.Enqueue(key);
                            break;
                        }
                    }
                }
            }

            RemoveSubscription(keyQueue);
        }

        public void AddSubscription(string ipAddress, ScanSubscriptionInformation subscribeInformation)
        {
            ScannerEventReceiver scannerEventReceiver = new ScannerEventReceiver();

            // Dictionary.Add throws ArgumentException if the subscription ID is already mapped,
            // and it does so before anything is scheduled.
            _scannerIpAddressDictionary.Add(subscribeInformation.SubscriptionID, ipAddress);
            DateTime nextDateTime = GetNextDateTime(subscribeInformation.Expire);

            // Moves the key back 1 ms at a time until it is free. For example, two subscriptions
            // both due at 10:59:00 are stored at 10:59:00 and 10:58:59.999.
            for (; _renewScheduleDictionary.ContainsKey(nextDateTime); nextDateTime = nextDateTime.AddMilliseconds(-1))
            {
            }

            _renewScheduleDictionary.Add(nextDateTime, subscribeInformation);
            scannerEventReceiver.AddScannerEvent(ipAddress, subscribeInformation.OperationID);
        }
    }

}
