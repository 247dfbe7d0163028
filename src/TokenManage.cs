/*
 * Holds RSA key strings; loadedRSA is passed to every V2 client constructed in Request.
 */
namespace LanvoBex.TPlus
{
    public class TokenManage
    {
        public static string loadedRSA = "<RSA_PRIVATE_KEY>";
        public static string loadedRSAp8 = "<RSA_PRIVATE_KEY_PKCS8>";
    }
}
