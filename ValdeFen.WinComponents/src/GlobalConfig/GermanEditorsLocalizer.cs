/*
 * Supplies DevExpress editor strings so that the Yes, No and OK captions of XtraMessageBox follow
 * the current thread's UI culture for German, French and Russian. Every other string id, and every
 * other culture, falls back to the base localizer. The culture is read again on each call, so a
 * change to CurrentUICulture applies from the next lookup.
 */
using System;
using DevExpress.XtraEditors.Controls;
using System.Threading;

namespace ValdeFen.WinComponents.GlobalConfig
{
    public class GermanEditorsLocalizer : Localizer
    {
        ///<summary>
        ///called for de-DE / fr-FR /ru-RU.
        ///</summary>
        public override string GetLocalizedString(StringId id)
        {
            // The full IETF tag is compared exactly, so cultures such as "de-AT" or the neutral
            // "de" do not match and get the base text.
            if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de-DE")
            {
                switch (id)
                {
                    case StringId.XtraMessageBoxYesButtonText://61
                        return "Ja";
                    case StringId.XtraMessageBoxNoButtonText://62
                        return "Nein";
                    // OK is returned explicitly in each branch rather than left to the base text.
                    case StringId.XtraMessageBoxOkButtonText://59
                        return "OK";
                    default:
                        return base.GetLocalizedString(id);
                }
            }
            if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "fr-FR")
            {
                switch (id)
                {
                    case StringId.XtraMessageBoxYesButtonText://61
                        return "Oui";
                    case StringId.XtraMessageBoxNoButtonText://62
                        return "Non";
                    case StringId.XtraMessageBoxOkButtonText://59
                        return "OK";
                    default:
                        return base.GetLocalizedString(id);
                }
            }
            if (Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "ru-RU")
            {
                switch (id)
                {
                    case StringId.XtraMessageBoxYesButtonText://61
                        return "Да";
                    case StringId.XtraMessageBoxNoButtonText://62
                        return "Нет";
                    case StringId.XtraMessageBoxOkButtonText://59
                        return "OK";
                    default:
                        return base.GetLocalizedString(id);
                }
            }
            // Reached by any culture other than the three above.
            return base.GetLocalizedString(id);
        }
    }
}
