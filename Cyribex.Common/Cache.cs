/*
 * Keeps created objects under string keys so repeated lookups can return the same instance;
 * callers check GetObject for null and, on a miss, build the object and store it with SaveCache.
 */
using System;
using System.Collections;

namespace Cyribex.Common
{
    /// <summary>
    /// 对象缓存：按键保存已创建的对象，供数据访问工厂重复使用
    /// </summary>
    public class Cache
    {
        /// <summary>
        /// Hashtable.Synchronized wraps the table so concurrent calls to GetObject and SaveCache
        /// are serialized on one lock.
        /// </summary>
        private readonly Hashtable table = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 从缓存取对象，没有时返回null
        /// </summary>
        public object GetObject(string key)
        {
            return table[key];
        }

        /// <summary>
        /// 写入缓存
        /// </summary>
        public void SaveCache(string key, object value)
        {
            table[key] = value;
        }
    }
}
