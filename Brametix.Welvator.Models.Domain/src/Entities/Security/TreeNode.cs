/*
 * Holds a tree node's title, key, flags and children; children stays null until assigned.
 */
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
	public class TreeNode 
	{
		public TreeNode()
		{
			expand = false;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, then sets title and key from the user.
		/// </summary>
		public TreeNode(UserAdminUser user) : this()
		{
			this.title = user.UserName;
			this.key = user.UserId.ToString();
		}

		public string title { get; set; }
		public string key { get; set; }
		public bool isFolder { get; set; }
		public bool expand { get; set; }
		public List<TreeNode> children { get; set; }
	}
}
