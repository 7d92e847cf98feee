/*
 * Holds the caller's input and output buffers with their offsets, remaining counts and running
 * totals, and hands them to an inflate or deflate engine that advances them. An Initialize method
 * must run first: it creates a fresh engine, and the matching operations return -2 while that
 * engine is null. The End and Finish methods release the engine, so a new Initialize call is
 * needed before further use. FlushPending and ReadBlock are the deflate engine's paths for moving
 * bytes out of its pending buffer and in from InputBuffer.
 */
using System;
using System.Runtime.CompilerServices;
namespace Compression.Zlib
{
  internal sealed class ZlibStream
  {
    /// <summary>
    /// NextIn is the read offset into InputBuffer, AvailableIn the bytes left from there, and
    /// TotalIn the count consumed across calls; the output fields follow the same scheme.
    /// </summary>
    public byte[] InputBuffer;
    public int NextIn;
    public int AvailableIn;
    public long TotalIn;
    public byte[] OutputBuffer;
    public int NextOut;
    public int AvailableOut;
    public long TotalOut;
    public string Message;
    internal DeflateState DeflateEngine;
    internal InflateState InflateEngine;
    internal int Mode;
    public long RunningChecksum;
    internal Checksums.IChecksum Checksum;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Initialize()
    {
      // With no arguments the window bits default to 15.
      return this.InitializeWindowBits(15);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InitializeRaw(bool raw)
    {
      return this.InitializeCore(15, raw);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InitializeWindowBits(int windowBits)
    {
      return this.InitializeCore(windowBits, false);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InitializeCore(int windowBits, bool raw)
    {
      this.InflateEngine = new InflateState();
      // The raw flag is passed by negating the window bits, so raw with 15 sends -15.
      return this.InflateEngine.Initialize(this, raw ? -windowBits : windowBits);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Decompress(int flush)
    {
      if (this.InflateEngine == null)
        return -2;
      return this.InflateEngine.Inflate(this, flush);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int EndInflate()
    {
      if (this.InflateEngine == null)
        return -2;
      int result = this.InflateEngine.End(this);
      this.InflateEngine = null;
      return result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SyncInflate()
    {
      if (this.InflateEngine == null)
        return -2;
      return this.InflateEngine.Sync(this);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SetInflateDictionary(byte[] dictionary, int length)
    {
      if (this.InflateEngine == null)
        return -2;
      return this.InflateEngine.SetDictionary(this, dictionary, length);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InitializeDeflate(int level)
    {
      return this.InitializeDeflateBits(level, 15);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InitializeDeflateRaw(int level, bool raw)
    {
      return this.InitializeDeflateCore(level, 15, raw);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InitializeDeflateBits(int level, int windowBits)
    {
      return this.InitializeDeflateCore(level, windowBits, false);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int InitializeDeflateCore(int level, int windowBits, bool raw)
    {
      this.DeflateEngine = new DeflateState();
      return this.DeflateEngine.Initialize(this, level, raw ? -windowBits : windowBits);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Compress(int flush)
    {
      if (this.DeflateEngine == null)
        return -2;
      return this.DeflateEngine.Deflate(this, flush);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int FinishDeflate()
    {
      if (this.DeflateEngine == null)
        return -2;
      int result = this.DeflateEngine.End();
      this.DeflateEngine = null;
      return result;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SetDeflateParams(int level, int strategy)
    {
      if (this.DeflateEngine == null)
        return -2;
      return this.DeflateEngine.SetParams(this, level, strategy);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int SetDeflateDictionary(byte[] dictionary, int length)
    {
      if (this.DeflateEngine == null)
        return -2;
      return this.DeflateEngine.SetDictionary(this, dictionary, length);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void FlushPending()
    {
      // Copies at most AvailableOut bytes: with Pending 100 and AvailableOut 40, 40 bytes go out,
      // Pending drops to 60 and PendingOut moves to 40. DeflateEngine must be set here, as it is
      // read without a check.
      int length = this.DeflateEngine.Pending;
      if (length > this.AvailableOut)
        length = this.AvailableOut;
      if (length == 0)
        return;
      Array.Copy(this.DeflateEngine.PendingBuffer, this.DeflateEngine.PendingOut, this.OutputBuffer, this.NextOut, length);
      this.NextOut += length;
      this.DeflateEngine.PendingOut += length;
      this.TotalOut += length;
      this.AvailableOut -= length;
      this.DeflateEngine.Pending -= length;
      if (this.DeflateEngine.Pending != 0)
        return;
      // Once drained, the pending read position resets to the start, so the next pending data is
      // read from the buffer's beginning.
      this.DeflateEngine.PendingOut = 0;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int ReadBlock(byte[] buffer, int start, int size)
    {
      // Reads at most size bytes and returns how many were read, or 0 when no input remains or
      // size is 0. With AvailableIn 10 and size 4, four bytes are copied and AvailableIn becomes
      // 6.
      int length = this.AvailableIn;
      if (length > size)
        length = size;
      if (length == 0)
        return 0;
      this.AvailableIn -= length;
      // The checksum covers these bytes only when NoHeader is 0. It must run before NextIn
      // advances.
      if (this.DeflateEngine.NoHeader == 0)
        this.RunningChecksum = this.Checksum.Update(this.RunningChecksum, this.InputBuffer, this.NextIn, length);
      Array.Copy(this.InputBuffer, this.NextIn, buffer, start, length);
      this.NextIn += length;
      this.TotalIn += length;
      return length;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReleaseBuffers()
    {
      // Only the buffer, message and checksum references are dropped; engines and counters keep
      // their values.
      this.InputBuffer = null;
      this.OutputBuffer = null;
      this.Message = null;
      this.Checksum = null;
    }
  }
}
