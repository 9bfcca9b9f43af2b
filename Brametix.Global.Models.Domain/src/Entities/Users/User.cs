/*
 * Holds a user's optional numeric ID and name as plain mutable fields, with no validation on
 * either.
 */
namespace Brametix.Global.Models.Domain.Entities.Users
{
    /// <summary>
    /// User entity.
    /// </summary>
    public class User
    {
        private string _name;
        /// <summary>
        /// Stays null until a caller sets ID, so a fresh User has no identifier.
        /// </summary>
        private int? _id = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public User() { }

        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
