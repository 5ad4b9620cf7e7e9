// Stand-in for the Telerik namespaces that TempTransducer.2.cs imports but takes no type from.
namespace Telerik.WinControls
{
    /// <summary>Declares the namespace; nothing in it is used.</summary>
    public static class WinControlsNamespace
    {
    }
}

namespace Telerik.WinControls.Primitives
{
    /// <summary>Declares the namespace; nothing in it is used.</summary>
    public static class PrimitivesNamespace
    {
    }
}
