using System;

namespace PABCExtensions
{
	public class PABCExtensions
	{
		/// <summary>
		/// The module initializer that PABCExtensions_implementation______.Initialize forwards to.
		/// </summary>
		public static void __InitModule()
		{
		}
	}
}
