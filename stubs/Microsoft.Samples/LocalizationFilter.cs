// Stand-in for LocalizationFilter from the Microsoft.Samples library (third-party), which no
// package registry serves. The forms' designer code only creates one and never calls it: it is a
// design-time component, so at run time it is a plain component with nothing to do.
using System.ComponentModel;

namespace Microsoft.Samples
{
    public class LocalizationFilter : Component
    {
    }
}
