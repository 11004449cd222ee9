/*
 * Encrypts and decrypts byte arrays block by block with a BouncyCastle AES engine, using the key
 * given at construction; each call creates a fresh engine.
 */
using System;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace Alea.Shared.Security
{
    public class Aes256Cipher
    {
        private ICipherParameters keyParameters;

        public Aes256Cipher(byte[] key)
        {
            keyParameters = new KeyParameter(key);
        }

        public byte[] Encrypt(byte[] data)
        {
            return DoCryptoOperation(new AesEngine(), true, data);
        }
            
        public byte[] Decrypt(byte[] data)
        {
            return DoCryptoOperation(new AesEngine(), false, data);
        }

        private byte[] DoCryptoOperation(IBlockCipher cipher, bool encrypt, byte[] data)
        {
            if (keyParameters == null)
                return [];
                
            // Any exception, for example from a key whose length AES does not accept, yields an
            // empty array instead of propagating.
            try {
                cipher.Init(encrypt, keyParameters);
                var blockSize = cipher.GetBlockSize();

                // The output has the input's length and each block is written at its input offset;
                // an input whose length is not a multiple of the 16-byte block ends in the
                // exception path.
                var result = new byte[data.Length];

                for(int i=0; i < data.Length; i+= blockSize)
                    cipher.ProcessBlock(data, i, result, i);

                return result;
            }
            catch (Exception) {
                return [];
            }
        }
    }
}
