using System.Globalization;
using MelreZa.TranslationService;
using Xunit;

namespace MelreZa.TranslationService.Tests
{
    // Translator sets the static TranslateStrings.Culture: every test that switches cultures stays in this class.
    public class TranslatorTests
    {
        [Fact]
        public void PropertyReturnsEnglishText()
        {
            TranslateStrings.Culture = new CultureInfo("en");

            Assert.Equal("Anchor Coordinates", TranslateStrings.anc_coord);
        }

        [Fact]
        public void EnglishOrUnsupportedCultureReturnsTextLessLeadingDollar()
        {
            foreach (var culture in new[] { "en", "it-IT" })
            {
                var translator = new Translator(culture);

                Assert.Equal("Concrete edge failure", translator.Translate("Concrete edge failure"));
                Assert.Equal("Tension: 5 kN", translator.Translate("$Tension: 5 kN"));
            }
        }
    }
}
