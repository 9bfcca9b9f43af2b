#region

using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;

#endregion

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
  /// <summary>
  /// Represents one of the development team members and their membership role.
  /// </summary>
  [Serializable, DataContract]
  public class TeamMember : User, IComparable
  {
    /// <summary>
    /// Constructs a default TeamMember.
    /// </summary>
    public TeamMember()
      : this(ElvabexID.Empty)
    { }

    /// <summary>
    /// Constructs a TeamMember with the specified id.
    /// </summary>
    /// <param name="id">Team member's id value.</param>
    public TeamMember(ElvabexID id)
      : this(id, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
    { }

    /// <summary>
    /// Constructs a TeamMember with the specified id, login name, user's name, email address, and virtual meeting address.
    /// </summary>
    /// <param name="id">User's id value.</param>
    /// <param name="login">User's login name.</param>
    /// <param name="name">User's name.</param>
    /// <param name="emailAddress">User's primary email address.</param>
    /// <param name="virtualMeetingAddress">User's virtual meeting address.</param>
    public TeamMember(ElvabexID id, string login, string name, string emailAddress, string virtualMeetingAddress)
      : this(id, login, name, emailAddress, virtualMeetingAddress, string.Empty)
    { }

    /// <summary>
    /// Constructs a TeamMember with the specified id, login name, user's name,
    /// email address, virtual meeting address, and homepage.
    /// </summary>
    /// <param name="id">User's id value.</param>
    /// <param name="login">User's login name.</param>
    /// <param name="name">User's name.</param>
    /// <param name="emailAddress">User's primary email address.</param>
    /// <param name="virtualMeetingAddress">User's virtual meeting address.</param>
    /// <param name="homepage">User's homepage.</param>
    public TeamMember(ElvabexID id, string login, string name, string emailAddress, string virtualMeetingAddress, string homepage)
    {
      ID = id;
      Login = login;
      Name = name;
      EmailAddress = emailAddress;
      VirtualMeetingAddress = virtualMeetingAddress;
      Homepage = homepage;
      // Function starts empty rather than null, matching the empty strings the shorter
      // constructors pass for the other text fields.
      Function = String.Empty;
      // Project starts as a new instance rather than null, so callers can read Project members on
      // a fresh TeamMember without a null check.
      Project = new Project();
    }

    /// <summary>
    /// Gets or sets user's title within the Project Team.
    /// </summary>
    [DataMember]
    public string Function { get; set; }

    /// <summary>
    /// Gets or sets a flag that indicates if this TeamMember is a Team Leader.
    /// </summary>
    [DataMember]
    public bool IsTeamLeader { get; set; }

    /// <summary>
    /// Gets or sets a flag if this TeamMember can create new status reports.
    /// </summary>
    [DataMember]
    public bool CanCreateStatusReports { get; set; }

    /// <summary>
    /// Gets or sets a flag indicates if this member is the project's owner.
    /// </summary>
    [DataMember]
    public bool IsProjectOwner { get; set; }

    /// <summary>
    /// Gets or sets the project this member belongs to.
    /// </summary>
    [DataMember]
    public Project Project { get; set; }

    #region IComparable Members

    /// <summary>
    /// Compares the current TeamMember to the specified object
    /// and returns an integer indictating whether the current instance precedes, follows,
    /// or occurs in the same position in the sort order as the other object.
    /// </summary>
    /// <param name="obj">Object to compare with.</param>
    /// <returns>Returns an integer that indicates whether the current instance precedes,
    /// follows, or occurs in the same position in the sort order as the other object.</returns>
    public int CompareTo(object obj)
    {
      // Any object that is not a TeamMember, including null, falls through to the
      // ArgumentException below, so sorting a mixed or null-holding list throws.
      var otherMember = obj as TeamMember;

      if (otherMember != null)
      {
        // Order is by ID first; the owner flag only breaks ties between entries with the same ID.
        var result = ID.CompareTo(otherMember.ID);

        if (result == 0)
        {
          // bool.CompareTo puts false before true, so for one ID the non-owner entry sorts ahead
          // of the owner entry.
          result = IsProjectOwner.CompareTo(otherMember.IsProjectOwner);
        }

        return result;
      }

      throw new ArgumentException("object is not a TeamMember.");
    }

    #endregion

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">Object to compare with the current object.</param>
    /// <returns>Returns true if the specified object is equal to the current object; otherwise, false.</returns>
    public override bool Equals(object obj)
    {
      // Test for null
      if (obj == null || GetType() != obj.GetType())
      {
        return false;
      }

      var otherMember = obj as TeamMember;
      // The GetType check above makes this cast non-null here, and it also means a subclass
      // instance never equals a plain TeamMember with the same ID.
      var result = ID.Equals(otherMember.ID);

      if (result)
      {
        // The same ID with a different owner flag counts as two distinct members, which keeps
        // Equals consistent with CompareTo returning zero.
        result = IsProjectOwner.Equals(otherMember.IsProjectOwner);
      }

      return result;
    }

    /// <summary>
    /// Custom implementation of GetHashCode.
    /// </summary>
    /// <returns>Hash code combining the id and the project owner flag.</returns>
    public override int GetHashCode()
    {
      // The hash must use exactly the fields Equals compares; adding a field to Equals without
      // adding it here breaks dictionary and set lookups.
      return ID.GetHashCode() ^ IsProjectOwner.GetHashCode();
    }
  }
}
