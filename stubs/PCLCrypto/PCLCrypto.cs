// Replacement of the PCLCrypto members that WettbewerbPortable.Core's CryptoHelper calls,
// doing RSA PKCS#1 with System.Security.Cryptography. Not the PCLCrypto package.
using System;
using System.Security.Cryptography;

namespace PCLCrypto
{
    public enum AsymmetricAlgorithm { RsaPkcs1 }

    public enum HashAlgorithm { Sha1 }

    public enum CryptographicPublicKeyBlobType { X509SubjectPublicKeyInfo }

    public static class WinRTCrypto
    {
        public static AsymmetricKeyAlgorithmProvider AsymmetricKeyAlgorithmProvider { get; } = new AsymmetricKeyAlgorithmProvider();
        public static HashAlgorithmProvider HashAlgorithmProvider { get; } = new HashAlgorithmProvider();
        public static CryptographicEngine CryptographicEngine { get; } = new CryptographicEngine();
    }

    public class AsymmetricKeyAlgorithmProvider
    {
        /// <summary>
        /// Ignores the algorithm and returns this provider, unlike PCLCrypto, which opens one per
        /// algorithm; every key here is RSA with PKCS#1 padding.
        /// </summary>
        public AsymmetricKeyAlgorithmProvider OpenAlgorithm(AsymmetricAlgorithm algorithm) => this;

        public CryptographicKey CreateKeyPair(int keySize)
        {
            RSA rsa = RSA.Create();
            rsa.KeySize = keySize;
            return new CryptographicKey(rsa);
        }
    }

    public class CryptographicKey
    {
        internal RSA Rsa { get; }

        internal CryptographicKey(RSA rsa) { Rsa = rsa; }

        public byte[] ExportPublicKey(CryptographicPublicKeyBlobType blobType)
        {
            // ExportSubjectPublicKeyInfo exists on the runtime but not in netstandard2.0's reference.
            return (byte[])typeof(System.Security.Cryptography.AsymmetricAlgorithm)
                .GetMethod("ExportSubjectPublicKeyInfo").Invoke(Rsa, null);
        }
    }

    public class HashAlgorithmProvider
    {
        /// <summary>
        /// Ignores the algorithm and has no hashing methods.
        /// </summary>
        public HashAlgorithmProvider OpenAlgorithm(HashAlgorithm algorithm) => this;
    }

    public class CryptographicEngine
    {
        public byte[] Encrypt(CryptographicKey key, byte[] data, byte[] iv) => key.Rsa.Encrypt(data, RSAEncryptionPadding.Pkcs1);

        public byte[] Decrypt(CryptographicKey key, byte[] data, byte[] iv) => key.Rsa.Decrypt(data, RSAEncryptionPadding.Pkcs1);
    }
}
