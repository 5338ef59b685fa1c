/*
 * Form1.Load.cs imports the namespace NormalProc and names NormalProc.Message in a using alias that
 * keeps `Message` from meaning System.Windows.Forms.Message there; nothing calls a member of it.
 */
namespace NormalProc
{
    public class Message
    {
    }
}
