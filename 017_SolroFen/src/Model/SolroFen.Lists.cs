/*
 * Declares serializable lists of strings, ints and objects. Each can be built empty, with a
 * starting capacity or as a copy of an array. DefaultMember "Item" names the List indexer as the
 * default member.
 */
namespace SolroFen.Model
{
  [System.Serializable()]
  [System.Reflection.DefaultMemberAttribute("Item")]
  public class StringList : System.Collections.Generic.List<string>
  {
    public StringList(int nSize) : base(nSize) { }
    public StringList() { }
    public StringList(string[] arr) : base(arr) { }
  }


  [System.Serializable()]
  [System.Reflection.DefaultMemberAttribute("Item")]
  public class IntList : System.Collections.Generic.List<int>
  {
    public IntList(int nSize) : base(nSize) { }
    public IntList() { }
    public IntList(int[] arr) : base(arr) { }
  }


  /// <summary>
  /// The KnownType entries let data contract serialization accept bool, string, int, DateTime and
  /// double arrays as elements of an ObjectList.
  /// </summary>
  [System.Serializable()]
  [System.Reflection.DefaultMemberAttribute("Item")]
  [System.Runtime.Serialization.KnownTypeAttribute(typeof(bool[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(string[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(int[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(System.DateTime[])),
  System.Runtime.Serialization.KnownTypeAttribute(typeof(double[]))]
  public class ObjectList : System.Collections.Generic.List<object>
  {
    public ObjectList(int nSize) : base(nSize) { }
    public ObjectList() { }
    public ObjectList(object[] arr) : base(arr) { }
  }
}
