/*
 * Stand-in for the YT88 USB dongle (SoftKeyYT88Helper.SoftKeyYT88), a device: no dongle is ever
 * present. FindPort finds none and every read, write or query answers with the non-zero status
 * that the callers take as "no device" (they treat 0 as success), so the licence checks stay in
 * force. Only the members the program calls are here.
 */
using System.Text;

namespace SoftKeyYT88Helper
{
    public class SoftKeyYT88
    {
        /// <summary>
        /// 未找到加密锁（SoftAuthUtil.WrData 把返回值转成 byte，低字节也不为0）
        /// </summary>
        public const int NoDevice = -92;

        /// <summary>
        /// 查找第 start 个加密锁；找不到时返回非0，KeyPath 不变
        /// </summary>
        public int FindPort(int start, ref string KeyPath)
        {
            return NoDevice;
        }

        public int GetID(ref int id_1, ref int id_2, string KeyPath)
        {
            return NoDevice;
        }

        public int GetProduceDate(ref string OutDate, string KeyPath)
        {
            return NoDevice;
        }

        public int YRead(ref byte OutData, short Address, string HKey, string LKey, string KeyPath)
        {
            return NoDevice;
        }

        public int YReadString(ref string outstring, short Address, byte mylen, string HKey, string LKey, string KeyPath)
        {
            return NoDevice;
        }

        public int YWrite(byte InData, int Address, string HKey, string LKey, string KeyPath)
        {
            return NoDevice;
        }

        public int YWriteString(string InString, int Address, string HKey, string LKey, string KeyPath)
        {
            return NoDevice;
        }

        /// <summary>
        /// 字符串按ANSI编码的字节数
        /// </summary>
        public static int lstrlenA(string InString)
        {
            return InString == null ? 0 : Encoding.Default.GetByteCount(InString);
        }
    }
}
