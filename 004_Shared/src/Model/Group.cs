using System.Collections.Generic;

namespace Alea.Shared.Model
{
	/// <summary>
	/// Stores a group of students within a login
	/// </summary>
	public class Group : ModelBase
	{
		/// <summary>
		/// Login is the name of this group
		/// </summary>
		public string Name { get; set; } = "";

		/// <summary>
		/// Practically a login is a class for one or multiple classes
		/// </summary>
		public List<int> ClassLevels { get; set; } = [];

		/// <summary>
		/// All members in the login
		/// </summary>
		public List<string> StudentIds { get; set; } = [];

		/// <summary>
		/// New groups are classes unless the type is set explicitly, including when the stored
		/// value lacks this field.
		/// </summary>
		public GroupType Type { get; set; } = GroupType.Class;
	}
}
