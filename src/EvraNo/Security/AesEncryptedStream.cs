/*
 * Wraps a stream for AES in one direction. The first Read creates a decrypting CryptoStream over
 * the inner stream, and the first Write creates an encrypting one. From then on, CanWrite or
 * CanRead reports false for the other direction. One Aes instance supplies both transforms and is
 * disposed with this stream. Seeking, length and position are not supported.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace EvraNo.Security
{
    /// <summary>
    /// A stream over another stream: what is written is AES-encrypted into it, and what is read is
    /// decrypted from it. Disposing a writing stream writes the final, padded block.
    /// </summary>
    public class AesEncryptedStream : Stream
    {
        private readonly Stream inner;
        /// <summary>
        /// Holds the key and IV for the whole life of the stream; each transform is created from it
        /// on first use.
        /// </summary>
        private readonly Aes aes;
        private CryptoStream reader;
        private CryptoStream writer;

        /// <summary>
        /// The key must have a valid AES length (16, 24 or 32 bytes) and the IV must be one 16-byte
        /// block, or the setters throw.
        /// </summary>
        public AesEncryptedStream(Stream inner, byte[] key, byte[] iv)
        {
            this.inner = inner;
            aes = Aes.Create();
            aes.Key = key;
            aes.IV = iv;
        }

        /// <summary>
        /// These flags turn on whether a CryptoStream has already been made, so they change after
        /// the first Read or Write.
        /// </summary>
        public override bool CanRead => inner.CanRead && writer == null;
        public override bool CanWrite => inner.CanWrite && reader == null;
        public override bool CanSeek => false;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (reader == null)
            {
                // Created once and then reused, so the decryptor keeps partial-block state between
                // calls.
                reader = new CryptoStream(inner, aes.CreateDecryptor(), CryptoStreamMode.Read);
            }
            return reader.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (writer == null)
            {
                writer = new CryptoStream(inner, aes.CreateEncryptor(), CryptoStreamMode.Write);
            }
            writer.Write(buffer, offset, count);
        }

        /// <summary>
        /// Forwards only to the inner stream; a partial block that the writer still holds goes out
        /// at dispose through FlushFinalBlock.
        /// </summary>
        public override void Flush()
        {
            inner.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // FlushFinalBlock throws if called a second time, so HasFlushedFinalBlock guards
                // it; this writes the padded last block.
                if (writer != null && !writer.HasFlushedFinalBlock)
                {
                    writer.FlushFinalBlock();
                }
                aes.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
