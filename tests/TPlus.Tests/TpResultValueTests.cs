/*
 * Checks which replies TpResultValue.Success accepts: null, a quoted value or a Ts/Code object
 * pass, while a code/message object fails.
 */
using Xunit;

namespace LanvoBex.TPlus.Tests
{
    public class TpResultValueTests
    {
        [Theory]
        [InlineData("null", true)]
        [InlineData("\"0001\"", true)]
        [InlineData("{\"Ts\":\"AAAAAAAB\",\"Code\":\"0001\"}", true)]
        [InlineData("{\"code\":\"EXSM0003\",\"message\":\"expired\"}", false)]
        public void Success_accepts_an_empty_reply_a_single_value_or_a_timestamp(string reply, bool success)
        {
            Assert.Equal(success, TpResultValue.Success(reply, out var result));
            // The out result is empty for all four replies.
            Assert.Equal("", result);
        }
    }
}
