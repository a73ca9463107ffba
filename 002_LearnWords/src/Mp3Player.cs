/*
 * Plays MP3 bytes without blocking the caller. A background thread decodes them with NLayer into
 * 16-bit PCM, wraps the samples in an in-memory WAV file and plays it synchronously with
 * SoundPlayer. Any failure is swallowed, so bad data simply plays nothing.
 */
using System;
using System.IO;
using System.Media;
using System.Threading;
using NLayer;

namespace LearnWords
{
    /// <summary>
    /// 播放 MP3 数据：NLayer 解码成 WAV，再由 SoundPlayer 播放，在后台线程进行，调用立即返回。
    /// </summary>
    public static class Mp3Player
    {
        public static void PlayByteArray(byte[] mp3)
        {
            if (mp3 == null) return;
            Thread t = new Thread(delegate () { Play(mp3); });
            // A background thread does not keep the process alive when the app exits.
            t.IsBackground = true;
            t.Start();
        }

        private static void Play(byte[] mp3)
        {
            try
            {
                MemoryStream wav = new MemoryStream();
                BinaryWriter w = new BinaryWriter(wav);
                using (MpegFile mf = new MpegFile(new MemoryStream(mp3)))
                {
                    float[] buf = new float[4096];
                    w.Write(new byte[44]);   //WAV 文件头，数据写完后填写
                    int n;
                    while ((n = mf.ReadSamples(buf, 0, buf.Length)) > 0)
                    {
                        for (int i = 0; i < n; i++)
                            w.Write((short)(Math.Max(-1f, Math.Min(1f, buf[i])) * short.MaxValue));
                    }
                    int size = (int)wav.Length - 44;
                    if (size <= 0) return;   //不能解码的数据
                    wav.Position = 0;
                    // The RIFF size is the file length minus 8, that is 36 header bytes plus size
                    // data bytes.
                    w.Write(new char[] { 'R', 'I', 'F', 'F' }); w.Write(36 + size);
                    w.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' }); w.Write(16);
                    w.Write((short)1); w.Write((short)mf.Channels); w.Write(mf.SampleRate);
                    // These are the byte rate and block align for 16-bit samples: 44100 Hz stereo
                    // gives 176400 bytes per second and 4 bytes per frame.
                    w.Write(mf.SampleRate * mf.Channels * 2); w.Write((short)(mf.Channels * 2)); w.Write((short)16);
                    w.Write(new char[] { 'd', 'a', 't', 'a' }); w.Write(size);
                }
                wav.Position = 0;
                using (SoundPlayer player = new SoundPlayer(wav))
                {
                    player.PlaySync();
                }
            }
            catch
            {
            }
        }
    }
}
