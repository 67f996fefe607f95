/*
 * Holds one module's IP address as a string in a value struct.
 */
using System.Xml.Serialization;

namespace QuaveVex
{
    public struct structModuleIP
    {
        public string IpAddress;
    }
}
