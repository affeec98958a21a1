/*
 * Example: logs a few calls into a RestMonitor, shows what a disabled and a full monitor drop,
 * then prints its figures and the records it copies out.
 */
using System;
using System.Collections.Generic;
using LANNOLIX.NetworkSystem;

var monitor = new RestMonitor { maxCount = 3 };
monitor.LogRequestData(Call("/users", "GET", "200"));
monitor.isEnabled = false;
monitor.LogRequestData(Call("/dropped", "GET", "200"));
Console.WriteLine($"disabled, count stays {monitor.count}");
monitor.isEnabled = true;
monitor.LogRequestData(Call("/orders", "POST", "201"));
monitor.LogRequestData(Call("/login", "POST", "401", "unauthorized"));
monitor.LogRequestData(Call("/overflow", "GET", "200"));
Console.WriteLine($"count {monitor.count}, byteSize {monitor.byteSize}, isFull {monitor.isFull}");
var requests = new List<RestRequestData>();
monitor.GetRequests(requests);
foreach(var request in requests) {
    Console.WriteLine(request);
}

static RestRequestData Call(string url, string method, string code, string error = null) =>
    new RestRequestData { requestUrl = url, requestDomain = "api.example.com", requestMethod = method,
        responseTime = 0.25f, responseCode = code, responseError = error, responseSize = 512 };
