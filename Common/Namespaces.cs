// Namespaces that files import without using a type from them.
namespace MPlayer.Common.ComponentModel { internal static class NamespaceMarker { } }
namespace MPlayer.Net.DataContracts { internal static class NamespaceMarker { } }
namespace MagiColor.Controls { internal static class NamespaceMarker { } }
