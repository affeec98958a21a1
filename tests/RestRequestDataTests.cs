/*
 * Tests of RestRequestData: the byte estimate, how strings count, when the estimate is kept, and
 * the text form.
 */
using Xunit;

namespace LANNOLIX.NetworkSystem.Tests
{
    /// <summary>
    /// Pins RestRequestData.sizeOf and ToString to fixed expected values, so any change to the byte
    /// estimate or the text form fails here.
    /// </summary>
    public class RestRequestDataTests
    {
        [Fact]
        public void SizeOfAddsStringBytesToNumericFields() {
            var data = new RestRequestData { requestUrl = "/a", requestDomain = "x.io", requestMethod = "GET" };
            // The expected 46 is the empty record's 28 plus two bytes for each of the nine
            // characters in "/a", "x.io" and "GET": 28 + 2 × 9.
            Assert.Equal(46, data.sizeOf);
        }

        [Fact]
        public void NullAndEmptyCountZeroAndSurrogatePairCountsFour() {
            var data = new RestRequestData { requestUrl = "\U0001F600", requestDomain = "", requestMethod = null };
            // The emoji is two UTF-16 chars, giving 28 + 4 = 32, while the empty and null strings
            // add nothing.
            Assert.Equal(32, data.sizeOf);
        }

        [Fact]
        public void SizeOfIsKeptAbove28AndRecomputedAtOrBelow() {
            var data = new RestRequestData();
            Assert.Equal(28, data.sizeOf);
            data.requestUrl = "/a";
            Assert.Equal(32, data.sizeOf);
            data.requestUrl = "/abc";
            // Once sizeOf has gone above 28 it is expected to stay 32, even though "/abc" is
            // longer than "/a".
            Assert.Equal(32, data.sizeOf);
        }

        [Fact]
        public void ToStringGivesFields() {
            var data = new RestRequestData { requestUrl = "/a", requestDomain = "x.io", requestMethod = "GET",
                responseTime = 2, responseCode = "404", responseError = "missing", responseSize = 7 };
            Assert.Equal("[RestRequestData url:/a, domain:x.io method:GET, time:2, code:404, error:missing, size:7", data.ToString());
        }
    }
}
