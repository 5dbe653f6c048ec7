using System.Collections.Generic;
using Jaltavia.MsOffice;
using Xunit;

namespace EduClient.Tests
{
    public class MsOfficeTests
    {
        [Fact]
        public void NumbersWidenTheirFieldAndTooLongNumbersBecomeMemo()
        {
            var amount = new vfpField("amount", vfpTypeEnum.vfpDouble, 2, 0);
            var count = new vfpField("count", vfpTypeEnum.vftInt);
            var row = vfpAdapter.createRow(new List<vfpField> { amount, count });

            row.setValue("amount", "123.45");
            row.setValue("count", "");
            Assert.Equal("123.45", row.getValue("amount").ToString());
            Assert.Equal("0", row.getValue("count").ToString());
            Assert.Equal(" amount N(5,2) ", amount.ToString());
            Assert.Equal(" count I ", count.ToString());

            row.setValue("amount", "1234567890123456789");
            row.setValue("count", "1234567890");
            Assert.Equal("'1234567890123456789'", row.getValue("amount").ToString());
            Assert.Equal(" amount M ", amount.ToString());
            Assert.Equal(" count M ", count.ToString());
        }

        [Fact]
        public void TextIsQuotedCleanedAndCutAtTheFieldLimit()
        {
            var name = new vfpField("name", vfpTypeEnum.vfpSring, 1, 0);
            var time = new vfpField("time", vfpTypeEnum.vfpTime);
            var row = vfpAdapter.createRow(new List<vfpField> { name, time });

            row.setValue("name", "a'b,c中");
            row.setValue("time", "");
            Assert.Equal("'a?b?c中'", row.getValue("name").ToString());
            Assert.Equal(" name C(7) ", name.ToString());
            Assert.Equal("{^2000-01-01 00:00:00}", row.getValue("time").ToString());

            row.setValue("name", new string('x', 300));
            Assert.Equal("'[字数过长被截断]" + new string('x', 50) + "[...254个字符]'", row.getValue("name").ToString());
            Assert.Equal(" name C(254) ", name.ToString());
        }
    }
}
