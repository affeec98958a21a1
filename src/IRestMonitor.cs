/*
 * Defines a collector of call records with on/off and verbose switches, limits on record count and
 * estimated bytes, adding a record, copying records into a caller-supplied list, and clearing.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace LANNOLIX.NetworkSystem
{
    public interface IRestMonitor
    {
        [PublicAPI] bool isEnabled {get;set;}

        [PublicAPI] bool verboseLogging { get; set; }
        
        [PublicAPI] bool isFull { get; }

        [PublicAPI] int maxCount {get;set;}
        
        [PublicAPI] int count {get;}
        
        [PublicAPI] int maxBytes {get;set;}
        
        [PublicAPI] int byteSize {get;}
        
        [PublicAPI] void GetRequests(List<RestRequestData> refRequests);
        
        [PublicAPI] void LogRequestData(RestRequestData restRequestData);
        
        [PublicAPI] void Clear();
    }

    /// <summary>
    /// Each category's value is the first status code of its hundreds range, such as 400 for
    /// ClientError; None is 0.
    /// </summary>
    public enum ResponseCodeType
    {
        None = 0,
        Success = 200,
        Redirect = 300,
        ClientError = 400,
        ServerError = 500,
    }
}
