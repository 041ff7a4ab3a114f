/*
 * xUnit tests pin down LockList<T>: its IList<T> behavior, a conditional Add that can trim to
 * MaxEl and delete by predicate, copying reads through Get, and behavior while a second thread
 * writes. Each test builds its own list through Of, so no state is shared between tests.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace TypeDef.Tests
{
	public class LockListTests
	{
		private static LockList<int> Of(params int[] items)
		{
			var list = new LockList<int>();
			foreach (var i in items)
				list.Add(i);
			return list;
		}

		[Fact]
		public void ActsAsIList()
		{
			var list = Of(1, 2, 4);
			list.Insert(2, 3);
			list[0] = 0;
			Assert.Equal(new[] { 0, 2, 3, 4 }, list.Get());
			Assert.Equal(2, list.IndexOf(3));
			var hasFour = list.Contains(4);
			Assert.True(hasFour);
			Assert.True(list.Remove(4));
			Assert.False(list.Remove(4));
			list.RemoveAt(0);
			Assert.Equal(2, list.Count);

			var array = new int[4];
			// After the removes the list holds 2,3, so copying at index 1 fills slots 1 and 2 and
			// leaves both ends zero.
			list.CopyTo(array, 1);
			Assert.Equal(new[] { 0, 2, 3, 0 }, array);

			list.Clear();
			Assert.Empty(list);
		}

		[Fact]
		public void ConditionalAddTrimsAndDeletesOnlyWhenAsked()
		{
			var list = Of(1, 2, 3);
			list.MaxEl = 3;

			list.Add(9, () => false, true);
			Assert.Equal(new[] { 1, 2, 3 }, list.Get());

			list.Add(4, () => true);
			Assert.Equal(new[] { 1, 2, 3, 4 }, list.Get());
			// Without the trim flag the list grows past MaxEl, so Free, MaxEl minus Count, is 3 -
			// 4 = -1.
			Assert.Equal(-1, list.Free);

			list.Add(5, () => true, true);
			Assert.Equal(new[] { 3, 4, 5 }, list.Get());

			// Trimming runs before the predicate: 3,4,5,6 is cut to 4,5,6, then the evens go,
			// leaving 5.
			list.Add(6, () => true, true, x => x % 2 == 0);
			Assert.Equal(new[] { 5 }, list.Get());

			Assert.Equal(0, list.Del(x => x > 5));
			Assert.Equal(1, list.Del(x => x == 5));
			Assert.Empty(list);
		}

		[Fact]
		public void GetCopiesAndGetNTakesTheLastN()
		{
			var list = Of(1, 2, 3);
			var copy = list.Get();
			copy.Add(4);
			Assert.Equal(3, list.Count);

			Assert.Equal(new[] { 2, 3 }, list.Get(2));
			// Asking for more items than the list holds yields null rather than a shorter list.
			Assert.Null(list.Get(4));
		}

		[Fact]
		public async Task GetNNeverThrowsWhileAnotherThreadRemoves()
		{
			var list = Of(Enumerable.Range(0, 10).ToArray());
			var done = false;
			var started = false;
			var writer = Task.Run(() =>
			{
				while (!Volatile.Read(ref done))
				{
					list.Del(x => true);
					for (int i = 0; i < 10; i++)
						list.Add(i);
					Volatile.Write(ref started, true);
				}
			});
			try
			{
				SpinWait.SpinUntil(() => Volatile.Read(ref started));
				for (int i = 0; i < 1000000; i++)
				{
					var last = list.Get(5);
					// The writer empties and refills the list, so it can briefly hold fewer than
					// five and Get(5) may return null; a non-null result must hold exactly five.
					if (last != null)
						Assert.Equal(5, last.Count);
				}
			}
			finally
			{
				Volatile.Write(ref done, true);
				await writer;
			}
		}

		[Fact]
		public async Task IndexerSetIsNotLostWhileAnotherThreadAdds()
		{
			var list = Of(0);
			var started = false;
			var writer = Task.Run(() =>
			{
				Volatile.Write(ref started, true);
				for (int i = 0; i < 4000000; i++)
					list.Add(i);
			});
			SpinWait.SpinUntil(() => Volatile.Read(ref started));
			var sets = 0;
			while (!writer.IsCompleted)
			{
				list[0]++;
				sets++;
			}
			await writer;
			Assert.Equal(sets, list[0]);
		}

		[Fact]
		public void ForeachSeesASnapshot()
		{
			var list = Of(1, 2, 3);
			var seen = 0;
			foreach (var i in list)
			{
				list.Remove(i);
				list.Add(i * 10);
				seen++;
			}
			Assert.Equal(3, seen);
			Assert.Equal(new[] { 10, 20, 30 }, list.Get());
		}
	}
}
