/*
 * Checks that a list removal records its old value at most once: setting it a second time throws
 * PatchException, and so does setting it on a removal built with the three-argument constructor.
 */
using Delta;
using Delta.Model.BaseOperation;
using Delta.Model.BaseType;
using Xunit;

namespace App.Tests
{
    public class BaseTypeTests
    {
        [Fact]
        public void ListRemoveRecordsItsOldValueOnce()
        {
            var remove = new ListRemove(new Path(new UUID()), new IntValue(0));
            Assert.False(remove.hasOldValue());
            remove.setOldValue(new IntValue(4));
            Assert.True(remove.hasOldValue());
            Assert.Throws<PatchException>(() => remove.setOldValue(new IntValue(5)));
            var given = new ListRemove(new Path(new UUID()), new IntValue(0), null);
            Assert.Throws<PatchException>(() => given.setOldValue(new IntValue(5)));
        }
    }
}
