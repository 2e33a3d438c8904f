/*
 * Declares the members a user interaction delegate must supply: device and location identifiers,
 * plus callbacks for showing screen, hint and status bar data.
 */
using NORSANEX;

namespace DiskAid.UserInteraction
{
    public interface IUserInteractionManagerDelegate
    {
        string DeviceID { get; }
        string LocationScheme { get; }
        void ShouldShowScreenData(ScreenData data);
        void ShouldShowHintData(HintData data);
        void ShouldShowStatusBarData(StatusBarData data);
        void ShouldHideStatusBarData(StatusBarData data);
    }
}
