using System;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Portable.Licensing;
using Portable.Licensing.Validation;
using Xunit;

namespace Security.Tests
{
    public class LicensingTests
    {
        private static string Pem(object value)
        {
            var text = new StringWriter();
            var writer = new PemWriter(text);
            writer.WriteObject(value);
            writer.Writer.Flush();
            return text.ToString();
        }

        [Fact]
        public void TextLongerThanOneBlockRoundTripsAndOnlyAKeyPairEncrypts()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();
            // The PEM of the whole pair carries the private key; pair.Public carries only the
            // public key.
            string privateKey = Pem(pair);
            string publicKey = Pem(pair.Public);
            // 1024 bits take 117 bytes a block; the umlauts fall across block boundaries.
            string text = string.Concat(Enumerable.Repeat("Grüße, Lizenz ✓ ", 20));

            string encrypted = RSAEncryptDecrypt.RsaEncrypt(text, privateKey);

            // In UTF-8 the text is 20 × 20 = 400 bytes; ceil(400 / 117) = 4 blocks of 128 bytes.
            Assert.Equal(4 * 128, Convert.FromBase64String(encrypted).Length);
            // Text encrypted with the private key decrypts with the public key.
            Assert.Equal(text, RSAEncryptDecrypt.RsaDecrypt(encrypted, publicKey));
            // A PKCS#8 private key on its own is refused; the PEM must read back as a key pair.
            Assert.Throws<InvalidCastException>(() => RSAEncryptDecrypt.RsaEncrypt(text, Pem(new Pkcs8Generator(pair.Private))));
            // A public key likewise fails the cast to a key pair.
            Assert.Throws<InvalidCastException>(() => RSAEncryptDecrypt.RsaEncrypt(text, publicKey));
        }

        [Fact]
        public void MacAddressFailureReportsThroughItsInterface()
        {
            IValidationFailure failure = new InvalidMacAddressValidationFailure();
            // Message and HowToResolve are both writable through the interface.
            failure.Message = "wrong machine";
            failure.HowToResolve = "ask for a new licence";

            Assert.Equal("wrong machine", failure.Message);
            Assert.Equal("ask for a new licence", failure.HowToResolve);
        }
    }
}
