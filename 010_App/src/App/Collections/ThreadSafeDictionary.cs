using System.Collections.Generic;

namespace App.Collections
{
    /// <summary>
    /// Each operation takes _syncRoot; SyncRoot hands out the same object so a caller can hold it
    /// across several calls, such as a check-then-set.
    /// </summary>
    internal class ThreadSafeDictionary<DicKey, DicValue>
    {
        /// <summary>
        /// 资源数据
        /// </summary>
        private readonly Dictionary<DicKey, DicValue> RESDATA;

        /// <summary>
        /// 线程锁对象
        /// </summary>
        private readonly object _syncRoot;

        /// <summary>
        /// 返回数量
        /// </summary>
        public int Count
        {
            get
            {
                lock (_syncRoot)
                {
                    return this.RESDATA.Count;
                }
            }
        }

        /// <summary>
        /// 是否存在指定Key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(DicKey key)
        {
            // 锁定
            lock (_syncRoot)
            {
                return RESDATA.ContainsKey(key);
            }
        }

        /// <summary>
        /// 移除指定Key
        /// </summary>
        /// <param name="id"></param>
        public void Remove(DicKey id)
        {
            // 锁定
            lock (_syncRoot)
            {
                // Removing a key that is not present does nothing.
                this.RESDATA.Remove(id);
            }
        }

        /// <summary>
        /// 返回线程锁对象
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return _syncRoot;
            }
        }

        /// <summary>
        /// 数据访问器
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public DicValue this[DicKey key]
        {
            get
            {
                // 锁定
                lock (_syncRoot)
                {
                    // A missing key throws KeyNotFoundException; the setter adds or overwrites.
                    return this.RESDATA[key];
                }
            }
            set
            {
                // 锁定
                lock (_syncRoot)
                {
                    this.RESDATA[key] = value;
                }
            }
        }

        /// <summary>
        /// 返回key数据集合
        /// </summary>
        public Dictionary<DicKey, DicValue>.KeyCollection Keys
        {
			get
			{
				Dictionary<DicKey,DicValue>.KeyCollection result;
				lock (_syncRoot)
				{
					// This is the dictionary's live view, not a copy, and the lock covers only
					// fetching it; enumerate while holding SyncRoot.
					result = RESDATA.Keys;
				}
				return result;
			}
        }

        /// <summary>
        /// 返回value数据集合
        /// </summary>
        public Dictionary<DicKey, DicValue>.ValueCollection Values
        {
			get
			{
				Dictionary<DicKey,DicValue>.ValueCollection result;
				lock (_syncRoot)
				{
					// As with Keys, this is a live view, so enumerate while holding SyncRoot.
					result = RESDATA.Values;
				}
				return result;
			}
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            // 锁定
            lock (_syncRoot)
            {
                this.RESDATA.Clear();
            }
        }
    }
}
