/*
 * Generates RSA key pairs as XML strings, then encrypts UTF-8 text to Base64 ciphertext and
 * decrypts it back. Callers pass the public-only XML to RSAEncrypt and the full XML to RSADecrypt,
 * with the same padding flag. Cryptographic failures are written into the ref error string instead
 * of being thrown.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace RSA
{
    public class RSATool
    {
        /// <summary>
        /// On CryptographicException the key strings keep their incoming values, so callers must
        /// check __sMessErr.
        /// </summary>
        public static void GenerateKeys(ref string __publicPrivateKeyXML, ref string __publicOnlyKeyXML, ref string __sMessErr, int _ikeySize = 1024)
        {
            try
            {
                using (var RSA = new RSACryptoServiceProvider(_ikeySize))//1024 11 Bit => "The data is too large to be Encrypted!", you Need 2048 for more caracter
                {
                    __publicPrivateKeyXML = RSA.ToXmlString(true); //Public and Private key
                    __publicOnlyKeyXML = RSA.ToXmlString(false);  //Public Only key
                }
            }
            catch (CryptographicException e)
            {
                __sMessErr = e.ToString();
            }
        }

        public static string RSAEncrypt(string _sDataToEncrypt, string _sPublicKeyXML, ref string __sMessErr, int _ikeySize = 1024, bool DoOAEPPadding = true)
        {
            try
            {
                // The size limit counts UTF-8 bytes: a 1024-bit key (128 bytes) allows 128 - 42 =
                // 86 bytes with OAEP or 128 - 11 = 117 without, and longer input ends in null.
                var _bDataToEncrypt = Encoding.UTF8.GetBytes(_sDataToEncrypt);
                byte[] _bEncryptedData;

                using (var RSA = new RSACryptoServiceProvider(_ikeySize))
                {
                    // The imported key replaces the constructor's, so the XML's modulus, not
                    // _ikeySize, sets the block size.
                    RSA.FromXmlString(_sPublicKeyXML);
                    _bEncryptedData = RSA.Encrypt(_bDataToEncrypt, DoOAEPPadding);
                }
                return Convert.ToBase64String(_bEncryptedData);
            }
            catch (CryptographicException e)
            {
                __sMessErr = e.ToString();
                return null;
            }


        }
        public static string RSADecrypt(string _sDataToDecryptBase64, string _sPrivateKeyXML, ref string __sMessErr, int _ikeySize = 1024, bool DoOAEPPadding = true)
        {
            try
            {
                var _baDataToDecrypt = Convert.FromBase64String(_sDataToDecryptBase64);
                byte[] _baDecryptedData;
                string _sDecryptedData;

                using (var RSA = new RSACryptoServiceProvider(_ikeySize))
                {
                    RSA.FromXmlString(_sPrivateKeyXML);
                    // The padding flag must match the one used by RSAEncrypt.
                    _baDecryptedData = RSA.Decrypt(_baDataToDecrypt, DoOAEPPadding);
                    _sDecryptedData = Encoding.UTF8.GetString(_baDecryptedData);
                }
                return _sDecryptedData;
            }
            catch (CryptographicException e)
            {
                __sMessErr = e.ToString();
                return null;
            }
        }
    }
}
