/*
 * Exposes a cached server document and the UTC time of caching.
 */
using System;
using weldaVo.IWInterfaces;

namespace Com.weldaVo.IWAddinInterfaces
{
	public interface IWAddinFileCache
	{
		DateTime LastCachedUtcTime { get; }
		IWDocument CachedWDocument { get; }
	}
}
