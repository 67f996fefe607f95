namespace VXI_11_DiscoveryLib
{
    public class InterfaceInfo
    {
        public string m_strInterfaceName;
        public string m_strIpAddress;
        public string m_strMacAddress;
        public string m_strSubnetMask;

        public InterfaceInfo()
        {
            m_strInterfaceName = string.Empty;
            m_strIpAddress = string.Empty;
            m_strMacAddress = string.Empty;
            m_strSubnetMask = string.Empty;
        }

        public InterfaceInfo(string Name, string IpAddress, string MacAddress)
        {
            m_strInterfaceName = Name;
            m_strIpAddress = IpAddress;
            m_strMacAddress = MacAddress;
            m_strSubnetMask = string.Empty;
        }

        public InterfaceInfo(string Name, string IpAddress, string MacAddress, string SubnetMask)
        {
            m_strInterfaceName = Name;
            m_strIpAddress = IpAddress;
            m_strMacAddress = MacAddress;
            m_strSubnetMask = SubnetMask;
        }
    }
}
