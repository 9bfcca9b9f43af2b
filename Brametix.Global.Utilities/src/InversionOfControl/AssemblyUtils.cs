using System;
using System.Linq;
using System.Reflection;

namespace Brametix.Global.Utilities.InversionOfControl
{
	/// <summary>
	/// Static helpers that load assemblies and resolve types by name. Each loader with a
	/// throwOnError flag either rethrows the original exception or turns any failure into a null
	/// return.
	/// </summary>
	public static class AssemblyUtils
	{

		/// <summary>
		/// Loads the assembly specified by the assemblyFile.
		/// </summary>
		/// <param name="assemblyFile">The assembly file name.</param>
		/// <param name="throwOnError">
		/// if set to <c>true</c> any exceptions will be thrown.
		/// set to <c>false</c> exceptions will be suppressed.
		/// </param>
		/// <returns>An assembly if the file is a valid assembly, <c>null</c> otherwise.</returns>
		public static Assembly LoadAssemblyFile(string assemblyFile, bool throwOnError)
		{
			try
			{
				// Reads only the assembly identity from the file's metadata. The load itself goes
				// through Assembly.Load by name, so a matching assembly already known to the
				// runtime may be returned instead of this exact file.
				AssemblyName assemblyName = AssemblyName.GetAssemblyName(assemblyFile);
				return LoadAssembly(assemblyName, throwOnError);
			}
			catch (Exception)
			{
				// The bare throw keeps the original stack trace. This also covers exceptions
				// already rethrown by the inner overload.
				if ( throwOnError )
					throw;
				return null;
			}
		}

		/// <summary>
		/// Uses the assemblyName to load the assembly.
		/// </summary>
		/// <param name="assemblyName">The fully qualified assembly name</param>
		/// <param name="throwOnError">
		/// if set to <c>true</c> any exceptions will be thrown.
		/// set to <c>false</c> exceptions will be suppressed.
		/// </param>
		/// <returns>An assembly if the fully qualified assembly name is valid, <c>null</c> otherwise.</returns>
		/// <remarks>
		///	it is important to use the fully qualified assembly name since it is possible
		///	a partial assembly name may incorrectly identify an assembly.
		///	For exammple from the .NET sample documentation.
		///	
		///	// The following values will be displayed for an assembly named 
		///	// "Mine, Version=80.3600.52.827, Culture=en-US, PublicKeyToken=cc7b13ffcd2ddd51, custom=User Defined.
		///	- assemblyName.Name is "Mine"
		///	- assemblyName.Version is "80.3600.52.827"
		///	- assemblyName.CodeBase is "file:///C:/Mine.dll"
		///	- assemblyName.Flags is 0000_0000_0000_0000_0000_1000_0000_0000

		///	// The following values will be displayed for an assembly named 
		///	// "Mine, Version=99.41.35.9000".
		///	- assemblyName.Name is "Mine"
		///	- assemblyName.Version is "99.41.35.9000"
		///	- assemblyName.Flags is 0000_0000_0000_0000_0000_0000_0000_0000

		///	// The following values will be displayed for an assembly named.
		///	// "MyCopyOfMine, Version=99.41.35.9000, Culture=en-us,
		///	// PublicKeyToken=cc7b13ffcd2ddd51, custom=User Defined.
		///	- assemblyName.Name is "MyCopyOfMine"
		///	- assemblyName.Version is "99.41.35.9000"
		///	- assemblyName.CodeBase is "file:///C:/MyCopyOfMine.dll"
		///	- assemblyName.Flags is 0000_0000_0000_0000_0000_1000_0000_0000
		///	
		/// </remarks>
		public static Assembly LoadAssembly(string assemblyName, bool throwOnError)
		{
			try
			{
				// A malformed display name throws here, so it falls under the same throwOnError
				// rule as a failed load.
				AssemblyName name = new AssemblyName(assemblyName);
				return LoadAssembly(name, throwOnError);
			}
			catch (Exception)
			{
				if ( throwOnError )
					throw;
				return null;
			}
		}

		/// <summary>
		/// Loads the assembly.
		/// </summary>
		/// <param name="assemblyName">Name of the assembly.</param>
		/// <param name="throwOnError">if set to <c>true</c> [throw on error].</param>
		/// <returns>The loaded assembly, or <c>null</c> if loading failed and errors are suppressed.</returns>
		public static Assembly LoadAssembly(AssemblyName assemblyName, bool throwOnError)
		{
			try
			{
				return Assembly.Load(assemblyName);
			}
			catch (Exception)
			{
				if ( throwOnError )
					throw;
				return null;
			}
		}

