/*
 * Settings of the USB code scanner. A USB scanner types its code as key strokes; keys that come
 * faster than DetectInterval milliseconds apart count as one scan. The scanner settings page reads
 * and changes the interval; nothing in the program installs a keyboard hook.
 */
namespace WinForm_Scaner
{
    public class ScanerHook
    {
        public class ScanerCodes
        {
            /// <summary>
            /// 扫码枪按键间隔判定时间(毫秒)
            /// </summary>
            public static int DetectInterval = 100;
        }
    }
}
