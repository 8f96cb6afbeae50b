/*
 * Enumerations naming codec and content kinds, view formats, advert kinds and resource kinds.
 * Several members are aliases that share another member's value, so they compare equal, and a
 * switch cannot list both an alias and its target.
 */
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

        /// <summary>
        /// NONE aliases TypeUnknow, so both hold 12.
        /// </summary>
        NONE = TypeUnknow,
    }

    public enum ImageViewFormat
    {
        FORMAT_IMAGE = 0,
        FORMAT_MOVIE = 1,
        Unknown = 2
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
        None,
        /// <summary>
        /// History follows None implicitly and takes 13. The aliases below add no new values.
        /// </summary>
        History,

        TEXT = Text,
        IMAGE = Image,
        MOVIE = Movie,
        DATE = Date,
        TIME = Time,
        TEMP = Temp,
        HUMI = Humi,
        CLOCK = Clock,
        NONE = None,
        Picture = Image,
        DdayDate = DDay,
        DdayTime = DTime,
        Temper = Temp,
        Temperature = Temp,
        Humidity = Humi,
    }

    public enum ResourceType
    {
        Image,
        Movie,

        /// <summary>
        /// Image is 0 and Movie is 1, so each alias here resolves to one of those two.
        /// </summary>
        IMAGE = Image,
        Picture = Image,
        Bitmap = Image,
        VIDEO = Movie,
        Video = Movie,
    }
}
