/*
 * Static wrapper over the process-wide MemoryCache.Default; Set stores or replaces a value with no
 * time-based expiry, and Get returns null for a missing key.
 */
using System;
using System.Runtime.Caching;

namespace VelmeRel.Client.Util
{
	public class XCache
	{

		public static object Get(string key)
		{
			ObjectCache cache = MemoryCache.Default;
			return cache.Get(key);
		}

		public static void Set(string key, object obj)
		{
			ObjectCache cache = MemoryCache.Default;

			var policy = new CacheItemPolicy()
			{
				AbsoluteExpiration = DateTimeOffset.MaxValue
			};
			cache.Set(key, obj, policy);
		}

		public static void Remove(string key)
		{
			ObjectCache cache = MemoryCache.Default;
			cache.Remove(key);
		}
	}
}
