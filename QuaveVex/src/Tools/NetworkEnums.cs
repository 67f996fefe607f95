namespace QuaveVex
{
    /// <summary>
    /// IPv4 address type (IPV4_TYPE: 1 = DHCP, 0 = STATIC)
    /// </summary>
    public enum enDhcp
    {
        Dhcp_Disable = 0,
        Dhcp_Enable = 1
    }

    /// <summary>
    /// IPv6 address type (IPV6_TYPE: 0 = STATIC, 1 = RA_EUI64, 2 = RA_RANDOM, 3 = DHCPV6)
    /// </summary>
    public enum enDhcpV6
    {
        Dhcp6_Disable = 0,
        Dhcp6_StateLess = 1,
        Dhcp6_StateFul = 2,
        Dhcp6_PDonly = 3
    }

    /// <summary>
    /// DNS address from the network (IPV4_DNS_AUTO_SW / IPV6_DNS_AUTO_SW: 1 = ON, 0 = OFF)
    /// </summary>
    public enum enDnsUse
    {
        Invalid = 0,
        Effective = 1
    }
}
