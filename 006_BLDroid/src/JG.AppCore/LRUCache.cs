using System.Collections.Generic;

namespace JG.AppCore
{
    /// <summary>
    /// 最近最少使用缓存
    /// </summary>
    public class LRUCache<TKey, TValue>
    {
        private readonly int capacity;
        private readonly Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>> map = new Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>>();
        private readonly LinkedList<KeyValuePair<TKey, TValue>> list = new LinkedList<KeyValuePair<TKey, TValue>>();

        public LRUCache(int capacity)
        {
            this.capacity = capacity;
        }

        /// <summary>
        /// 取值(没有时返回默认值)并设为最近使用；赋值时超出容量则移除最久未用的一项
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                LinkedListNode<KeyValuePair<TKey, TValue>> node;
                if (!map.TryGetValue(key, out node))
                    return default(TValue);
                list.Remove(node);
                list.AddFirst(node);
                return node.Value.Value;
            }
            set
            {
                LinkedListNode<KeyValuePair<TKey, TValue>> node;
                if (map.TryGetValue(key, out node))
                    list.Remove(node);
                node = list.AddFirst(new KeyValuePair<TKey, TValue>(key, value));
                map[key] = node;
                if (map.Count > capacity)
                {
                    map.Remove(list.Last.Value.Key);
                    list.RemoveLast();
                }
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Purge()
        {
            map.Clear();
            list.Clear();
        }
    }
}
