/*
 * Holds one web service call's address, method, timing, status, error and payload size, and
 * estimates how many bytes the record takes. The estimate adds the UTF-16 byte counts of its
 * strings to fixed sizes for its numeric fields, and the result is computed lazily and cached in a
 * private field.
 */
using System;
using System.Text;
using JetBrains.Annotations;

namespace LANNOLIX.NetworkSystem
{
    /// <summary>
    /// struct to hold request data, used for performance debugging
    /// </summary>
    public struct RestRequestData
    {
        /// <summary>
        /// request data without query parameters 
        /// doing this so you can group results
        /// </summary>
        [PublicAPI] public string requestUrl;
        [PublicAPI] public string requestDomain;
        [PublicAPI] public string requestMethod;
        
        [PublicAPI] public float responseTime;
        //using string instead of code, so that it's easier to setup and articulate values
        [PublicAPI] public string responseCode;
        [PublicAPI] public string responseError;
        [PublicAPI] public long responseSize;

        [PublicAPI] public DateTime dateTime;

        private int _sizeOf;
        
        [PublicAPI] 
        public int sizeOf {
            get {
                // The numeric part alone adds up to 28 (a 4-byte float plus three 8-byte longs),
                // so 28 or less means not yet computed (default 0) or every counted string was
                // empty, and it is recalculated. Example: url "/a" (4), domain "x.io" (8), method
                // "GET" (6) and no error give 4+8+6+28 = 46, which is then kept.
                if(_sizeOf <= 28) {
                    _sizeOf = strSize(requestUrl) + 
                              strSize(requestDomain) + 
                              strSize(requestMethod) + 
                              sizeof(float) + 
                              sizeof(long) + 
                              strSize(responseError) + 
                              sizeof(long) + 
                              sizeof(long);
                }
                return _sizeOf;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        [PublicAPI]
        private int strSize(string str) {
            int size = 0;
            // Null and empty strings both count as 0 bytes; otherwise UTF-16 uses two bytes per
            // character and four per surrogate pair.
            if(!string.IsNullOrEmpty(str)) {
                size = Encoding.Unicode.GetByteCount(str);
            }
            return size;
        }

        public override string ToString()
        {
            return $"[RestRequestData url:{requestUrl}, domain:{requestDomain} method:{requestMethod}, time:{responseTime}, code:{responseCode}, error:{responseError}, size:{responseSize}";
        }
    }
}
