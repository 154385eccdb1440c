using System;
using System.Management;

/// <summary>
/// 机器码组成部分
/// </summary>
public sealed class KeyParts
{
    /// <summary>
    /// CPU序列号
    /// </summary>
    /// <returns></returns>
    public string GetCpuId()
    {
        return Query(@"Win32_Processor", @"ProcessorId");
    }

    /// <summary>
    /// 主板序列号
    /// </summary>
    /// <returns></returns>
    public string GetMainboardSerial()
    {
        return Query(@"Win32_BaseBoard", @"SerialNumber");
    }

    /// <summary>
    /// The first instance's value; an empty string where WMI cannot be queried.
    /// </summary>
    private static string Query(string className, string property)
    {
        try
        {
            using (var searcher = new ManagementClass(className))
            {
                foreach (ManagementObject item in searcher.GetInstances())
                {
                    return Convert.ToString(item.Properties[property].Value).Trim();
                }
            }
        }
        catch (NotImplementedException)
        {
        }
        catch (ManagementException)
        {
        }
        return string.Empty;
    }
}
