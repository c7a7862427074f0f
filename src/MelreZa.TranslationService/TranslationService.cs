/*
 * Translates English interface and error text into one of a fixed set of cultures by reverse
 * lookup through the string properties of TranslateStrings. The constructor reads those properties
 * under English to key them by their English text, then switches the static resource culture so
 * reading the same property returns localized text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace MelreZa.TranslationService
{
    // The Translator class translates entire messages and errors
    // To translate the keys and values of the GUI and the keys of the Error Collection
    // the RessourceManager class TranslateStrings wil be used
    public class Translator
    {
        /// <summary>
        /// Index 0 ("en") means no translation; an unlisted name gives -1 and is handled the same
        /// way.
        /// </summary>
        public static string[] AvailableCultures = { "en", "de-DE", "fr-FR", "ru-RU", "zh-CN" };

        readonly int _cultureIndex;
        readonly Dictionary<string, PropertyInfo> _propEnglish; 

        public Translator(string cultureName)
        {
            int i = Array.FindIndex(AvailableCultures, s => s == cultureName);
            // English must be active while the properties are read below, so the dictionary keys
            // are English texts.
            TranslateStrings.Culture = new System.Globalization.CultureInfo("en");

            // if en is chosen or culture not supported then return
            if (i <= 0) return;

            // Properties sharing one text keep only the first, and null values are dropped, so
            // ToDictionary never meets duplicate keys.
            _propEnglish = 
                typeof(TranslateStrings)
                .GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string))
                .GroupBy(p => (string)p.GetValue(null, null))
                .Where(g => g.Key != null)
                .ToDictionary(g => g.Key, g => g.First());
            _cultureIndex = i;
            // The culture is static, so the last Translator constructed sets the language for
            // every instance that does lookups.
            TranslateStrings.Culture = new System.Globalization.CultureInfo(cultureName);
        }

        public string Translate(string English)
        {
            // English or unsupported culture: only the leading '$' marker is removed.
            if (_cultureIndex == 0)
            {
                if (English.Length > 0 && English[0] == '$')
                {
                    return English.Substring(1);
                }
                else
                {
                    return English;
                }
            }

            if (English.Length > 0 && English[0] == '$')
            {
                // Only the first phrase in this order found in the text is translated, so longer
                // phrases must stay ahead of shorter ones they contain.
                foreach (var e in new string[]
                {
                "Maximum concrete compressive strain",
                "Maximum concrete compressive stress",
                "Resultant tension force at" ,
                "Resultant compression force at" ,
                "Maximum plate displacement into concrete at",
                "Maximum bending stress in base plate:" ,
                "Maximum bearing stress in base plate:" ,
                "Calculation of fatigue resistance",
                "Considering concrete edge",
                "Static edge resistances" ,
                "Edge shear utilizations" ,
                "Calculation of edge shear force",
                "and utilization",
                "+ve out of concrete",
                "Tension utilization:",
                "Fatigue curve for anchor",
                "Shear utilization:",
                "Pull-out utilization:",
                "Critical load cases: Tension",
                "Concrete edge failure",
                "Displacement", "Rotation", "Tension", "Shear", "None.", "eccentricity", "Values from",
                "section","and"
                })
                {
                    // Position 0 holds the '$'. Example: "$Tension utilization: 0.8" drops the
                    // marker and replaces the phrase via a recursive lookup.
                    if (English.IndexOf(e) > 0)
                    {
                        var res = English.Substring(1).Replace(e, Translate(e));
                        foreach (var ee in new string[] { "Shear", "-None" })
                        {
                            if (res.IndexOf(ee) > 0)
                            {
                                res = res.Replace(ee, Translate(ee));
                            }
                        }
                        return res;
                    }
                }
            }
            else
            {
                PropertyInfo pi;
                // Carriage returns become spaces so multi-line text can match its key.
                if (_propEnglish.TryGetValue(English.Replace('\r', ' '), out pi))
                {
                    return (string)pi.GetValue(null, null);
                }
            }
            return English;
        }
    }
}
