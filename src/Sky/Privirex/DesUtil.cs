// The game's frame cipher (absent from src): DES-CBC, PKCS7 padding, key and IV held here; the server stand-in uses this class too.
using System.Security.Cryptography;
using System.Text;

namespace Sky.Privirex
{
    public static class DesUtil
    {
        const string Key = "k7Rv2pQx";
        const string IV = "n4Tz8wLc";

        public static byte[] Encrypt(byte[] data)
        {
            using (DES des = Create())
                return des.EncryptCbc(data, Encoding.ASCII.GetBytes(IV));
        }

        public static byte[] Decrypt(byte[] data)
        {
            using (DES des = Create())
                return des.DecryptCbc(data, Encoding.ASCII.GetBytes(IV));
        }

        static DES Create()
        {
            DES des = DES.Create();
            des.Key = Encoding.ASCII.GetBytes(Key);
            return des;
        }
    }
}
