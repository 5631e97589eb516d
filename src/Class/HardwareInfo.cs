using System;
using System.IO;
using System.Management;

namespace POS.Class
{
    /// <summary>
    /// Processor and disk ids for the enrolment key. WMI answers on Windows; where it cannot
    /// (Mono), the machine id of the system stands in for both.
    /// </summary>
    public class HardwareInfo
    {
        public static string GetProcessorId()
        {
            return Query("select ProcessorId from Win32_Processor", "ProcessorId");
        }

        public static string GetHDDSerialNo()
        {
            return Query("select SerialNumber from Win32_PhysicalMedia", "SerialNumber");
        }

        static string Query(string wql, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wql))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        object v = mo[property];
                        if (v != null && v.ToString().Trim().Length > 0)
                            return v.ToString().Trim();
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                return File.ReadAllText("/etc/machine-id").Trim().ToUpperInvariant();
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
