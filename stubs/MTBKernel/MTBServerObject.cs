// Part of the MTB server stand-in (the real server commands microscope hardware and is not rebuilt here).
using System;

namespace ZENLELIO.MTB.ClientLayer
{
	/// <summary>
	/// Base of the stand-in's objects: handed to clients by reference, and never expiring.
	/// </summary>
	public abstract class MTBServerObject : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>
		/// Calls each subscriber on its own; one that fails (a client that is gone) is removed.
		/// </summary>
		protected static void Raise<T>(ref T handlers, Action<T> invoke) where T : Delegate
		{
			T current = handlers;
			if (current == null)
			{
				return;
			}

			foreach (T handler in current.GetInvocationList())
			{
				try
				{
					invoke(handler);
				}
				catch (Exception ex)
				{
					Console.WriteLine("A subscriber failed and is removed: " + ex.Message);
					handlers = (T)Delegate.Remove(handlers, handler);
				}
			}
		}
	}
}
