/*
 * Shows that AppendFormatSafe appends a format it cannot parse verbatim instead of throwing, and
 * returns the same builder for chaining.
 */
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void MalformedFormatIsAppendedAsItIs()
        {
            var builder = new StringBuilder("ViewerGUID: ");
            Assert.Same(builder, builder.AppendFormatSafe("'{0'", "v1"));
            Assert.Equal("ViewerGUID: '{0'", builder.ToString());
        }
    }
}
