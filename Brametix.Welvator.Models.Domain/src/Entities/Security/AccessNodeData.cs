/*
 * Holds one node of an access tree along with the permission flags a user has on it. ParentId,
 * Level and Rank place the node in the tree. Only the ID and the flags carry an EntityData column
 * name, so ParentId, Level, Rank and Name have no such mapping.
 */
using Brametix.Global.Utilities;
using Brametix.Global.Utilities.SqlDatabase;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.Base;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
	public class AccessNodeData
	{
		private int _accessNodeId;
		private int _parentId;
		private int _level;
		private int _rank;
		private string _name;
		/// <summary>
		/// Every permission flag defaults to false, so a new instance grants nothing until each
		/// flag is set.
		/// </summary>
		private bool _canAccess;
		private bool _canManage;
		private bool _canCreateProjects;
		private bool _canDeleteProjects;
		private bool _canMigrateProjects;
		private bool _canDeleteActivities;

		/// <summary>
		/// The string names the column for this property, and the flags use the same pattern; the
		/// meaning of the second argument is defined by EntityData.
		/// </summary>
		[EntityData("AccessNodeID", true)]
		public int AccessNodeId
		{
			get { return this._accessNodeId; } 
			set { this._accessNodeId = value; }
		}

		public int ParentId
		{
			get { return this._parentId; }
			set { this._parentId = value; }
		}

		public int Level
		{
			get { return this._level; }
			set { this._level = value; }
		}

		public int Rank
		{
			get { return this._rank; }
			set { this._rank = value; }
		}

		public string Name
		{
			get { return this._name; }
			set { this._name = value; }
		}

		[EntityData("CanAccess", true)]
		public bool CanAccess
		{
			get { return this._canAccess; }
			set { this._canAccess = value; }
		}

		[EntityData("CanManage", true)]
		public bool CanManage
		{
			get { return this._canManage; }
			set { this._canManage = value; }
		}

		[EntityData("CanCreateProjects", true)]
		public bool CanCreateProjects
		{
			get { return this._canCreateProjects; }
			set { this._canCreateProjects = value; }
		}

		[EntityData("CanDeleteProjects", true)]
		public bool CanDeleteProjects
		{
			get { return this._canDeleteProjects; }
			set { this._canDeleteProjects = value; }
		}

		[EntityData("CanMigrateProjects", true)]
		public bool CanMigrateProjects
		{
			get { return this._canMigrateProjects; }
			set { this._canMigrateProjects = value; }
		}

		[EntityData("CanDeleteActivities", true)]
		public bool CanDeleteActivities
		{
			get { return this._canDeleteActivities; }
			set { this._canDeleteActivities = value; }
		}

		/// <summary>
		/// This only calls object.GetHashCode, so the hash stays per instance: two nodes with equal
		/// fields still hash differently in a dictionary or set.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	
	}
}
