namespace VXI_11_DiscoveryLib
{
    public class DeviceInfo
    {
        public string m_strIPAddress;
        public string m_strVersion;
        public string m_strManufacturer;
        public string m_strModel;
        public string m_strSerial;

        public DeviceInfo(string IPAddress, string Manufacture, string Model, string Serial, string Version)
        {
            m_strIPAddress = IPAddress;
            m_strManufacturer = Manufacture;
            m_strModel = Model;
            m_strSerial = Serial;
            m_strVersion = Version;
        }

    }
}
