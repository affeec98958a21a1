/*
 * Implements IRestMonitor: keeps call records in arrival order while enabled and below its limits
 * on record count and estimated bytes, and writes each kept record to the console when verbose.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace LANNOLIX.NetworkSystem
{
    public class RestMonitor : IRestMonitor
    {
        private readonly List<RestRequestData> _requests = new List<RestRequestData>();
        private int _byteSize;

        [PublicAPI] public bool isEnabled {get;set;} = true;

        [PublicAPI] public bool verboseLogging { get; set; }

        [PublicAPI] public bool isFull => count >= maxCount || byteSize >= maxBytes;

        [PublicAPI] public int maxCount {get;set;} = 1000;

        [PublicAPI] public int count => _requests.Count;

        [PublicAPI] public int maxBytes {get;set;} = 1048576;

        [PublicAPI] public int byteSize => _byteSize;

        [PublicAPI]
        public void GetRequests(List<RestRequestData> refRequests) {
            refRequests.AddRange(_requests);
        }

        [PublicAPI]
        public void LogRequestData(RestRequestData restRequestData) {
            if(!isEnabled || isFull) {
                return;
            }
            _byteSize += restRequestData.sizeOf;
            _requests.Add(restRequestData);
            if(verboseLogging) {
                Console.WriteLine(restRequestData);
            }
        }

        [PublicAPI]
        public void Clear() {
            _requests.Clear();
            _byteSize = 0;
        }
    }
}
