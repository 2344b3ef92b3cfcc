/*
 * Platform sound control: mute, play MP3 or WAV files returning a bool, vibrate with a default
 * period of 150, stop.
 */
namespace JalvaVan.Interfaces
{
    public interface ISoundHelper
    {
        void Mute(bool value);
        bool PlayMp3File(string file);
        bool PlayWavFile(string file);
        void PlayVibrate(long period = 150);
        void StopPlay();
    }
}
