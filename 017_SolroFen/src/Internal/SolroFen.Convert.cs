/*
 * Declares an empty public class, Convert, in the internal namespace.
 */
namespace SolroFen.Internal
{
  public class Convert
  {
  }
}
