using System;
using System.Text;
using PCLCrypto;

namespace WettbewerbPortable.Core.Helper
{
    public static class CryptoHelper
    {
        public static string EncryptPasssword(string password, bool administrator)
        {
            var provider = WinRTCrypto.AsymmetricKeyAlgorithmProvider.OpenAlgorithm(AsymmetricAlgorithm.RsaPkcs1);
            var hashalgo = WinRTCrypto.HashAlgorithmProvider.OpenAlgorithm(HashAlgorithm.Sha1);
            int length = administrator ? 512 : 236;
            var keypair = provider.CreateKeyPair(length);
            string publickeystring = Convert
                .ToBase64String(keypair
                    .ExportPublicKey(CryptographicPublicKeyBlobType.X509SubjectPublicKeyInfo));
            byte[] data = Encoding.UTF8.GetBytes(password);
            byte[] signature = null;
            byte[] encryptedData = WinRTCrypto.CryptographicEngine.Encrypt(keypair, data, signature);
            string encrypted = Convert.ToBase64String(encryptedData);
            return encrypted;
        }

        public static string DecryptPassword(string encpassword, bool administrator)
        {
            var provider = WinRTCrypto.AsymmetricKeyAlgorithmProvider.OpenAlgorithm(AsymmetricAlgorithm.RsaPkcs1);
            var hashalgo = WinRTCrypto.HashAlgorithmProvider.OpenAlgorithm(HashAlgorithm.Sha1);
            var length = administrator ? 512 : 236;
            var keypair = provider.CreateKeyPair(length);
            byte[] data = Convert.FromBase64String(encpassword);
            byte[] signature = null;
            byte[] clear = WinRTCrypto.CryptographicEngine.Decrypt(keypair, data, signature);
            string decrypted = Encoding.UTF8.GetString(clear, 0, clear.Length);
            return decrypted;
        }
    }
}
