/*
 * Maps short command keys to full SCPI command strings through one shared dictionary. The static
 * constructor fills the dictionary once, before the first access to SCPI, and nothing else in the
 * class changes it. Most keys come in pairs: the plain key gives the setting header, and the same
 * key with a trailing question mark gives the query header. Lookups use the default Dictionary
 * comparer, so a key must match exactly, including case.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace QuaveVex
{
    public static class CommandSCPI
    {
        /// <summary>
        /// Runs once, before the first use of SCPI. Add throws on a repeated key, so a duplicated
        /// entry here makes the class unusable, and first access fails with
        /// TypeInitializationException.
        /// </summary>
        static CommandSCPI()
        {
            // With the default comparer, "*idn?" does not find "*IDN?". A missing key read through
            // the indexer throws KeyNotFoundException, while TryGetValue returns false.
            SCPI = new Dictionary<string, string>();
            // The entries starting with an asterisk are IEEE 488.2 common commands, so each key
            // maps to identical text.
            SCPI.Add("*CLS", "*CLS");
            SCPI.Add("*ESR?", "*ESR?");
            SCPI.Add("*IDN?", "*IDN?");
            // This shows the set and query pattern: "ADJREFCLK" gives the bare header, and
            // "ADJREFCLK?" gives the same header ending in the question mark that SCPI reads as a
            // query.
            SCPI.Add("ADJREFCLK", ":SYSTem:BASE:REFerence:FREQuency:ADJust");
            SCPI.Add("ADJREFCLK?", ":SYSTem:BASE:REFerence:FREQuency:ADJust?");
            // This is a query with no setting partner, so the key without the question mark is not
            // present.
            SCPI.Add("ADJREFCLKDEF?", ":SYSTem:BASE:REFerence:FREQuency:ADJust:DEFault?");
            SCPI.Add("BANDCALRESULT?", ":CALCulate:CALibration:BAND:RESult?");
            SCPI.Add("BEEP", ":SYSTem:BEEPer");
            SCPI.Add("BEEP?", ":SYSTem:BEEPer?");
            SCPI.Add("DATETIME", ":SYSTem:DATE");
            SCPI.Add("DATETIME?", ":SYSTem:DATE?");
            // Only the query form exists for this header, unlike the GPIB address and terminator
            // entries.
            SCPI.Add("DELM?", ":SYSTem:COMMunicate:GPIB:DELimiter?");
            SCPI.Add("DOMAINNAME", ":SYSTem:COMMunicate:NET:DNS:DOMain");
            SCPI.Add("DOMAINNAME?", ":SYSTem:COMMunicate:NET:DNS:DOMain?");
            SCPI.Add("FIRMCHECK?", ":SYSTem:BASE:UPDate:FIRMware:CHECk?");
            SCPI.Add("FIRMUPDATE", ":SYSTem:BASE:UPDate:FIRMware");
            SCPI.Add("FIRMUPDATE?", ":SYSTem:BASE:UPDate:FIRMware?");
            SCPI.Add("FREQREF?", ":SYSTem:BASE:REFerence:FREQuency?");
            SCPI.Add("FREQREFSOURCE?", ":SYSTem:BASE:REFerence:FREQuency:SOURce?");
            SCPI.Add("FTPUSER_LIST?", ":SYSTem:COMMunicate:NET:FTP:USER:CATalog?");
            SCPI.Add("FULLCALRESULT?", ":CALCulate:CALibration:FULL:RESult?");
            SCPI.Add("GPIBADDR", ":SYSTem:COMMunicate:GPIB:ADDR");
            SCPI.Add("GPIBADDR?", ":SYSTem:COMMunicate:GPIB:ADDR?");
            SCPI.Add("GPIBADDRALL", ":SYSTem:COMMunicate:GPIB:ADDR:ALL");
            SCPI.Add("GPIBADDRALL?", ":SYSTem:COMMunicate:GPIB:ADDR:ALL?");
            SCPI.Add("GTL", ":SYSTem:COMMunicate:GTL");
            SCPI.Add("HOSTNAME", ":SYSTem:COMMunicate:NET:DNS:HOST");
            SCPI.Add("HOSTNAME?", ":SYSTem:COMMunicate:NET:DNS:HOST?");
            // The CURRent headers for IPv4 and IPv6 are registered as queries only. The matching
            // STATic headers further down have both setting and query keys.
            SCPI.Add("IPV4_CURRENT_ADDR?", ":SYSTem:COMMunicate:NET:IPVFour:CURRent:IPADdress?");
            SCPI.Add("IPV4_CURRENT_DEFAULTGATEWAY?", ":SYSTem:COMMunicate:NET:IPVFour:CURRent:GIP?");
            SCPI.Add("IPV4_CURRENT_SUBNETMASK?", ":SYSTem:COMMunicate:NET:IPVFour:CURRent:SMASk?");
            SCPI.Add("IPV4_DNS_AUTO_SW", ":SYSTem:COMMunicate:NET:IPVFour:DNS:AUTO:ENABle");
            SCPI.Add("IPV4_DNS_AUTO_SW?", ":SYSTem:COMMunicate:NET:IPVFour:DNS:AUTO:ENABle?");
            SCPI.Add("IPV4_DNS_PRIMARY", ":SYSTem:COMMunicate:NET:IPVFour:DNS:PRIMary");
            SCPI.Add("IPV4_DNS_PRIMARY?", ":SYSTem:COMMunicate:NET:IPVFour:DNS:PRIMary?");
            SCPI.Add("IPV4_DNS_SECONDARY", ":SYSTem:COMMunicate:NET:IPVFour:DNS:SECondary");
            SCPI.Add("IPV4_DNS_SECONDARY?", ":SYSTem:COMMunicate:NET:IPVFour:DNS:SECondary?");
            SCPI.Add("IPV4_STATIC_ADDR_ALLMODULE", ":SYSTem:COMMunicate:NET:IPVFour:STATic:IPADdress");
            SCPI.Add("IPV4_STATIC_ADDR_ALLMODULE?", ":SYSTem:COMMunicate:NET:IPVFour:STATic:IPADdress?");
            SCPI.Add("IPV4_STATIC_DEFAULTGATEWAY", ":SYSTem:COMMunicate:NET:IPVFour:STATic:GIP");
            SCPI.Add("IPV4_STATIC_DEFAULTGATEWAY?", ":SYSTem:COMMunicate:NET:IPVFour:STATic:GIP?");
            SCPI.Add("IPV4_STATIC_SUBNETMASK", ":SYSTem:COMMunicate:NET:IPVFour:STATic:SMASk");
            SCPI.Add("IPV4_STATIC_SUBNETMASK?", ":SYSTem:COMMunicate:NET:IPVFour:STATic:SMASk?");
            SCPI.Add("IPV4_TYPE", ":SYSTem:COMMunicate:NET:IPVFour:ADDRess:TYPE");
            SCPI.Add("IPV4_TYPE?", ":SYSTem:COMMunicate:NET:IPVFour:ADDRess:TYPE?");
            SCPI.Add("IPV6_CURRENT_ADDR?", ":SYSTem:COMMunicate:NET:IPVSix:CURRent:IPADdress?");
            SCPI.Add("IPV6_CURRENT_DEFAULTROUTER?", ":SYSTem:COMMunicate:NET:IPVSix:CURRent:DEFRouter?");
            SCPI.Add("IPV6_CURRENT_LINK_LOCAL_ADDR?", ":SYSTem:COMMunicate:NET:IPVSix:CURRent:LOCaladdress?");
            SCPI.Add("IPV6_DNS_AUTO_SW", ":SYSTem:COMMunicate:NET:IPVSix:DNS:AUTO:ENABle");
            SCPI.Add("IPV6_DNS_AUTO_SW?", ":SYSTem:COMMunicate:NET:IPVSix:DNS:AUTO:ENABle?");
            SCPI.Add("IPV6_DNS_PRIMARY", ":SYSTem:COMMunicate:NET:IPVSix:DNS:PRIMary");
            SCPI.Add("IPV6_DNS_PRIMARY?", ":SYSTem:COMMunicate:NET:IPVSix:DNS:PRIMary?");
            SCPI.Add("IPV6_DNS_SECONDARY", ":SYSTem:COMMunicate:NET:IPVSix:DNS:SECondary");
            SCPI.Add("IPV6_DNS_SECONDARY?", ":SYSTem:COMMunicate:NET:IPVSix:DNS:SECondary?");
            SCPI.Add("IPV6_STATIC_ADDR_ALLMODULE", ":SYSTem:COMMunicate:NET:IPVSix:STATic:IPADdress");
            SCPI.Add("IPV6_STATIC_ADDR_ALLMODULE?", ":SYSTem:COMMunicate:NET:IPVSix:STATic:IPADdress?");
            SCPI.Add("IPV6_STATIC_DEFAULTROUTER", ":SYSTem:COMMunicate:NET:IPVSix:STATic:DEFRouter");
            SCPI.Add("IPV6_STATIC_DEFAULTROUTER?", ":SYSTem:COMMunicate:NET:IPVSix:STATic:DEFRouter?");
            SCPI.Add("IPV6_TYPE", ":SYSTem:COMMunicate:NET:IPVSix:ADDRess:TYPE");
            SCPI.Add("IPV6_TYPE?", ":SYSTem:COMMunicate:NET:IPVSix:ADDRess:TYPE?");
            SCPI.Add("IPVER", ":SYSTem:COMMunicate:NET:IPVersion");
            SCPI.Add("IPVER?", ":SYSTem:COMMunicate:NET:IPVersion?");
            SCPI.Add("KEYCHECK?", ":SYSTem:BASE:LICense:CHECk?");
            SCPI.Add("KEYINST", ":SYSTem:BASE:LICense:INSTall");
            // This has no query partner, like NETRESTART, KEYINST and GTL.
            SCPI.Add("LOGCLEAR", ":MMEMory:LOG:CLEar");
            SCPI.Add("LOGREAD?", ":MMEMory:LOG:LOAD?");
            SCPI.Add("LOGSIZE?", ":MMEMory:LOG:SIZE?");
            SCPI.Add("MACADDR?", ":SYSTem:COMMunicate:NET:HWADdress?");
            SCPI.Add("MFINFO?", ":SYSTem:INFormation:MAINframe?");
            SCPI.Add("MFPOWERONCNT?", ":SYSTem:INFormation:MAINframe:POWeron:COUNt?");
            SCPI.Add("MFSERIAL?", ":SYSTem:INFormation:MAINframe:DEVice:ID?");
            SCPI.Add("MFTEMP?", ":SYSTem:INFormation:MAINframe:TEMPerature?");
            SCPI.Add("MFTMCNT?", ":SYSTem:INFormation:MAINframe:RTIMe?");
            SCPI.Add("MFTRIGPORT?", ":ROUTe:TRIGger:PORT?");
            SCPI.Add("NETRESTART", ":SYSTem:COMMunicate:NET:RESTart");
            SCPI.Add("PORTSETTING?", ":SYSTem:COMMunicate:NET:PORT:SETTing?");
            SCPI.Add("SYSINFO?", ":SYSTem:INFormation?");
            SCPI.Add("SYSPLUGCNT?", ":SYSTem:INFormation:PLUG:COUNt?");
            SCPI.Add("SYSPOWERONCNT?", ":SYSTem:INFormation:POWeron:COUNt?");
            SCPI.Add("SYSSEL?", ":INSTrument?");
            SCPI.Add("SYSSERIAL?", ":SYSTem:INFormation:DEVice:ID?");
            SCPI.Add("SYSSLOT?", ":SYSTem:INFormation:SLOT?");
            // This key contains a colon but is matched only as its whole literal text.
            SCPI.Add("SYST:LANG?", ":SYSTem:LANGuage?");
            SCPI.Add("SYSTEMP?", ":SYSTem:INFormation:TEMPerature?");
            SCPI.Add("SYSTEST?", ":SYSTem:SELF:TEST?");
            SCPI.Add("SYSTMCNT?", ":SYSTem:INFormation:RTIMe?");
            SCPI.Add("SYSVER?", ":SYSTem:VERSion?");
            SCPI.Add("TRM", ":SYSTem:COMMunicate:GPIB:TERMinator");
            SCPI.Add("TRM?", ":SYSTem:COMMunicate:GPIB:TERMinator?");
            // These entries sit out of alphabetical order, which has no effect on Dictionary
            // lookups.
            SCPI.Add("MAINTE_DDTST?", ":MAINtenance:FRAMework:DDTSt?");
            SCPI.Add("DSIZE?", ":MMEMory:SIZe?");
        }
        /// <summary>
        /// The private setter stops other code from replacing the dictionary. The Dictionary itself
        /// stays mutable, so callers can still add or remove entries.
        /// </summary>
        public static Dictionary<string, string> SCPI { get; private set; }
    }
}
