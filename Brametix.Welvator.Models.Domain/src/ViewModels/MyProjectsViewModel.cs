/*
 * Carries a page of Project entities, their total count and a thumbnail flag, as a serializable
 * data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Projects;

namespace Brametix.Welvator.Models.Domain.ViewModels
{
	[Serializable, DataContract]
	public class MyProjectsViewModel
	{
		/// <summary>
		/// Set by the caller apart from Projects, so it can show a full total while the list holds
		/// one page.
		/// </summary>
		private int _count = 0;
		private bool _hasThumbnails;
		private List<Project> _projects;

		[DataMember]
		public List<Project> Projects
		{
			get { return _projects; }
			set { _projects = value; }
		}

		[DataMember]
		public int Count
		{
			get { return _count; }
			set { _count = value; }
		}

		[DataMember]
		public bool HasThumbnails
		{
			get { return _hasThumbnails; }
			set { _hasThumbnails = value; }
		}
	}
}