		/// <summary>
		/// Determines whether an assemblyFile is a signed assembly.
		/// </summary>
		/// <param name="assemblyFile">The assembly file name.</param>
		/// <returns><c>true</c> if the <paramref name="assemblyFile"/> is a signed assemblyName, <c>false</c> otherwise.</returns>
		/// <remarks>	
		/// Example (the AssemblyName string specified in the AssemblyName constructor):
		/// 	"MyAssembly, Version=1.0, Culture=en-US, PublicKeyToken=1234567890abcdef"
		/// </remarks>
		public static bool IsSignedAssemblyFile(string assemblyFile)
		{
			// A missing file, a file that is not an assembly, or an unreadable file all report
			// false rather than throwing.
			try
			{
				AssemblyName assemblyName = AssemblyName.GetAssemblyName(assemblyFile);
				return IsSignedAssembly(assemblyName);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Determines whether the specified assemblyName is a signed assembly name.
		/// </summary>
		/// <param name="assemblyName">Name of the assembly.</param>
		/// <returns><c>true</c> if the AssemblyName is a signed assemblyName, <c>false</c> otherwise.</returns>
		/// <remarks>	
		/// Example (the AssemblyName string specified in the AssemblyName constructor):
		/// 	"MyAssembly, Version=1.0, Culture=en-US, PublicKeyToken=1234567890abcdef"
		///	
		///	Example (assemblyName.FullName):
		///	"Mine, Version=80.3600.52.827, Culture=en-US, PublicKeyToken=cc7b13ffcd2ddd51, custom=User Defined"
		/// </remarks>
		public static bool IsSignedAssembly(string assemblyName)
		{
			try
			{
				AssemblyName name = new AssemblyName(assemblyName);
				return IsSignedAssembly(name);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Determines whether the specified assemblyName is a signed assembly name.
		/// </summary>
		/// <param name="assemblyName">Name of the assembly.</param>
		/// <returns><c>true</c> if the AssemblyName is a signed assemblyName, <c>false</c> otherwise.</returns>
		/// <remarks>	
		///	Example (assemblyName.FullName):
		///	"Mine, Version=80.3600.52.827, Culture=en-US, PublicKeyToken=cc7b13ffcd2ddd51, custom=User Defined"
		///	
		///	In the example above the cc7b13ffcd2ddd51 is returned from assemblyName.GetPublicKeyToken()
		/// </remarks>
		public static bool IsSignedAssembly(AssemblyName assemblyName)
		{
			byte[] bytes = assemblyName.GetPublicKeyToken();
			// Unsigned assemblies give either null or an empty token, so both count as unsigned.
			// "PublicKeyToken=null" in a display name produces the empty case.
			return bytes != null && bytes.Length > 0;
		}

		/// <summary>
		/// Get a <see cref="T:System.type"/> object for the specified type or <c>null</c>.
		/// </summary>
		/// <param name="assemblyName">The assembly name.</param>
		/// <param name="className">Class name with full namespace.</param>
		/// <param name="throwOnError">
		/// if set to <c>true</c> any exceptions will be thrown.
		/// set to <c>false</c> exceptions will be suppressed.
		/// </param>
		/// <returns>A <see cref="T:System.type"/> object representing the specified class name.</returns>
		/// <remarks>
		/// The assembly name should be the fully qualified name of the assembly.
		/// </remarks>
		public static Type GetType(string assemblyName, string className, bool throwOnError)
		{
			// The name is parsed and then reformatted through FullName, so the type lookup always
			// sees a canonical assembly display name. A malformed name throws here even when
			// throwOnError is false.
			AssemblyName name = new AssemblyName(assemblyName);
			string qualifiedName = className + ", " + name.FullName;
			return Type.GetType(qualifiedName, throwOnError);
		}

		/// <summary>
		/// Finds a method in the specified type that satisfies the filter criteria.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="filter">The filter.</param>
		/// <returns>If a matched type is found the <see cref="T:Systems.Reflection.MethodInfo"/> for the type; <c>null</c> otherwise.</returns>
		public static MethodInfo FindMethod(Type type, MemberFilter filter)
		{
			// DeclaredOnly limits the search to methods declared on this type itself, so inherited
			// methods never match. Both static and instance methods, public or not, are passed to
			// the filter.
			MemberInfo[] matchedMembers = type.FindMembers
					// where to look
					( MemberTypes.Method
					// locations
					, BindingFlags.DeclaredOnly	// only declared in derived type
					| BindingFlags.Instance
					| BindingFlags.Static
					| BindingFlags.Public
					| BindingFlags.NonPublic
					, filter
					, (object[])null
					);

			if (matchedMembers == null || matchedMembers.Length == 0)
				return null;

			// When several methods match, only the first one found is returned. Reflection does
			// not guarantee the order of members.
			return (MethodInfo)matchedMembers[0];
		}

		/// <summary>
		/// Gets the <see cref="T:System.type"/> for the specified qualified name 
		/// and creates a new instance.
		/// </summary>
		/// <typeparam name="T">The type the new instance is returned as.</typeparam>
		/// <param name="qualifiedName">A class name with a fully qualified namespace and assembly name.</param>
		/// <returns>A new instance on the type.</returns>
		public static T CreateInstance<T>(string qualifiedName)
		{
			// A type that cannot be resolved throws instead of returning null. The type must have
			// a public parameterless constructor, and the cast throws if the instance is not a T.
			Type type = Type.GetType(qualifiedName, throwOnError: true);
			return (T)Activator.CreateInstance(type);
		}
	}
}
