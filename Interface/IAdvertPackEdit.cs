/*
 * Declares editing contracts for advert packs. A shared base loads a pack, with an optional
 * advert, and resets. It is extended with change events either for timing and background or for an
 * area rectangle.
 */
using System;
using System.Drawing;
using MPlayer.Data;

namespace MPlayer.Interface
{
    interface IAdvertPackEdit : IBaseAdvertEdit
    {
        event EventHandler OnEffectTimeChanged;

        event EventHandler OnWaitTimeChanged;

        event EventHandler OnBackgroundChanged;
    }


    interface IAreaEdit : IBaseAdvertEdit
    {
        event EventHandler OnAreaChanged;

        void SetRect(Rectangle rect);
    }

    interface IBaseAdvertEdit
    {
        void SetAdvert(AdvertPack advertPack, Advert advert = null);

        void Reset();
    }
}
