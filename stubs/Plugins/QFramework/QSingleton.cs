// Stand-in for QFramework's QSingleton (absent from the sources): one instance per type, made on first use through its private parameterless constructor.
using System;

namespace QFramework
{
	public abstract class QSingleton<T> where T : class
	{
		static readonly object gate = new object();
		static T instance;

		public static T Instance
		{
			get
			{
				lock (gate)
					return instance ?? (instance = (T)Activator.CreateInstance(typeof(T), true));
			}
		}
	}
}
