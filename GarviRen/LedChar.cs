namespace GarviRen.Controls
{
    /// <summary>One character cell of a Textbox: the character, its face index and its colour index.</summary>
    public class LedChar
    {
        public ushort Unicode { get; set; }
        public int Face { get; set; }
        public int Color { get; set; }
    }

    /// <summary>How characters are coloured: Seven uses the seven LED colours (and rainbow).</summary>
    public enum FontMode { Seven }

    /// <summary>How the text is laid out: Normal is one line.</summary>
    public enum LineMode { Normal }

    /// <summary>How the content is handed out: ByLine gives the characters of the line.</summary>
    public enum DataMode { ByLine }
}
