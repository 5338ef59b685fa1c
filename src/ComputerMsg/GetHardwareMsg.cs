/*
 * Facts about this computer: the CPU id and whether it is a virtual machine come from WMI
 * (System.Management), as on Windows; MAC and IPv4 addresses and ports in use come from
 * System.Net.NetworkInformation. Where WMI is not there (Mono), the CPU id is "unknow" and the
 * machine counts as not virtual, which is what the WMI queries answer when they find nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ComputerMsg
{
    public class GetHardwareMsg
    {
        /// <summary>
        /// 端口协议类型
        /// </summary>
        public enum PortType
        {
            TCP,
            UDP,
        }

        /// <summary>
        /// 获取CPU序列号，获取失败时返回 "unknow"
        /// </summary>
        public string GetCpuID()
        {
            try
            {
                string cpuId = string.Empty;
                using (ManagementClass mc = new ManagementClass("Win32_Processor"))
                using (ManagementObjectCollection moc = mc.GetInstances())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        object id = mo.Properties["ProcessorId"].Value;
                        if (id != null && id.ToString().Trim().Length > 0)
                        {
                            cpuId = id.ToString().Trim();
                            break;
                        }
                    }
                }
                return cpuId.Length > 0 ? cpuId : "unknow";
            }
            catch (Exception ex)
            {
                Console.WriteLine("获取CPU序列号失败：" + ex.Message);
                return "unknow";
            }
        }

        /// <summary>
        /// 是否运行在虚拟机中（按WMI查询到的电脑制造商和型号判断）
        /// </summary>
        public static bool IsRunInVirtualMachine()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Manufacturer, Model FROM Win32_ComputerSystem"))
                using (ManagementObjectCollection moc = searcher.Get())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        string manufacturer = (mo["Manufacturer"] ?? "").ToString().ToLower();
                        string model = (mo["Model"] ?? "").ToString().ToLower();
                        if (manufacturer.Contains("vmware") || manufacturer.Contains("xen") || manufacturer.Contains("qemu")
                            || (manufacturer.Contains("microsoft corporation") && model.Contains("virtual"))
                            || model.Contains("virtualbox") || model.Contains("vmware") || model.Contains("kvm"))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("虚拟机检查失败：" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 获取本机第一块物理网卡的MAC地址，格式如 00-1A-2B-3C-4D-5E，没有时返回空字符串
        /// </summary>
        public static string GetMacAddressByNetworkInformation()
        {
            foreach (NetworkInterface ni in PhysicalInterfaces())
            {
                byte[] bytes = ni.GetPhysicalAddress().GetAddressBytes();
                return string.Join("-", bytes.Select(b => b.ToString("X2")));
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取本机所有物理网卡的MAC地址（不带分隔符）
        /// </summary>
        public static List<string> GetMacListByNetworkInterface()
        {
            return PhysicalInterfaces().Select(ni => ni.GetPhysicalAddress().ToString()).Distinct().ToList();
        }

        /// <summary>
        /// 获取本机当前在用的IPv4地址
        /// </summary>
        public static List<string> getCurInuseIpv4List()
        {
            List<string> ipList = new List<string>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation addr in ni.GetIPProperties().UnicastAddresses)
                {
                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(addr.Address)
                        && !ipList.Contains(addr.Address.ToString()))
                    {
                        ipList.Add(addr.Address.ToString());
                    }
                }
            }
            return ipList;
        }

        /// <summary>
        /// 端口是否已被占用
        /// </summary>
        public static bool portInUse(int port, PortType type)
        {
            IPGlobalProperties props = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] listeners = type == PortType.TCP ? props.GetActiveTcpListeners() : props.GetActiveUdpListeners();
            return listeners.Any(ep => ep.Port == port);
        }

        /// <summary>
        /// 有MAC地址的非回环、非隧道网卡，已连接的在前
        /// </summary>
        private static IEnumerable<NetworkInterface> PhysicalInterfaces()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Where(ni =>
                ni.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel
                && ni.GetPhysicalAddress().GetAddressBytes().Length == 6
                && ni.GetPhysicalAddress().GetAddressBytes().Any(b => b != 0))
                .OrderBy(ni => ni.OperationalStatus == OperationalStatus.Up ? 0 : 1);
        }
    }
}
