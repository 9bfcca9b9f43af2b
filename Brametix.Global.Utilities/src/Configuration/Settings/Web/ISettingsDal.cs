/*
 * Declares the data-access contract for settings. Two lookups report success and output a value
 * with its table name; the others fetch stop words and refresh cache notifications.
 */
using System.Collections.Generic;

using Brametix.Global.Factories.Interfaces;

namespace Brametix.Global.Utilities.Configuration.Settings.Web
{
    public interface ISettingsDal : IUnknown
    {
        bool GetElvabexParameter(string name, out object value, out string tableName);

        bool GetDomainTable(string storedProcedureName, out object value, out string tableName);

        void UpdateCacheTableNotifications();

        HashSet<string> GetStopWords();
    }
}
