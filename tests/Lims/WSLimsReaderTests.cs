/*
 * Checks that building a WSLimsReader leaves the process-wide certificate validation callback of
 * ServicePointManager unchanged.
 */
using System;
using System.Net;
using SybeRen;
using Xunit;

namespace Tests.Lims
{
    public class WSLimsReaderTests
    {
        [Fact]
        public void AllowingInvalidCertificatesLeavesOtherConnectionsChecked()
        {
            var before = ServicePointManager.ServerCertificateValidationCallback;
            // Built with its last argument true, the reader still must not replace the callback
            // that every other connection shares.
            new WSLimsReader(new Uri("https://127.0.0.1:8090"), "anna", "secret", 10, 2019, true);
            Assert.Same(before, ServicePointManager.ServerCertificateValidationCallback);
        }
    }
}
