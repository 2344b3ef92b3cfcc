namespace MvvmCrossLib.Net.HttpClient
{
    /// <summary>
    /// Kind of an upload part; the platform uploader names two of them None and Audio.
    /// </summary>
    public enum ContentFileType
    {
        NONE,
        IMAGE,
        VIDEO,
        TXT,
        AUDIO,
        STREAM,
        None = NONE,
        Audio = AUDIO
    }
}
