/*
 * Stores the new Localization language, then runs UpdateLanguageCallback when one is set.
 */
using System;

public static class LanguageUtils
{
    public static Action UpdateLanguageCallback;

    public static void SetLanguage(string language)
    {
        Localization.language = language;
        if (UpdateLanguageCallback != null)
        {
            UpdateLanguageCallback();
        }
    }
}
