using System.IO.Ports;
using Utils;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class SerialPortUtilTests
    {
        [Fact]
        public void OpenPortReportsAMissingOrBadPortWithoutThrowing()
        {
            var port = new SerialPort();
            string err = null;
            bool ok = SerialPortUtil.OpenPort(ref port, ref err, "/dev/eleinvo-none", "9600", "奇校验", "8", "1");
            Assert.False(ok);
            Assert.False(string.IsNullOrEmpty(err));
            Assert.False(port.IsOpen);
        }
    }
}
