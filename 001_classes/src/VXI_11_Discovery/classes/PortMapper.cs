namespace VXI_11_DiscoveryLib
{
    #region RpcStruct

    struct RpcCallPacket
    {
        public uint xid;
        public uint type;
        public call_body cbody;
        public uint prgm;
        public uint vers;
        public uint proto;
        public uint port;
    }

    struct RpcReplyPacket
    {
        public uint xid;
        public uint type;
        public reply_body rbody;
        public uint port;
    }

    #region call_body

    enum auth_flavor : int
    {
        AUTH_NULL = 0,
        AUTH_UNIX = 1,
        AUTH_SHORT = 2,
        AUTH_DES = 3
    };

    struct call_body
    {
        public uint rpcvers;
        public uint prog;
        public uint vers;
        public uint proc;
        public opaque_auth cred;
        public opaque_auth verf;
    };

    struct opaque_auth
    {
        public auth_flavor flavor;
        public uint length;
    };

    #endregion

    #region reply_body

    struct reply_body
    {
        public uint replystate;
        public opaque_auth verf;
        public uint acceptstate;
    };

    #endregion

    #endregion
}
