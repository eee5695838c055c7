// Stand-in for Stan's Assets' Singleton<T>: `instance` gives the one T, made on first use.
namespace SA.Common.Pattern
{
	public abstract class Singleton<T> where T : class, new()
	{
		static T single;

		public static T instance
		{
			get
			{
				if (single == null) single = new T();
				return single;
			}
		}
	}
}
