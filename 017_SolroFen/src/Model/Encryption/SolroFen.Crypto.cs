/*
 * Declares Crypto, a data-contract class with no serialized members.
 */
namespace SolroFen.Model.Encryption
{
  [System.Runtime.Serialization.DataContractAttribute]
  public class Crypto
  {
  }
}
