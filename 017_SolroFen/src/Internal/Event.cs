/*
 * Declares an empty public class with no fields, methods or behaviour.
 */
namespace SolroFen.Internal
{
  using Internal.Native;
  using Model;
  using Model.Color;
  using System.CodeDom.Compiler;

  public class Event
  {
  }
}
