// Namespace that Replication.cs imports; none of its members is used by the replication.
namespace WSHost
{
}
