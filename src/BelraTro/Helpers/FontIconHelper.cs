/*
 * Empty helper class with only a parameterless constructor and no members.
 */
using Microsoft.Extensions.Primitives;

namespace BelraTro.Helpers
{
    class FontIconHelper
    {
        public FontIconHelper()
        {
        }
    }
}
