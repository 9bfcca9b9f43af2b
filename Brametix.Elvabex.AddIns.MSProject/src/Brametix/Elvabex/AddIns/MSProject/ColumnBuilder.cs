/*
 * Adds the add-in's custom columns to Microsoft Project tables for one session. BuildColumns makes
 * two custom fields into value lists, adds deadline, percent-complete and three custom columns to
 * the first task table, then refreshes the window. BuildResourceColumns switches to the resource
 * sheet, adds a login column to the first resource table and switches back to the Gantt chart.
 * Custom fields come from CustomFieldHelper for the current session. Custom column titles start
 * with the session's entity name stored under the "Welvator" key.
 */
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
namespace Brametix.Elvabex.AddIns.MSProject
{
    internal sealed class ColumnBuilder
    {
        #region Fields

        #region Private Fields

        /// <summary>
        /// Session that the field helpers and entity names are read from. The constructor sets it
        /// and CurrentSession can replace it, so later calls use whichever session was assigned
        /// last.
        /// </summary>
        private MSProjectSession _currentSession;

        #endregion

        #region Properties

        internal MSProjectSession CurrentSession
        {
            set
            {
                _currentSession = value;
            }
            get
            {
                return _currentSession;
            }
        }

        #endregion

        #endregion

        public ColumnBuilder(MSProjectSession session)
        {
            _currentSession = session;
        }

        #region Methods

        #region Internal Methods

        /// <summary>
        /// Makes the custom columns visible.
        /// </summary>
        internal void BuildColumns()
        {
            try
            {
                // The owner and status fields get their value lists first, then the columns are
                // added. The refresh comes last so the window redraws with the new columns.
                BuildDropDownLists();
                MakeColumnsVisible();
                _currentSession.RefreshWindow();
            }
            catch (System.Exception ex)
            {
                // The caption is built from the same "Welvator" entity name used in the column
                // titles; if that key is missing, this lookup throws from inside the catch block.
                string errorCaption = string.Format(Properties.Resources.ErrorCaption, (object)CurrentSession.EntityNames.Values["Welvator"]);
                // Errors from any of the three steps are shown to the user in a message box
                // instead of being rethrown.
                MessageBox.Show(ex.Message, errorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the add-in`s custom drop down lists.
        /// </summary>
        private void BuildDropDownLists()
        {
            // Each call gives the field returned by the helper a value-list attribute and no
            // summary calculation. Both trailing flags are passed as false.
            Globals.ThisAddIn.Application.CustomFieldProperties(
                CustomFieldHelper.BuildWelvatorOwnerDropDown(CurrentSession),
                PjCustomFieldAttribute.pjFieldAttributeValueList,
                PjSummaryCalc.pjCalcNone,
                false,
                false);

            Globals.ThisAddIn.Application.CustomFieldProperties(
                CustomFieldHelper.BuildWelvatorStatusDropDown(CurrentSession),
                PjCustomFieldAttribute.pjFieldAttributeValueList,
                PjSummaryCalc.pjCalcNone,
                false,
                false);
        }

        /// <summary>
        /// Makes the custom columns visible.
        /// </summary>
        private void MakeColumnsVisible()
        {
            int currentTable = 0;

            // Only the first task table in the project's collection is changed. The counter starts
            // at zero and the break leaves the loop after that table.
            foreach (Table table in _currentSession.CurrentProject.TaskTables)
            {
                if (currentTable == 0)
                {
                    table.TableFields.Add(
                        PjField.pjTaskDeadline,
                        PjAlignment.pjLeft,
                        20,
                        "Deadline",
                        PjAlignment.pjCenter,
                        6,
                        true
                    );

                    table.TableFields.Add(
                        PjField.pjTaskPercentComplete,
                        PjAlignment.pjLeft,
                        20,
                        "% Complete",
                        PjAlignment.pjCenter,
                        6,
                        true
                    );

                    // Each custom title is the session's "Welvator" entity name followed by a
                    // resource string. If that lookup fails while adding a column, the failure
                    // ends in the BuildColumns catch.
                    table.TableFields.Add(
                        CustomFieldHelper.BuildWelvatorStatusNotesColumn(CurrentSession),
                        PjAlignment.pjLeft,
                        20,
                        CurrentSession.EntityNames.Values["Welvator"].ToString() + Properties.Resources.StautsNotesColumnTitle,
                        PjAlignment.pjCenter,
                        6,
                        true
                    );

                    table.TableFields.Add(
                        CustomFieldHelper.BuildWelvatorStatusColumn(CurrentSession),
                        PjAlignment.pjLeft,
                        20,
                        CurrentSession.EntityNames.Values["Welvator"].ToString() + Properties.Resources.StatusColumnTitle,
                        PjAlignment.pjCenter,
                        6,
                        true
                    );

                    table.TableFields.Add(
                        CustomFieldHelper.BuildWelvatorOwnerColumn(CurrentSession),
                        PjAlignment.pjLeft,
                        20,
                        CurrentSession.EntityNames.Values["Welvator"].ToString() + Properties.Resources.OwnerColumnTitle,
                        PjAlignment.pjCenter,
                        6,
                        true
                    );

                    currentTable++;
                    break;
                }
            }
        }

        #endregion

        #endregion

        #region Internal Methods

        /// <summary>
        /// Unlike BuildColumns, this method has no error handling. A failure propagates to the
        /// caller and skips the switch back to the Gantt chart view.
        /// </summary>
        internal void BuildResourceColumns()
        {
            // The resource sheet view is applied before the resource tables are read from the
            // active project rather than from the session's project.
            Globals.ThisAddIn.Application.ViewApply(Properties.Resources.ResourceSheetName, true, false);

            int currentTable = 0;
            // Only the first resource table gets the login column, because the break stops the
            // loop after one table.
            foreach (Table table in Globals.ThisAddIn.Application.ActiveProject.ResourceTables)
            {
                if (currentTable == 0)
                {
                    table.TableFields.Add(
                        CustomFieldHelper.BuildWelvatorLoginColumn(CurrentSession),
                        PjAlignment.pjCenter,
                        20,
                        CurrentSession.EntityNames.Values["Welvator"].ToString() + Properties.Resources.LoginColumnTitle,
                        PjAlignment.pjCenter,
                        3,
                        true);
                    ++currentTable;
                    break;
                }
            }

            Globals.ThisAddIn.Application.ViewApply(Properties.Resources.GanttChartViewName, true, false);
            _currentSession.RefreshWindow();
        }

        #endregion
    }
}
