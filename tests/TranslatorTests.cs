/*
 * Checks the translation layer from outside. It reads the TranslateStrings property under several
 * cultures, and calls Translator.Translate on plain text, on dollar-prefixed messages and under
 * cultures with no translations. Each Translator test builds its own instance from a culture name
 * and compares the output to fixed strings.
 */
using System.Globalization;
using Xunit;

namespace MelreZa.TranslationService.Tests
{
    // Translator sets the static TranslateStrings.Culture: every test that switches cultures stays in this class.
    public class TranslatorTests
    {
        [Fact]
        public void PropertyReturnsTextOfCultureSet()
        {
            var expected = new[]
            {
                ("en", "Anchor Coordinates"),
                ("de-DE", "Ankerkoordinaten"),
                ("fr-FR", "Coordonnées des chevilles"),
                ("ru-RU", "Координаты анкеров"),
                ("zh-CN", "锚栓坐标"),
            };
            foreach (var (culture, text) in expected)
            {
                // Culture is set before each read, so each pass of the loop checks that culture's
                // text alone.
                TranslateStrings.Culture = new CultureInfo(culture);

                Assert.Equal(text, TranslateStrings.anc_coord);
            }
        }

        [Fact]
        public void TranslateReturnsGuiTextInCulture()
        {
            var translator = new Translator("de-DE");

            Assert.Equal("Betonkantenbruch", translator.Translate("Concrete edge failure"));
            // A carriage return between the words is still expected to match the phrase written
            // with a space.
            Assert.Equal("Betonkantenbruch", translator.Translate("Concrete\redge failure"));
            // A phrase with no entry comes back unchanged.
            Assert.Equal("Anchor plate stiffness", translator.Translate("Anchor plate stiffness"));
        }

        [Fact]
        public void TranslateDollarMessageTranslatesPhraseKeepsRestAndDropsDollar()
        {
            var translator = new Translator("de-DE");

            Assert.Equal("Betonkantenbruch at anchor 2: 0.45", translator.Translate("$Concrete edge failure at anchor 2: 0.45"));
            // Both Tension and Shear are translated within one message, while numbers, units and
            // punctuation stay as given.
            Assert.Equal("Zug: 5 kN, Querkraft: 2 kN", translator.Translate("$Tension: 5 kN, Shear: 2 kN"));
        }

        [Fact]
        public void EnglishOrUnsupportedCultureReturnsTextLessLeadingDollar()
        {
            foreach (var culture in new[] { "en", "it-IT" })
            {
                var translator = new Translator(culture);

                Assert.Equal("Concrete edge failure", translator.Translate("Concrete edge failure"));
                // Even with no translation, the leading dollar sign is removed.
                Assert.Equal("Tension: 5 kN", translator.Translate("$Tension: 5 kN"));
            }
        }
    }
}
