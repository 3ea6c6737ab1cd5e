// Stand-in for the Windows Media Player interop library (WMPLib), which no registry serves and
// which needs COM. It holds only the members that Form1 calls; nothing here plays sound.
namespace WMPLib
{
    public interface IWMPSettings
    {
        void setMode(string mode, bool value);
    }

    public interface IWMPControls
    {
        void play();
    }

    public interface IWMPCore2
    {
        string URL { get; set; }
        IWMPSettings settings { get; }
        IWMPControls controls { get; }
    }

    public interface WindowsMediaPlayer : IWMPCore2
    {
    }
}
