/*
 * Represents one advert as a node in an AdvTree tree, pairing an Advert data object with an
 * AdvertItem of the same type. Each constructor first fills Item and Advert, then derives the
 * node's caption and 16-pixel icon from the advert's type. SetText picks a localized string from
 * Resources and SetItemImage picks an icon, both by switching on Advert?.Type.
 */
using DevComponents.AdvTree;
using MPlayer.Data;
using MPlayer.Properties;

namespace MPlayer.Controls
{
    public class AdvertNode : Node
    {
        #region 생성자

        /// <summary>
        /// Item is built from advert.Type, so a null advert throws here rather than producing an
        /// empty node.
        /// </summary>
        public AdvertNode(Advert advert)
        {
            Item = new AdvertItem(advert.Type);
            Advert = advert;

            // Advert must already be assigned, because SetText and SetItemImage both read
            // Advert?.Type; calling them earlier would leave the caption blank.
            SetText();
            SetItemImage();
        }

        /// <summary>
        /// Creates a new Advert of the given type and size instead of wrapping an existing one.
        /// </summary>
        public AdvertNode(AdvertType type, int width, int height)
        {
            Item = new AdvertItem(type);
            Advert = new Advert(type, width, height);

            SetText();
            SetItemImage();
        }

        #endregion

        #region 속성

        public AdvertItem Item { get; set; }

        /// <summary>
        /// Text and Image are set only in the constructors, so assigning a different Advert later
        /// does not refresh them.
        /// </summary>
        public Advert Advert { get; set; }

        #endregion

        #region Private

        private void SetText()
        {
            // Starting from an empty string means a null Advert or a type with no case gives a
            // blank caption.
            var text = string.Empty;

            switch (Advert?.Type)
            {
                case AdvertType.Text:
                    text = Resources.AdvertText;
                    break;
                case AdvertType.Picture:
                    text = Resources.AdvertImage;
                    break;
                case AdvertType.Movie:
                    text = Resources.AdvertMovie;
                    break;
                case AdvertType.Date:
                    text = Resources.AdvertDate;
                    break;
                case AdvertType.Time:
                    text = Resources.AdvertTime;
                    break;
                case AdvertType.DdayDate:
                    text = Resources.AdvertDDay;
                    break;
                case AdvertType.DdayTime:
                    text = Resources.AdvertDTime;
                    break;
                case AdvertType.Temper:
                    text = Resources.AdvertTemp;
                    break;
                case AdvertType.Humidity:
                    text = Resources.AdvertHumi;
                    break;
                case AdvertType.Dust10:
                    text = Resources.AdvertDust10;
                    break;
                case AdvertType.Dust25:
                    text = Resources.AdvertDust25;
                    break;
                case AdvertType.Clock:
                    text = Resources.AdvertClock;
                    break;
            }
            Text = text;
        }

        private void SetItemImage()
        {
            // Starting from the current Image means an unmatched type or null Advert keeps the
            // node's existing icon, unlike SetText, which blanks the caption.
            var image = Image;

            switch (Advert?.Type)
            {
                case AdvertType.Text:
                    image = Resources.p16_text;
                    break;
                case AdvertType.Picture:
                    image = Resources.p16_picture;
                    break;
                case AdvertType.Movie:
                    image = Resources.p16_video;
                    break;
                case AdvertType.Date:
                    image = Resources.p16_date;
                    break;
                case AdvertType.Time:
                    image = Resources.p16_time;
                    break;
                // DdayDate, DdayTime, Dust10 and Dust25 share p16_new_advert, and Temper and
                // Humidity share p16_temperature, so for those types only the caption tells them
                // apart.
                case AdvertType.DdayDate:
                    image = Resources.p16_new_advert;
                    break;
                case AdvertType.DdayTime:
                    image = Resources.p16_new_advert;
                    break;
                case AdvertType.Temper:
                    image = Resources.p16_temperature;
                    break;
                case AdvertType.Humidity:
                    image = Resources.p16_temperature;
                    break;
                case AdvertType.Dust10:
                    image = Resources.p16_new_advert;
                    break;
                case AdvertType.Dust25:
                    image = Resources.p16_new_advert;
                    break;
                case AdvertType.Clock:
                    image = Resources.p16_clock;
                    break;
            }
            Image = image;
        }

        #endregion
    }
}
