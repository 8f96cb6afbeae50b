using System;

namespace GarviRen.Controls.Events
{
    /// <summary>Raised when the characters of a Textbox change.</summary>
    public class LineValueChangedEventArgs : EventArgs { }

    /// <summary>Raised when the face a Textbox uses changes.</summary>
    public class FontIndexChangedEventArgs : EventArgs { }

    /// <summary>Raised when the colour a Textbox uses changes.</summary>
    public class FontColorChangedEventArgs : EventArgs { }
}

// Namespaces that files import without using a type from them.
namespace GarviRen.Data.Enums { internal static class NamespaceMarker { } }
namespace GarviRen.Utils { internal static class NamespaceMarker { } }
