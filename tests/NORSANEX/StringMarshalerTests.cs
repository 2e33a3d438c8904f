/*
 * Round-trips "héllo" through the UTF-16 marshaler, freeing the native block in finally even if
 * the assertion fails.
 */
using NORSANEX.CSharp.Runtime.InteropServices.Marshalers;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    public class StringMarshalerTests
    {
        [Fact]
        public void StringMarshaledToNativeIsReadBackInTheMarshalersEncoding()
        {
            // This GetInstance returns ICustomMarshaler, so the explicitly implemented methods can
            // be called without a cast.
            var marshaler = UTF16StringMarshaler.GetInstance(null);
            var block = marshaler.MarshalManagedToNative("h\u00e9llo");
            try { Assert.Equal("h\u00e9llo", marshaler.MarshalNativeToManaged(block)); }
            finally { marshaler.CleanUpNativeData(block); }
        }
    }
}
