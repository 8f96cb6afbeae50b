/*
 * Declares a callback type that takes a name and a file name and returns a ResourceItem.
 */
using MPlayer.Data;

namespace MPlayer.Documents
{
    internal delegate ResourceItem GET_RES_ITEM(string name, string filename);
}
