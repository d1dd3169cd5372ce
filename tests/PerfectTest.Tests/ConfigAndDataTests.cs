/*
 * Checks two pieces of app logic directly, without the phone screen. The first shows that the
 * stored pro flag decides the pro mode of a freshly read config. The second shows how
 * TestDataStore.GetTest draws questions from a random-logic text.
 */
using System.Linq;
using PerfectTest.Services;
using Xunit;

namespace PerfectTest.Tests
{
    public class ConfigAndDataTests : AppTest
    {
        [Fact]
        public void AStoredProPurchaseTurnsTheProModeOn()
        {
            Assert.False(Utility.GetAppConfig().IsProMode);
            SettingsService.IsProEnabled = true;
            Assert.True(Utility.GetAppConfig().IsProMode);
        }

        [Fact]
        public void RandomLogicDrawsTheAskedNumberPerGroupWithRenumberedIds()
        {
            // Groups are split by ";" and each group reads "ids|count": here two of questions 1 to
            // 3, then one of questions 5 and 6.
            const string logic = "1,2,3|2;5,6|1";
            var bank = new TestDataStore().GetTest().Questions.ToDictionary(q => q.Title, q => q.Id);

            var test = new TestDataStore().GetTest(logic);

            // The drawn questions are numbered 1, 2, 3 in order, so their original ids are found
            // again by title through the full bank.
            Assert.Equal(new[] { 1, 2, 3 }, test.Questions.Select(q => q.Id));
            var drawn = test.Questions.Select(q => bank[q.Title]).ToList();
            Assert.Equal(2, drawn.Take(2).Distinct().Count(id => id >= 1 && id <= 3));
            Assert.Contains(drawn[2], new[] { 5, 6 });
            // The expected count is 5 for this text, while only 3 questions are drawn.
            Assert.Equal(5, Utility.GetCountOutOfRandomText(logic));

            // A second draw on the same store again gives three questions, and a plain GetTest
            // still returns the whole bank, so drawing does not shrink the store.
            var store = new TestDataStore();
            store.GetTest(logic);
            Assert.Equal(3, store.GetTest(logic).Questions.Count);
            Assert.Equal(bank.Count, store.GetTest().Questions.Count);
        }
    }
}
