// Stand-in for the Blend SDK's Microsoft.Expression.Controls.Callout, which no package registry
// here serves. The program only sets its Content (the slider value as "NN%") and shows it, so a
// ContentControl is all it is; the speech-bubble shape of the original is not drawn.
namespace Microsoft.Expression.Controls
{
    public class Callout : System.Windows.Controls.ContentControl
    {
    }
}
