namespace NCiphers.Hashing
{
    public enum HashAlgorithms
    {
        None,

        //MD family
        MD2,
        MD4,
        MD5,

        //SHA family
        SHA1,
        SHA224,
        SHA256,
        SHA384,
        SHA512,

        //Other
        Tiger,
        Whirlpool,

        //RipeMD family
        RipeMD128 = 12,
        RipeMD160,
        RipeMD256,
        RipeMD320,

        //GOST
        GOST
    }
}
