using System;

namespace PABCExtensions_implementation______
{
	/// <summary>
	/// Marker attribute identifying this class as the module's initializer holder.
	/// </summary>
	[PABCModuleAttribute]
	public class PABCExtensions_implementation______
	{
		/// <summary>
		/// Forwards to PABCExtensions.__InitModule. Module setup runs only when this is called.
		/// </summary>
		public static void Initialize()
		{
			PABCExtensions.PABCExtensions.__InitModule();
		}
	}

	/// <summary>
	/// Carries no data; only its presence on a type matters.
	/// </summary>
	public class PABCModuleAttribute : Attribute
	{
		// Attribute must have the constructor
		public PABCModuleAttribute() { }
	}
}

namespace __RedirectIOMode
{
	/// <summary>
	/// Empty class that exists only to carry RedirectIOModeAttribute.
	/// </summary>
	[RedirectIOModeAttribute]
	public class __RedirectIOMode
	{
	}

	public class RedirectIOModeAttribute : Attribute
	{
		// Attribute must have the constructor
		public RedirectIOModeAttribute() { }
	}
}

namespace __RedirectIOMode_implementation______
{
	public class RedirectIOAttribute : Attribute
	{
		// Attribute must have the constructor
		public RedirectIOAttribute() { }
	}
}

namespace OpenGL_implementation______
{
	public class OpenGLImplAttribute : Attribute
	{
		// Attribute must have the constructor
		public OpenGLImplAttribute() { }
	}
}

namespace OpenGL
{
	public class OpenGLAttribute : Attribute
	{
		// Attribute must have the constructor
		public OpenGLAttribute() { }
	}
}
