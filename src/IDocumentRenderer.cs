/*
 * Declares a contract for filling a FlowDocument from any data object.
 */
using System.Windows.Documents;

namespace WpfApplication13
{
    public interface IDocumentRenderer
    {
        void Render (FlowDocument doc, object data);
    }
}
