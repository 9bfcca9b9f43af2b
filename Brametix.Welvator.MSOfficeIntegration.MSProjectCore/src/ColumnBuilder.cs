/*
 * Adds the add-in's columns to MS Project views through the Globals.Application interop object.
 * BuildColumns first turns the owner and status custom fields into value-list fields. It then
 * inserts five columns into the first task table: deadline, percent complete, status notes, status
 * and owner. Last, it refreshes the session window, and any exception on that path is shown in an
 * error dialog rather than thrown. BuildResourceColumns switches to the resource sheet, adds the
 * login column to the first resource table, then goes back to the Gantt chart. CustomFieldHelper
 * resolves every field id from the session's custom field settings.
 */
using System;
using Microsoft.Office.Interop.MSProject;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
using Resources = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources;
using System.Windows.Forms;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// This is responsible for building the various column definitions for MS Project
    /// </summary>
    internal sealed class ColumnBuilder
    {
        /// <summary>
        /// Supplies the current project, the custom field mapping and the entity names used in
        /// column titles; it can be swapped through CurrentSession after construction.
        /// </summary>
        private MSProjectSession _currentSession;
        internal MSProjectSession CurrentSession
        {
            get { return _currentSession; }
            set { _currentSession = value; }
        }

        public ColumnBuilder(MSProjectSession session)
        {
            _currentSession = session;
        }
        internal void BuildColumns()
        {
            try
            {
                BuildDropDownLists();
                MakeColumnsVisible();
                _currentSession.RefreshWindow();
            }
            catch (Exception err)
            {
                // The caption is ErrorCaption formatted with the session's "Welvator" entity name,
                // so the dialog names the product as configured for this session.
                string strErrorCaption = string.Format(Resources.ErrorCaption, CurrentSession.EntityNames.Values["Welvator"]);
                MessageBox.Show(err.Message, strErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        internal void BuildResourceColumns()
        {
            Globals.Application.ViewApply(Resources.ResourceSheetName);
            int i = 0;

            //Add login field
            foreach (Table table in Globals.Application.ActiveProject.ResourceTables)
            {
                // The counter test together with the break means only the first table in
                // ResourceTables is changed; every later table is left as it is.
                if (i == 0) //Add these columns to the first chart or 0 index
                {
                    table.TableFields.Add(CustomFieldHelper.BuildWelvatorLoginColumn(CurrentSession), PjAlignment.pjCenter, 20, CurrentSession.EntityNames.Values["Welvator"].ToString() + Resources.LoginColumnTitle, PjAlignment.pjCenter, 3, true);
                    i++;
                    break;
                }
            }

            Globals.Application.ViewApply(Resources.GanttChartViewName);
            _currentSession.RefreshWindow();
        }
        private void BuildDropDownLists()
        {
            // Marks each field as a value-list field with no summary calculation, so its cells are
            // chosen from a list.
            Globals.Application.CustomFieldProperties(CustomFieldHelper.BuildWelvatorOwnerDropDown(CurrentSession), PjCustomFieldAttribute.pjFieldAttributeValueList, PjSummaryCalc.pjCalcNone, false, false);
            Globals.Application.CustomFieldProperties(CustomFieldHelper.BuildWelvatorStatusDropDown(CurrentSession), PjCustomFieldAttribute.pjFieldAttributeValueList, PjSummaryCalc.pjCalcNone, false, false);
        }
        private void MakeColumnsVisible()
        {
            int i = 0;
            // Unlike BuildResourceColumns, this reads the tables from the session's CurrentProject
            // rather than from the application's ActiveProject.
            foreach (Table table in CurrentSession.CurrentProject.TaskTables)
            {
                if (i == 0) //Add these columns to the first chart or 0 index
                {
                    // All five columns are inserted before position 6. Each new one pushes the
                    // earlier ones right, so they end up as owner, status, status notes, percent
                    // complete and deadline.
                    table.TableFields.Add(PjField.pjTaskDeadline, PjAlignment.pjLeft, 20, "Deadline", PjAlignment.pjCenter, 6, true);
                    table.TableFields.Add(PjField.pjTaskPercentComplete, PjAlignment.pjLeft, 20, "% Complete", PjAlignment.pjCenter, 6, true);
                    table.TableFields.Add(CustomFieldHelper.BuildWelvatorStatusNotesColumn(CurrentSession), PjAlignment.pjLeft, 20, CurrentSession.EntityNames.Values["Welvator"].ToString() + Resources.StautsNotesColumnTitle, PjAlignment.pjCenter, 6, true);
                    table.TableFields.Add(CustomFieldHelper.BuildWelvatorStatusColumn(CurrentSession), PjAlignment.pjLeft, 20, CurrentSession.EntityNames.Values["Welvator"].ToString() + Resources.StatusColumnTitle, PjAlignment.pjCenter, 6, true);
                    table.TableFields.Add(CustomFieldHelper.BuildWelvatorOwnerColumn(CurrentSession), PjAlignment.pjLeft, 20, CurrentSession.EntityNames.Values["Welvator"].ToString() + Resources.OwnerColumnTitle, PjAlignment.pjCenter, 6, true);
                    i++;
                    break;
                }
            }
        }
    }
}
