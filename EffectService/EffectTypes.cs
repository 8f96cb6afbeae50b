/*
 * Enumerations for transition effects. Type selects an effect family, and one enum per family
 * picks its variant. Each variant enum ends with Max, whose value equals the number of members
 * before it.
 */
namespace MPlayer.EffectService
{
    public enum Type
    {
        Animation,      // 0
        Emerge,         // 1
        Scroll,         // 2
        Character,      // 3
        Stretch,        // 4
        Color,          // 5
        Special,        // 6
        None,           // 7
        Auto,           // 8

        /// <summary>
        /// These aliases share values with earlier members, so View and Emerge are both 1 and
        /// compare equal; ToString on such a value may return either name.
        /// </summary>
        View = Emerge,
        Char = Character,
        Zoom = Stretch,
        Effect3D = Special,
    }

    public enum Character
    {
        Up,
        Down,
        Left,
        Max
    }

    public enum Direction
    {
        In,
        Out
    }

    public enum Emerge
    {
        Left,
        Right,
        Top,
        Bottom,
        LazerLeft,
        LazerRight,
        Max
    }

    public enum Scroll
    {
        Left,
        Right,
        Top,
        Bottom,
        Max
    }

    public enum Special
    {
        Back_3D,
        Max
    }

    public enum Stretch
    {
        Expand,
        Reduce,
        ExpandSide,
        ExpandUpDown,
        Max
    }

    public enum Color
    {
        Side,
        UpDown,
        Max
    }
}
