/*
 * Unit tests for Data, checking that Clear empties the name and counters, and that edits to a
 * Clone stay off the original while renaming notifies Owner.
 */
using System.Collections.Generic;
using Xunit;

namespace TestTestTest.Tests {
    public class DataTests {
        [Fact]
        public void DeletingAUserEmptiesItAndTheButtonShowsItsNumber() {
            var user = new Data(2, "たろう", 5, 3, 1);

            user.Clear();

            Assert.Equal(string.Empty, user.Name);
            Assert.Equal(0, user.TotalTry);
            Assert.Equal(0, user.PracticeScore);
            Assert.Equal(0, user.TestScore);
            // After clearing, Owner is expected to fall back to the first constructor argument as
            // text, 2 giving "2".
            Assert.Equal("2", user.Owner);
        }

        [Fact]
        public void EditingWorksOnACopyAndRenamingUpdatesTheButtonLabel() {
            var user = new Data(1, "たろう", 5, 3, 1);
            var copy = user.Clone();
            var changed = new List<string>();
            copy.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            copy.Name = "はなこ";
            copy.TestScore = 0;

            // Edits on the copy leave the original unchanged.
            Assert.Equal("たろう", user.Owner);
            Assert.Equal(1, user.TestScore);
            Assert.Equal("はなこ", copy.Owner);
            Assert.Contains("Owner", changed);
        }
    }
}
