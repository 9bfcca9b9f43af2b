// Stands in for the parts of the Microsoft Project interop assembly (Microsoft.Office.Interop.MSProject)
// that neither 005's _MSProject.cs nor 009's interop files declare: the Application and Project objects,
// Cell, Window, List, TableField and the Pj* enums, with the members the add-in calls. Plain managed
// interfaces, implemented by the stand-in MS Project (stubs/MSProjectHost).
using System.Collections;

namespace Microsoft.Office.Interop.MSProject
{
	/// <summary>
	/// The interop files carry [TypeIdentifier], the mark of types embedded into a consumer
	/// (no-PIA); compilers hide such types in a referenced assembly. Declared in this namespace, this
	/// attribute is the one those files bind to, so the types stay visible as the types of this
	/// assembly.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.All)]
	public sealed class TypeIdentifierAttribute : System.Attribute
	{
		public TypeIdentifierAttribute() { }
		public TypeIdentifierAttribute(string scope, string identifier) { }
	}

	/// <summary>The application object: its methods and properties plus its events.</summary>
	public interface Application : _MSProject, _EProjectApp2_Event
	{
	}

	/// <summary>A plan open in the application, with its document events.</summary>
	public interface Project : _EProjectDoc_Event
	{
		Application Application { get; }
		string Name { get; }
		string Path { get; }
		bool Saved { get; set; }
		bool DisplayProjectSummaryTask { get; set; }
		Task ProjectSummaryTask { get; }
		Tasks Tasks { get; }
		Resources Resources { get; }
		Subprojects Subprojects { get; }
		/// <summary>A Microsoft.Office.Core.DocumentProperties collection (names compared without case).</summary>
		object CustomDocumentProperties { get; }
		List TaskTables { get; }
		List ResourceTables { get; }
		List TaskViewList { get; }
		List ResourceViewList { get; }
	}

	/// <summary>The active cell of a sheet view.</summary>
	public interface Cell
	{
		Task Task { get; }
		PjField FieldID { get; }
	}

	/// <summary>A window showing a project.</summary>
	public interface Window
	{
	}

	/// <summary>A list of tables (Table items) or of view names (string items), 1-based.</summary>
	public interface List : IEnumerable
	{
		dynamic this[object Index] { get; }
	}

	/// <summary>A column of a table.</summary>
	public interface TableField
	{
	}

	/// <summary>Task and resource fields. Text fields are found by name (pjTaskText1..30, pjResourceText1..30);
	/// start and finish carry the ids the add-in parses on version 14 and later.</summary>
	public enum PjField
	{
		pjTaskID = 1,
		pjTaskIndex = 2,
		pjTaskName = 3,
		pjTaskPercentComplete = 4,
		pjTaskResourceNames = 5,
		pjTaskDeadline = 6,
		pjTaskDuration = 7,
		pjTaskMilestone = 8,
		pjTaskOutlineLevel = 9,
		pjTaskPredecessors = 10,
		pjTaskSubproject = 11,
		pjTaskSubprojectReadOnly = 12,
		pjTaskStart = 188744965,
		pjTaskFinish = 188744966,
		pjTaskText1 = 101,
		pjTaskText2 = 102,
		pjTaskText3 = 103,
		pjTaskText4 = 104,
		pjTaskText5 = 105,
		pjTaskText6 = 106,
		pjTaskText7 = 107,
		pjTaskText8 = 108,
		pjTaskText9 = 109,
		pjTaskText10 = 110,
		pjTaskText11 = 111,
		pjTaskText12 = 112,
		pjTaskText13 = 113,
		pjTaskText14 = 114,
		pjTaskText15 = 115,
		pjTaskText16 = 116,
		pjTaskText17 = 117,
		pjTaskText18 = 118,
		pjTaskText19 = 119,
		pjTaskText20 = 120,
		pjTaskText21 = 121,
		pjTaskText22 = 122,
		pjTaskText23 = 123,
		pjTaskText24 = 124,
		pjTaskText25 = 125,
		pjTaskText26 = 126,
		pjTaskText27 = 127,
		pjTaskText28 = 128,
		pjTaskText29 = 129,
		pjTaskText30 = 130,
		pjResourceText1 = 201,
		pjResourceText2 = 202,
		pjResourceText3 = 203,
		pjResourceText4 = 204,
		pjResourceText5 = 205,
		pjResourceText6 = 206,
		pjResourceText7 = 207,
		pjResourceText8 = 208,
		pjResourceText9 = 209,
		pjResourceText10 = 210,
		pjResourceText11 = 211,
		pjResourceText12 = 212,
		pjResourceText13 = 213,
		pjResourceText14 = 214,
		pjResourceText15 = 215,
		pjResourceText16 = 216,
		pjResourceText17 = 217,
		pjResourceText18 = 218,
		pjResourceText19 = 219,
		pjResourceText20 = 220,
		pjResourceText21 = 221,
		pjResourceText22 = 222,
		pjResourceText23 = 223,
		pjResourceText24 = 224,
		pjResourceText25 = 225,
		pjResourceText26 = 226,
		pjResourceText27 = 227,
		pjResourceText28 = 228,
		pjResourceText29 = 229,
		pjResourceText30 = 230,
	}

	/// <summary>Custom fields that can carry a value list; found by name.</summary>
	public enum PjCustomField
	{
		pjCustomTaskText1 = 101,
		pjCustomTaskText2 = 102,
		pjCustomTaskText3 = 103,
		pjCustomTaskText4 = 104,
		pjCustomTaskText5 = 105,
		pjCustomTaskText6 = 106,
		pjCustomTaskText7 = 107,
		pjCustomTaskText8 = 108,
		pjCustomTaskText9 = 109,
		pjCustomTaskText10 = 110,
		pjCustomTaskText11 = 111,
		pjCustomTaskText12 = 112,
		pjCustomTaskText13 = 113,
		pjCustomTaskText14 = 114,
		pjCustomTaskText15 = 115,
		pjCustomTaskText16 = 116,
		pjCustomTaskText17 = 117,
		pjCustomTaskText18 = 118,
		pjCustomTaskText19 = 119,
		pjCustomTaskText20 = 120,
		pjCustomTaskText21 = 121,
		pjCustomTaskText22 = 122,
		pjCustomTaskText23 = 123,
		pjCustomTaskText24 = 124,
		pjCustomTaskText25 = 125,
		pjCustomTaskText26 = 126,
		pjCustomTaskText27 = 127,
		pjCustomTaskText28 = 128,
		pjCustomTaskText29 = 129,
		pjCustomTaskText30 = 130,
	}

	public enum PjCustomFieldAttribute
	{
		pjFieldAttributeValueList = 1,
	}

	public enum PjCalculation
	{
		pjManual = 0,
		pjAutomatic = -1,
	}

	public enum PjFileFormat
	{
		pjMPP = 0,
	}

	public enum PjAlignment
	{
		pjLeft = 0,
		pjCenter = 1,
		pjRight = 2,
	}
}
