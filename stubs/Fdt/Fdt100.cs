// Stand-in for the FDT 1.x interfaces (Jigfdt.Fdt100) the DTM's ActiveX views implement or take.
namespace Jigfdt.Fdt100
{
    /// <summary>The DTM object a frame passes to a view; the views only cast it to the runtime's callback.</summary>
    public interface IDtm
    {
    }

    /// <summary>A DTM user interface the frame opens (Init) and closes (PrepareToRelease).</summary>
    public interface IDtmActiveXControl
    {
        bool Init(string invokeId, string functionCall, IDtm dtm);

        bool PrepareToRelease();
    }
}
