/*
 * Declares an empty class with no members and no behaviour.
 */
using System.Resources;

namespace SelleNo
{
    public class solroFen_Locale
    {
    }
}
