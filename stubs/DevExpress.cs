// Stand-in for DevExpress, which no registry serves: only the namespaces that the pages' usings name.
namespace DevExpress.Web.Data
{
    // A namespace exists for another assembly only through a type in it.
    internal class NamespaceMarker
    {
    }
}
