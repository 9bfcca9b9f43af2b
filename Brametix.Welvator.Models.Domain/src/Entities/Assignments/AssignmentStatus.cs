/*
 * A status record for an assignment, holding a code, system name, resource key, app name, rank and
 * optional percent complete in private fields behind lower-case properties. Because it derives
 * from EntityBase, it also exposes the current thread's requestor ID and delegators.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Assignments
{
    public class AssignmentStatus : EntityBase
    {
        private int _statusCode;        
        private string _systemName;
        private string _nameResourceKey;
        private string _appName;
        private int _rank;  
        /// <summary>
        /// Nullable, so a status can carry no percentage; the default and three-argument
        /// constructors leave it null.
        /// </summary>
        private int? _percentComplete;  

        /// <summary>
        /// ID of stageTask status
        /// </summary>
        public int statusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        /// <summary>
        /// System Name of stageTask status
        /// </summary>
        public string systemName
        {
            get { return _systemName; }
            set { _systemName = value; }
        }

        /// <summary>
        /// Resource Key of stageTask status
        /// </summary>
        public string nameResourceKey
        {
            get { return _nameResourceKey; }
            set { _nameResourceKey = value; }
        }

        /// <summary>
        /// App Name of stageTask status
        /// </summary>
        public string appName
        {
            get { return _appName; }
            set { _appName = value; }
        }

        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        public int? percentComplete
        {
            get { return _percentComplete; }
            set { _percentComplete = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AssignmentStatus() : this(0, "", "", 0, null)
        {            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AssignmentStatus(int statusCode, string systemName, string appName) : this(statusCode, systemName, appName, 0, null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AssignmentStatus(int statusCode, string systemName, string appName, int rank, int? percentComplete)
        {
            // Every constructor ends here. None sets _nameResourceKey, so it stays null until the
            // property is assigned. The default constructor gives code 0, empty system and app
            // names, rank 0 and no percentage.
            _statusCode = statusCode;
            _systemName = systemName;
            _appName = appName;
            _rank = rank;
            _percentComplete = percentComplete;
        }
    }
}
