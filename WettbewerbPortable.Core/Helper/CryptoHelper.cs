/*
 * Encrypts and decrypts password strings with RSA PKCS#1 v1.5, using a 4096-bit key when
 * administrator is true and a 2048-bit key otherwise. Both methods take the key pair from the
 * shared in-memory cache. Decryption therefore succeeds only for text that was encrypted in the
 * same process with the same flag.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using PCLCrypto;

namespace WettbewerbPortable.Core.Helper
{
    public static class CryptoHelper
    {
        /// <summary>
        /// One key pair per key length for the process, so a password encrypted here can be
        /// decrypted again.
        /// </summary>
        private static readonly ConcurrentDictionary<int, CryptographicKey> Schluesselpaare = new ConcurrentDictionary<int, CryptographicKey>();

        public static string EncryptPassword(string password, bool administrator)
        {
            var provider = WinRTCrypto.AsymmetricKeyAlgorithmProvider.OpenAlgorithm(AsymmetricAlgorithm.RsaPkcs1);
            var hashalgo = WinRTCrypto.HashAlgorithmProvider.OpenAlgorithm(HashAlgorithm.Sha1);
            int length = administrator ? 4096 : 2048;
            // GetOrAdd passes the length to CreateKeyPair as the key size. Under a race the
            // factory may run twice, but only one key pair is stored and returned to every caller.
            var keypair = Schluesselpaare.GetOrAdd(length, provider.CreateKeyPair);
            string publickeystring = Convert
                .ToBase64String(keypair
                    .ExportPublicKey(CryptographicPublicKeyBlobType.X509SubjectPublicKeyInfo));
            byte[] data = Encoding.UTF8.GetBytes(password);
            // PKCS#1 v1.5 limits the input to the key size in bytes minus 11. With 2048 bits that
            // is 245 UTF-8 bytes, giving 256 cipher bytes and 344 Base64 characters.
            byte[] encryptedData = WinRTCrypto.CryptographicEngine.Encrypt(keypair, data, null);
            return Convert.ToBase64String(encryptedData);
        }

        public static string DecryptPassword(string encpassword, bool administrator)
        {
            var provider = WinRTCrypto.AsymmetricKeyAlgorithmProvider.OpenAlgorithm(AsymmetricAlgorithm.RsaPkcs1);
            var hashalgo = WinRTCrypto.HashAlgorithmProvider.OpenAlgorithm(HashAlgorithm.Sha1);
            var length = administrator ? 4096 : 2048;
            var keypair = Schluesselpaare.GetOrAdd(length, provider.CreateKeyPair);
            byte[] data = Convert.FromBase64String(encpassword);
            byte[] clear = WinRTCrypto.CryptographicEngine.Decrypt(keypair, data, null);
            return Encoding.UTF8.GetString(clear, 0, clear.Length);
        }
    }
}
