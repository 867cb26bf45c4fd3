using System;
using Xunit;

namespace Fenbevel.Tests
{
    public class MessageEventParamsTests
    {
        [Fact]
        public void EachCodeGivesItsOwnText()
        {
            Assert.Equal("Ошибка чтения USB.",
                new MessageEventParams(MessageEventParams.Codes.SECTOR_READ_ERROR).GetMessage());
            Assert.Equal("Ошибка верификации.",
                new MessageEventParams(MessageEventParams.Codes.IC_VERIFY_FAIL).GetMessage());
            Assert.Equal("Действие отменено.",
                new MessageEventParams(MessageEventParams.Codes.BREAK_DONE).GetMessage());
            foreach (MessageEventParams.Codes code in Enum.GetValues(typeof(MessageEventParams.Codes)))
            {
                Assert.NotEqual("", new MessageEventParams(code).GetMessage());
            }
        }
    }
}
