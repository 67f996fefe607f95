namespace MpsUpgrade
{
    /// <summary>
    /// Result of one MN8116A's upgrade
    /// </summary>
    public enum eMpsUpgradeResult
    {
        MPS_UPGRADE_SUCCESS,
        MPS_UPGRADE_FAILURE,
        MPS_UPGRADE_CONNECT_ERROR,
        MPS_UPGRADE_CANCEL
    }

    /// <summary>
    /// One MN8116A of an upgrade: who it is, its versions and how its upgrade went
    /// </summary>
    public struct stMpsInfo
    {
        public string SerialNumber;
        public string SwitchBank;
        public string FpgaVer;
        public string SwVer;
        public eMpsUpgradeResult Result;
        public bool FpgaPass;
        public bool SwPass;
    }
}
