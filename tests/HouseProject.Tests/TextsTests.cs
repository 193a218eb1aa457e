/*
 * Reads by reflection every public static string property of the two Screens namespaces and
 * requires each to be non-empty, naming the failing property. It then checks that an unknown key
 * reads as an empty string, and that entries found again by their text stay distinct.
 */
using System.Linq;
using System.Reflection;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.MyRequest;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// The screens' texts come from the embedded Italian table.
    /// </summary>
    public class TextsTests
    {
        [Fact]
        public void EveryScreenTextIsInTheTableAndAMissingKeyReadsEmpty()
        {
            var screens = typeof(TGeneral).Assembly.GetTypes()
                .Where(t => t.Namespace == "HouseProject.Core.Screens" || t.Namespace == "Dradetix.Core.Screens");
            foreach (var property in screens.SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Static))
                         .Where(p => p.PropertyType == typeof(string)))
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.DeclaringType + "." + property.Name);

            Assert.Equal("", LanguageManager.SelectedLanguage["no_such_key"]);
            // The menu and the complaint form find entries again by their text.
            Assert.Equal(5, TMenu.ProfileSubItems.Distinct().Count());
            var complain = new ComplainViewModel(1, 2, null);
            // Choosing the behaviour type switches the reasons to its list and selects the first
            // of them.
            complain.CurrentType = TComplain.TypeBehavior;
            Assert.Equal(TComplain.Behaviors, complain.Reasons);
            Assert.Equal(TComplain.Behaviors[0], complain.CurrentReason);
        }
    }
}
