/*
 * Wraps a List<T> so that each IList<T> member runs inside one lock. Enumeration and Get return
 * copies taken under the lock, so readers iterate a snapshot instead of the live list. MaxEl is
 * only a soft cap: Free reports the room left, but only the conditional Add overload trims the
 * list to fit.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TypeDef
{
	/// <summary>
	/// =============================================================================
	/// 多线程安全的列表。通过Lock 每个操作添加，删除，获取，在方法内部添加lock
	/// 使用：var alllock = new LockList<string>();
	///		//调用Adds会线程安全
	///		//forech(var j in alllock)	如果遍历会使用特殊的方法
	/// =============================================================================
	/// </summary>

	public class LockList<T> : IList<T>
	{
		#region Privates

		/// <summary>
		/// One lock object guards every locked member; Count reads the list without it.
		/// </summary>
		private object _Lock_List = new object();
		private List<T> _list = new List<T>();
		#endregion
		#region Funtion

		/// <summary>
		/// Stays 0 until a caller sets it, and Free is computed from it on every read.
		/// </summary>
		public int MaxEl { get; set; }
		public T this[int index]
		{
			get { lock (_Lock_List) { return _list[index]; } }
			set { lock (_Lock_List) { _list[index] = value; } }
		}

		public int Count => _list.Count();

		public bool IsReadOnly => false;

		public int Free => MaxEl - Count;

		/// <summary>
		/// 线程安全的Add
		/// </summary>
		public void Add(T item) { lock (_Lock_List) { _list.Add(item); } }

		/// <summary>
		///	线程安全的Add方法，仅在AdditionalCondition为true时添加
		/// Add(8,() => { return true; }); // 4, 5, 6, 8
		/// Add(9, () => { return true; }); // 4, 5, 6, 8, 9
		/// Add(10, () => { return false; }); // 4, 5, 6, 8, 9
		/// </summary>
		/// <param name="AdditionalCondition">附加检查条件 如果真则add</param>
		/// <param name="isOverRemoveFirst">数量超过MaxEl时 移除最开始的元素 </param>
		/// <param name="DellitionalCondition">删除条件</param>
		public void Add(T item, System.Func<bool> AdditionalCondition, bool isOverRemoveFirst = false, System.Func<T, bool> DellitionalCondition = null)
		{
			lock (_Lock_List)
			{
				// The condition runs while the lock is held, so the check and the add are atomic
				// with respect to the other locked members. The trim and delete steps below still
				// run when it returns false.
				if (AdditionalCondition())
					_list.Add(item);

				// Trims the oldest entries first. For example, with MaxEl 3 and [4,5,6], adding 8
				// makes Count 4 and Free -1, so RemoveRange(0,1) leaves [5,6,8].
				if (isOverRemoveFirst == true && (Free < 0))
				{
					_list.RemoveRange(0, -Free);
				}

				// Runs after the add and the trim, so it can also remove the item just added.
				if (DellitionalCondition != null)
					_list.RemoveAll(a => DellitionalCondition(a));
			}
		}

		/// <summary>
		/// 仅在DellitionalCondition为true的情况下移除元素
		/// </summary>
		public int Del(System.Func<T, bool> DellitionalCondition) { lock (_Lock_List) { return _list.RemoveAll(a => DellitionalCondition(a)); } }

		public void Clear() { lock (_Lock_List) { _list.Clear(); } }

		public bool Contains(T item) { lock (_Lock_List) { return _list.Contains(item); } }

		public void CopyTo(T[] array, int arrayIndex)
		{
			lock (_Lock_List)
			{
				// Copies every element starting at arrayIndex. The array needs Count free slots
				// from there, or the indexer throws.
				for (int i = 0; i < Count; i++)
					array[i + arrayIndex] = _list[i];
			}
		}

		public int IndexOf(T item) { lock (_Lock_List) { return _list.IndexOf(item); } }

		public void Insert(int index, T item) { lock (_Lock_List) { _list.Insert(index, item); } }

		public bool Remove(T item) { lock (_Lock_List) { return _list.Remove(item); } }

		public void RemoveAt(int index) { lock (_Lock_List) { _list.RemoveAt(index); } }

		/// <summary>
		/// 多线程获取ToList
		/// </summary>
		public List<T> Get() { lock (_Lock_List) { return _list.ToList(); } }

		/// <summary>
		/// 获取指定数量的元素
		/// </summary>
		/// <returns>null未查询到指定数目的元素</returns>
		public List<T> Get(int elNo)
		{
			List<T> lts = null;
			lock (_Lock_List)
			{
				// Returns the last elNo elements in their original order. For example, [1,2,3,4]
				// with elNo 2 gives [3,4]. If the list holds fewer elements, the result stays
				// null.
				if (_list.Count >= elNo)
					lts = _list.GetRange(_list.Count - elNo, elNo);
			}
			return lts;
		}

		/// <summary>
		/// Iterates a copy, so concurrent changes don't break the foreach, and the lock is not held
		/// while the caller loops.
		/// </summary>
		public IEnumerator<T> GetEnumerator() { lock (_Lock_List) { return _list.ToList().GetEnumerator(); } }

		IEnumerator IEnumerable.GetEnumerator() { lock (_Lock_List) { return _list.ToList().GetEnumerator(); } }

		#endregion Funtion
	}
}
