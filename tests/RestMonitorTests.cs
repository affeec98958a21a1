/*
 * Tests of RestMonitor: keeping records in order with their count and bytes, dropping them while
 * disabled or full, clearing, and verbose console output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace LANNOLIX.NetworkSystem.Tests
{
    /// <summary>
    /// Checks RestMonitor only through its count, byte total and copied records, using bare GET
    /// records built by Call. Each test builds its own monitor, so no state is shared between
    /// tests.
    /// </summary>
    public class RestMonitorTests
    {
        private static RestRequestData Call(string url) => new RestRequestData { requestUrl = url, requestMethod = "GET" };

        [Fact]
        public void KeepsRecordsInOrderWithCountAndBytes() {
            var monitor = new RestMonitor();
            monitor.LogRequestData(Call("/a"));
            monitor.LogRequestData(Call("/bcd"));
            var requests = new List<RestRequestData>();
            monitor.GetRequests(requests);
            Assert.Equal(2, monitor.count);
            // The expected total is the sum of each record's own sizeOf, so this holds whatever
            // sizes RestRequestData computes.
            Assert.Equal(Call("/a").sizeOf + Call("/bcd").sizeOf, monitor.byteSize);
            Assert.Equal(new[] { "/a", "/bcd" }, requests.ConvertAll(r => r.requestUrl));
        }

        [Fact]
        public void DisabledMonitorDropsRecord() {
            var monitor = new RestMonitor { isEnabled = false };
            monitor.LogRequestData(Call("/a"));
            Assert.Equal(0, monitor.count);
        }

        /// <summary>
        /// Each row leaves one limit at its default and sets the other so the first record reaches
        /// it: maxCount 1 after one record, or maxBytes 1 once that record's sizeOf is added.
        /// </summary>
        [Theory]
        [InlineData(1, 1048576)]
        [InlineData(1000, 1)]
        public void FullMonitorDropsNextRecord(int maxCount, int maxBytes) {
            var monitor = new RestMonitor { maxCount = maxCount, maxBytes = maxBytes };
            monitor.LogRequestData(Call("/a"));
            // This call returns early because isFull is checked before adding, so only the first
            // record is kept.
            monitor.LogRequestData(Call("/b"));
            Assert.Equal(1, monitor.count);
        }

        [Fact]
        public void ClearEmptiesMonitor() {
            var monitor = new RestMonitor();
            monitor.LogRequestData(Call("/a"));
            monitor.Clear();
            Assert.Equal(0, monitor.count);
            Assert.Equal(0, monitor.byteSize);
        }

        [Fact]
        public void VerboseLoggingWritesRecordText() {
            // Console output goes to a StringWriter and is put back in finally, so a failing call
            // cannot leave later tests writing into it.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try {
                new RestMonitor { verboseLogging = true }.LogRequestData(Call("/a"));
            } finally {
                Console.SetOut(console);
            }
            // Trim strips the line ending that Console.WriteLine adds after the record text.
            Assert.Equal(Call("/a").ToString(), output.ToString().Trim());
        }
    }
}
