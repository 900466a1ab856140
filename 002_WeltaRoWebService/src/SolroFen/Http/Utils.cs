// Namespace that Model.cs imports; none of its members is used by the web services.
namespace SolroFen.Http.Utils
{
}
