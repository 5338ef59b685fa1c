/*
 * Opens and closes a caller-owned SerialPort from UI-style string settings and reports problems
 * through errInfo and a bool result. OpenPort closes the port if it is already open, applies the
 * name, baud rate, parity, data bits and stop bits, and then opens it. ClosePort closes the port
 * only when it is open.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.IO.Ports;

namespace Utils
{
    class SerialPortUtil
    {
        public static bool OpenPort(ref SerialPort comPort, ref string errInfo,
            string portName, string bandRate, string parity, string dataBits, string stopBits)
        {
            errInfo = "";
            // With no serial ports on the machine, the method returns false before touching
            // comPort.
            if (SerialPort.GetPortNames().Length == 0)
            {
                errInfo = "没有发现串口,请检查线路！";
                return false;
            }
            // The port is closed first because SerialPort does not allow PortName to change while
            // it is open; a failure here returns false with the exception message.
            if (comPort.IsOpen)
            {
                try
                {
                    //关闭时点击，则设置好端口，波特率后正常关闭端口
                    comPort.Close();
                }
                catch (Exception ex) { errInfo = ex.Message; return false; }
            }
            comPort.PortName = portName;
            // The Convert calls sit outside any try block, so non-numeric baud rate, data bits or
            // stop bits text throws to the caller instead of being reported in errInfo.
            comPort.BaudRate = Convert.ToInt32(bandRate);
            // The odd-parity and even-parity labels are matched exactly; any other text, including
            // empty, gives no parity.
            if (parity == "奇校验")
            {
                comPort.Parity = Parity.Odd;
            }
            else if (parity == "偶校验")
            {
                comPort.Parity = Parity.Even;
            }
            else
            {
                comPort.Parity = Parity.None;
            }
            comPort.DataBits = Convert.ToInt32(dataBits);
            // 1.5 maps explicitly to OnePointFive; other values are cast to the enum by number.
            // For example, "1" gives StopBits.One and "2" gives StopBits.Two.
            comPort.StopBits = Convert.ToDecimal(stopBits) == 1.5m ? StopBits.OnePointFive : (StopBits)Convert.ToDecimal(stopBits);
            //打开并发送提示
            try
            {
                comPort.Open();
            }
            catch (Exception ex) { errInfo = ex.Message; return false; }
            return true;
        }

        public static bool ClosePort(ref SerialPort comPort, ref string errInfo)
        {
            errInfo = "";
            // Closing a port that is not open is treated as success with an empty errInfo.
            if (comPort.IsOpen)
            {
                try
                {
                    comPort.Close();
                }
                catch (Exception ex) { errInfo = ex.Message; return false; }
            }
            return true;
        }
    }
}
