/*
 * Holds three mutable string settings (name, location and category) behind paired getter and
 * setter methods, and calls Diagnostics2.Startup2.Log each time an instance is constructed.
 */
using System.Runtime.CompilerServices;

namespace App.Configuration
{
	public class AppSettings
	{
		/// <summary>
		/// Stays null until SetName is called; none of the setters validate, so null or empty
		/// strings are stored as given.
		/// </summary>
		private string name;

		private string location;

		private string category;

		[MethodImpl(MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public string GetName()
		{
			return name;
		}

		[MethodImpl(MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public void SetName(string name)
		{
			this.name = name;
		}

		[MethodImpl(MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public string GetLocation()
		{
			return location;
		}

		[MethodImpl(MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public void SetLocation(string location)
		{
			this.location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public string GetCategory()
		{
			return category;
		}

		[MethodImpl(MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public void SetCategory(string category)
		{
			this.category = category;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AppSettings()
		{
			// Runs before any setter can be called, so this call always sees all three fields
			// still null.
			global::Diagnostics2.Startup2.Log();
		}
	}
}
