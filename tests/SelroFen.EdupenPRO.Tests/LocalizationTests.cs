/*
 * Checks that switching LocalizedStringViewModel's culture changes the thread's UI culture and the
 * strings views read, and that every StringResourceLocator property has text in English and
 * Korean. Both tests change the current thread's UI culture and restore it in finally so that
 * other tests keep their culture.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;

namespace SelroFen.EdupenPRO.Tests
{
    /// <summary>
    /// The localized strings views bind to, and the language switch.
    /// </summary>
    public class LocalizationTests
    {
        [Fact]
        public void StringsFollowTheChosenCulture()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            LocalizedStringViewModel localized = LocalizedStringViewModel.Instance;
            try
            {
                localized.CurrentCultureType = LocalizedStringViewModel.CultureType.enUS;
                Assert.Equal("Save document", localized.StringResource.SaveDocument);

                // Setting the culture type also sets the thread's UI culture, as the next
                // assertion checks.
                localized.CurrentCultureType = LocalizedStringViewModel.CultureType.koKR;
                Assert.Equal("ko-KR", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("문서 저장", localized.StringResource.SaveDocument);

                // A culture with no strings of its own falls back to English.
                localized.CurrentCultureType = LocalizedStringViewModel.CultureType.jaJP;
                Assert.Equal("Save document", localized.StringResource.SaveDocument);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void EveryBoundStringHasTextInEnglishAndKorean()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            var locator = new StringResourceLocator();
            // Reflection picks up every public property, so a string added to the locator is
            // checked without editing this test; each value is cast to string.
            var properties = typeof(StringResourceLocator).GetProperties();
            try
            {
                foreach (string culture in new[] { "en-US", "ko-KR" })
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                    // Names are collected so that a failure lists every empty string for that
                    // culture.
                    var missing = properties.Where(p => string.IsNullOrEmpty((string)p.GetValue(locator))).Select(p => p.Name);
                    Assert.Empty(missing);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }
    }
}
