using System;
using System.IO;
using Portable.Licensing;

// Encrypts a text with a private key (PKCS#1 PEM) and decrypts it again with the public key.
internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: Example <private.pem> <public.pem> <text>");
            return 2;
        }
        string encrypted = RSAEncryptDecrypt.RsaEncrypt(args[2], File.ReadAllText(args[0]));
        Console.WriteLine(encrypted);
        Console.WriteLine(RSAEncryptDecrypt.RsaDecrypt(encrypted, File.ReadAllText(args[1])));
        return 0;
    }
}
