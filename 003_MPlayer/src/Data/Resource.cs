namespace MPlayer.Data
{
    /// <summary>
    /// Values step by codec in blocks of four: GZip 0-3, Jpeg 4-7, Zlib 8-11, each ordered Text,
    /// Image, Movie, Icon.
    /// </summary>
    public enum PRIRORIOType
    {
        GZipText = 0,
        GZipImage = 1,
        GZipMovie = 2,
        GZipIcon = 3,

        JpegText = 4,
        JpegImage = 5,
        JpegMovie = 6,
        JpegIcon = 7,

        ZlibText = 8,
        ZlibImage = 9,
        ZlibMovie = 10,
        ZlibIcon = 11,

        TypeUnknow = 12,
    }

    public enum ImageViewFormat
    {
        FORMAT_IMAGE = 0,
        FORMAT_MOVIE = 1
    }

    public enum AdvertType
    {
        Text = 0,
        Image,
        Movie,
        Date,
        Time,
        DDay,
        DTime,
        Temp,
        Humi,
        Dust10,
        Dust25,
        Clock,
        None
    }

    public enum ResourceType
    {
        Image,
        Movie
    }
}
