/*
 * Registering a language must append it to Language.Langauges with the given id and display name.
 */
using System.Linq;
using DRALAVEX.Localization;
using Xunit;

namespace DRALAVEX.CameraInterfaceService.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void RegisterLanguageAddsItToTheList()
        {
            Language.RegisterLanguage("fr-FR", "Français");

            Language language = Language.Langauges.Last();
            Assert.Equal("fr-FR", language.Id);
            Assert.Equal("Français", language.Name);
        }
    }
}
