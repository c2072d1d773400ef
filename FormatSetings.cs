using System.Configuration;

namespace ZALRIVIA.EvriRix
{
    /// <summary>
    /// 升级设置: the firmware file last chosen in FormISP, kept in the user's settings.
    /// </summary>
    internal sealed class FormatSetings : ApplicationSettingsBase
    {
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string ISPFileName
        {
            get
            {
                return ((string)(this["ISPFileName"]));
            }
            set
            {
                this["ISPFileName"] = value;
            }
        }
    }
}
