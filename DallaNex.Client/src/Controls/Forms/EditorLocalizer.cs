/*
 * Overrides the DevExpress editor localizer so that only the date editor's Today caption comes
 * from the application's localized texts; every other string falls back to the base.
 */
using DevExpress.XtraEditors.Controls;
using NConstruct.Server.Common.Core.Localization;

namespace DallaNex.Client.Controls.Forms
{
    public class EditorLocalizer : Localizer
    {
        public override string GetLocalizedString(StringId id)
        {
            if (id == StringId.DateEditToday)
            {
                return LocalizationManager.GetLocalizedText("Today");
            }
            return base.GetLocalizedString(id);
        }
    }
}
