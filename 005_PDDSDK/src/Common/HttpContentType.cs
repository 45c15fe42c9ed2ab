namespace Common.Context
{
    /// <summary>
    /// MIME types of the files PDDClient uploads.
    /// </summary>
    public static class HttpContentType
    {
        public const string JPEG = "image/jpeg";

        public const string MP4 = "video/mp4";
    }
}
