// Stand-in for the Pocket PC's soft input panel, the device's on-screen keyboard: it only keeps Enabled.
namespace Microsoft.WindowsCE.Forms {

public class InputPanel
{
    public InputPanel()
    {
    }

    public bool Enabled { get; set; }
}
}
