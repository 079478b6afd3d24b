/*
 * Checks the named collections: null entries are empty slots, unknown names give null, and a mask
 * hides items whose flag is unset.
 */
using Garvaren.Common;
using Garvaren.Common.Collections;
using Xunit;

namespace Garvaren.Tests
{
	public class CommonCollectionsTests
	{
		private class Item : INamed<string>
		{
			public Item(string name) { Name = name; }
			public string Name { get; }
		}

		/// <summary>
		/// Powers of two combine into a mask; First, Second and Third line up with the items at
		/// positions 0, 1 and 2.
		/// </summary>
		private enum Pick { First = 1, Second = 2, Third = 4 }

		[Fact]
		public void LooksUpByNameAndIndexAndMask()
		{
			var a = new Item("X");
			var b = new Item("Y");
			var c = new Item("Z");
			var all = new NamedConstantCollection<Item, string>(new[] { a, null, c });
			Assert.Same(c, all["Z"]);
			Assert.Null(all["Q"]);
			Assert.Null(all[1]);
			// Count counts only the two non-null items, while Capacity stays the array length of
			// 3.
			Assert.Equal(2, all.Count);
			Assert.Equal(3, all.Capacity);

			var masked = new NamedMaskedConstantCollection<Item, string, Pick>(new[] { a, b, c }, Pick.First | Pick.Third);
			Assert.Null(masked["Y"]);
			Assert.Same(c, masked["Z"]);
			Assert.Same(c, masked[Pick.Third]);
			Assert.Null(masked[Pick.Second]);
			Assert.Equal(new[] { a, c }, masked);
			// A mask of two flags matches no single item, so indexing by it throws.
			Assert.Throws<System.InvalidOperationException>(() => masked[Pick.First | Pick.Third]);
		}

		[Fact]
		public void RemoveByNameSkipsEmptySlots()
		{
			var all = new NamedCollection<Item, string>(new[] { new Item("X"), new Item("Y") });
			all[0] = null;
			all.Remove("Y");
			// With slot 0 emptied, Remove("Y") passes over the null slot and removes Y, which
			// leaves Count at 0.
			Assert.Equal(0, all.Count);
		}
	}
}
