using System.IO;
using Com.XmlOp;
using Xunit;

namespace EleInvoicePrint.Tests
{
    public class XmlHelperTests
    {
        [Fact]
        public void UpdateCreatesMissingNodeThenUpdatesItAndGetReadsIt()
        {
            string dir = TestUtil.NewDir();
            File.WriteAllText(Path.Combine(dir, "cfg.xml"), "<Config><App></App></Config>");

            Assert.True(XmlHelper.UpdateXmlNodeVal(dir, "cfg.xml", "/Config/App/", "Port", "COM1"));
            Assert.Equal("COM1", XmlHelper.GetXmlNodeVal(dir, "cfg.xml", "/Config/App/", "Port"));
            Assert.True(XmlHelper.UpdateXmlNodeVal(dir, "cfg.xml", "/Config/App/", "Port", "COM2"));
            Assert.Equal("COM2", XmlHelper.GetXmlNodeVal(Path.Combine(dir, "cfg.xml"), "/Config/App/", "Port"));
            Assert.Equal(string.Empty, XmlHelper.GetXmlNodeVal(Path.Combine(dir, "cfg.xml"), "/Config/App/", "Baud"));

            Assert.True(XmlHelper.RemoveXmlNode(Path.Combine(dir, "cfg.xml"), "/Config/App", "Port"));
            Assert.Equal(string.Empty, XmlHelper.GetXmlNodeVal(Path.Combine(dir, "cfg.xml"), "/Config/App/", "Port"));
            Assert.False(XmlHelper.RemoveXmlNode(Path.Combine(dir, "cfg.xml"), "/Nothing", "Port"));
        }
    }
}
