using System.Windows.Forms;

namespace DsgnCtrl
{
    public delegate void OpenDesgOptsCallBackDelegate(Form owner);
    public delegate void UpdateFullComponentIDPreviewDelegate(string fullId);
    public delegate void DesignationSystemChangedCallbackDelegate(FTLib.FTComponent.DesignatingSystem system);
}

namespace FTDomainTools
{
    /// <summary>
    /// Passed to DetailedDesignationControl.Setup, which reads nothing of it.
    /// </summary>
    public class _c312_
    {
    }
}
