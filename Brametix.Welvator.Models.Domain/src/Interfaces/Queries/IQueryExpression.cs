/*
 * Describes one component of a parsed SQL statement; BuildSQLStatement returns a list of these,
 * and BuildOutputString turns that list back into SQL text.
 */
using System.Collections.Generic;
using Brametix.Global.Models.Domain.Entities;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Models.Domain.Interfaces.Queries {
	public interface IQueryExpression {
		void Init(IList<IQueryExpression> cCollection, string sDBALObjectName);
		string Name { get; }
		string ValueIn { get; set; }
		bool Exists { get; set; }
		int StartPosition { get; set; }
		int EndPosition { get; set; }
		string ValueOut();
	}
}
