/*
 * Encrypts UTF-8 text with an RSA private key and decrypts it with the matching public key, both
 * loaded from PEM strings through BouncyCastle with PKCS#1 padding. Text longer than one RSA block
 * is split into chunks, each chunk is processed separately, and the resulting blocks are
 * concatenated, so output from RsaEncrypt is the input RsaDecrypt expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.OpenSsl;
using System.IO;
using Org.BouncyCastle.Crypto;

namespace Portable.Licensing
{
    public static class RSAEncryptDecrypt
    {
        public static string RsaEncrypt(string clearText, string privateKey)
        {
            var bytesToEncrypt = Encoding.UTF8.GetBytes(clearText);
            var encryptEngine = new Pkcs1Encoding(new RsaEngine());

            using (var txtreader = new StringReader(privateKey))
            {
                // The PEM must parse to a key pair; any other object makes this cast throw.
                var keyPair = (AsymmetricCipherKeyPair)new PemReader(txtreader).ReadObject();

                encryptEngine.Init(true, keyPair.Private);
            }

            // With a 2048-bit key, padding leaves 245 input bytes per block, and each block
            // becomes 256 output bytes: 500 bytes give chunks 245, 245 and 10, so 768 bytes.
            var blockSize = encryptEngine.GetInputBlockSize();

            var listData = new List<byte>();
            var chunkIndex = 0;
            for (int chunkPosition = 0; chunkPosition < bytesToEncrypt.Length; chunkPosition += blockSize)
            {
                // Because chunkIndex times blockSize equals chunkPosition, only the last chunk is
                // shorter. Empty text runs no iterations and gives empty output.
                var chunkSize = Math.Min(blockSize, bytesToEncrypt.Length - chunkIndex * blockSize);
                var encryptedData = encryptEngine.ProcessBlock(bytesToEncrypt, chunkPosition, chunkSize);
                listData.AddRange(encryptedData);
                chunkIndex++;
            }

            var encryptedResult = Convert.ToBase64String(listData.ToArray());
            return encryptedResult;
        }
        public static string RsaDecrypt(string base64Input, string publicKey)
        {
            var bytesToDecrypt = Convert.FromBase64String(base64Input);
            var decryptEngine = new Pkcs1Encoding(new RsaEngine());

            using (var txtreader = new StringReader(publicKey))
            {
                var keyPair = (AsymmetricKeyParameter)new PemReader(txtreader).ReadObject();

                decryptEngine.Init(false, keyPair);
            }

            // When decrypting, the block size is the full modulus length, so each chunk lines up
            // with one encrypted block.
            var blockSize = decryptEngine.GetInputBlockSize();
            var listData = new List<byte>();
            var chunkIndex = 0;
            for (var chunkPosition = 0; chunkPosition < bytesToDecrypt.Length; chunkPosition += blockSize)
            {
                var chunkSize = Math.Min(blockSize, bytesToDecrypt.Length - chunkIndex * blockSize);
                var decryptedData = decryptEngine.ProcessBlock(bytesToDecrypt, chunkPosition, chunkSize);
                listData.AddRange(decryptedData);
                chunkIndex++;
            }

            var decryptedResult = Encoding.UTF8.GetString(listData.ToArray());
            return decryptedResult;
        }
    }
}
