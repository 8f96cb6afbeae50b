using System;

namespace MPlayer.Typeref
{
	/// <summary>
	/// Class that guarantees only one instance of itself
	/// </summary>
	/// <typeparam name="T">A class with a hidden non parameterized constructor</typeparam>
	/// <example>
	/// Example:
	/// <code>
	/// class MyClass: Singleton&lt;MyClass&gt;
	/// {
	///    protected MyClass() //-> ctor is hidden
	///    {
	///    }
	///    public void DoIt()
	///    {
	///    }
	/// }
	/// MyClass.Instance.DoIt();
	/// </code>
	/// </example>
	public class Singleton<T> where T : class
	{
		#region Field
		private static readonly object _syncobj = new object();
		/// <summary>
		/// Volatile so the unlocked null check in Instance sees a reference written by another
		/// thread under the lock.
		/// </summary>
		private static volatile T _instance = null;
		#endregion Field

		#region Property
		/// <summary> Gets the instance </summary>
		public static T Instance
		{
			get
			{
				// Define the lock only if there is no instance
				if (Singleton<T>._instance == null)
				{
					Singleton<T>.CreateInstance();
				}
				return Singleton<T>._instance;
			}
		}
		#endregion Property

		#region Method
		/// <summary> Creates the instance in a thread safe manner </summary>
		private static void CreateInstance()
		{
			lock (Singleton<T>._syncobj)
			{
				// The instance might have already been instanciated while we were waiting for the lock
				if (Singleton<T>._instance == null)
				{
					Type t = typeof(T);

					// Ensure there are no public constructors...
					var ctors = t.GetConstructors();
					// GetConstructors lists only public instance constructors, so T must hide them
					// all. The nonPublic flag passed to Activator then lets the hidden
					// parameterless one run, and a T without one fails there.
					if (ctors.Length > 0)
					{
						throw new InvalidOperationException(string.Format("{0} has at least one accessible ctor making it impossible to enforce singleton behavior", t.Name));
					}

					// Create an instance via the private constructor
					Singleton<T>._instance = (T)Activator.CreateInstance(t, true);
				}
			}
		}
		#endregion Method
	}
}
