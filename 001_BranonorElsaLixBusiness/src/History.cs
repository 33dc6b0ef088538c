/*
 * Keeps an audit trail of field changes to artifacts. The two LogChanges overloads compare the
 * original and current versions of changed rows in a dataset and call Insert once for each field
 * whose value differs; each call writes one ArtifactHistory row. RetrieveByArtifactId and
 * RetrieveLatest read the entries back. Lookup and list fields are recorded as both the raw id and
 * a display name, taken from GetLookupValue or from the custom property value table. Queries reuse
 * the inherited selectCommand, so its text is set right before each Fill, and the methods inside
 * try blocks log and flush any error before rethrowing it.
 */
using System;
using System.Data;
using System.Data.OleDb;

//Import the relevant ElsaLix namespaces
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;

namespace Branonor.ElsaLix.Business
{
    /// <summary>
    /// Records and retrieves the change history of artifacts
    /// </summary>
    public class History : DataAccess
    {
        /// <summary>
        /// Prefix joined to each METHOD_NAME so log entries read as class::method.
        /// </summary>
        private const string CLASS_NAME = "Branonor.ElsaLix.Business.History::";

        /// <summary>
        /// Constructor that sets up the class
        /// </summary>
        public History()
        {
            const string METHOD_NAME = "History";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            // Runs once per instance, before any of the query or insert methods can be called on
            // it.
            PopulateTableAndColumnMappings("http://www.branonor.com/ElsaLix/DataSets/HistoryDataSet.xsd");

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
        }

        /// <summary>
        /// Retrieves the change history of an artifact, newest first
        /// </summary>
        /// <param name="artifactId">The id of the artifact</param>
        /// <param name="artifactType">The type of artifact</param>
        /// <returns>A history dataset</returns>
        public HistoryData RetrieveByArtifactId(int artifactId, DataAccess.ArtifactType artifactType)
        {
            const string METHOD_NAME = "RetrieveByArtifactId";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            HistoryData historyDataSet = new HistoryData();
            try
            {
                // The artifact id and type are formatted integers joined into the text. The
                // changer's name joins first name, optional middle initial and last name, and
                // RTRIM drops the space left when there is no initial: 'Ann', no initial and 'Lee'
                // give RTRIM('Ann ') = 'Ann', then 'Ann Lee'. Because of the INNER JOIN, entries
                // with no matching user row are left out.
                selectCommand.CommandText =
                    "SELECT\tHIS.ARTIFACT_HISTORY_ID, HIS.ARTIFACT_ID, HIS.CHANGER_ID, HIS.ARTIFACT_TYPE_ID, HIS.CHANGE_DATE, HIS.FIELD_NAME, HIS.FIELD_CAPTION, HIS.OLD_VALUE, HIS.OLD_VALUE_INT, HIS.OLD_VALUE_DATE, HIS.NEW_VALUE, HIS.NEW_VALUE_INT, HIS.NEW_VALUE_DATE, (RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS CHANGER_NAME FROM\tTST_ARTIFACT_HISTORY HIS INNER JOIN TST_USER USR ON\t\tHIS.CHANGER_ID = USR.USER_ID WHERE\tHIS.ARTIFACT_ID = " +
                    artifactId.ToString() +
                    " AND\tHIS.ARTIFACT_TYPE_ID = " +
                    ((int)artifactType).ToString() +
                    " ORDER BY HIS.CHANGE_DATE DESC";
                // Rows land in the ArtifactHistory table, newest change date first.
                Fill(historyDataSet, "ArtifactHistory");
            }
            catch (Exception exception)
            {
                // The error is logged and flushed so it reaches the log before the exception
                // propagates to the caller.
                Logger.LogErrorEvent(CLASS_NAME + METHOD_NAME, exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            return historyDataSet;
        }

        /// <summary>
        /// Retrieves the id of the most recent history entry
        /// </summary>
        /// <returns>The id of the latest history entry, or -1 if there is none</returns>
        public int RetrieveLatest()
        {
            const string METHOD_NAME = "RetrieveLatest";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            HistoryData historyDataSet = new HistoryData();
            // Stays -1 when the history table has no rows at all.
            int artifactHistoryId = -1;
            try
            {
                // TOP 1 with ARTIFACT_HISTORY_ID descending picks the highest id across all
                // artifacts. This orders by id, not by change date as RetrieveByArtifactId does.
                selectCommand.CommandText = "SELECT\tTOP 1 HIS.ARTIFACT_HISTORY_ID, HIS.ARTIFACT_ID, HIS.CHANGER_ID, HIS.ARTIFACT_TYPE_ID, HIS.CHANGE_DATE, HIS.FIELD_NAME, HIS.FIELD_CAPTION, HIS.OLD_VALUE, HIS.OLD_VALUE_INT, HIS.OLD_VALUE_DATE, HIS.NEW_VALUE, HIS.NEW_VALUE_INT, HIS.NEW_VALUE_DATE, (RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS CHANGER_NAME FROM\tTST_ARTIFACT_HISTORY HIS INNER JOIN TST_USER USR ON\t\tHIS.CHANGER_ID = USR.USER_ID ORDER BY HIS.ARTIFACT_HISTORY_ID DESC";
                Fill(historyDataSet, "ArtifactHistory");
                if (historyDataSet.ArtifactHistory.Count > 0)
                {
                    artifactHistoryId = historyDataSet.ArtifactHistory[0].ArtifactHistoryId;
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + METHOD_NAME, exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            return artifactHistoryId;
        }

        /// <summary>
        /// Looks up the display value for a lookup id
        /// </summary>
        /// <param name="lookupValue">The id being looked up</param>
        /// <param name="childTable">The lookup table</param>
        /// <param name="childKeyColumn">The key column of the lookup table</param>
        /// <param name="lookupColumn">The column holding the display value</param>
        /// <returns>The display value, or an empty string if not found</returns>
        protected string GetLookupValue(int lookupValue, DataTable childTable, string childKeyColumn, string lookupColumn)
        {
            const string METHOD_NAME = "GetLookupValue";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            string lookupResult = "";
            try
            {
                // Without the SourceTable extended property no query can be built, so the method
                // fails early and names the table in the message.
                if (childTable.ExtendedProperties[DataSetExtendedProperties_SourceTable] == null)
                {
                    throw new Exception("Cannot retrieve 'SourceTable extended property of table '" + childTable.TableName + "'");
                }
                string sourceTable = (string)childTable.ExtendedProperties[DataSetExtendedProperties_SourceTable];
                // The aliases map dataset column names to database column names. The lookup column
                // is selected AS its dataset name so the filled table has a column with that name
                // to read.
                string keyColumnAlias = (string)childTable.Columns[childKeyColumn].ExtendedProperties[DataSetExtendedProperties_SourceColumnAlias];
                string lookupColumnAlias = (string)childTable.Columns[lookupColumn].ExtendedProperties[DataSetExtendedProperties_SourceColumnAlias];

                // Example: value 7, source table X, key alias K_ID, and lookup alias K_NAME for
                // dataset column Name give SELECT K_NAME AS Name FROM X WHERE K_ID = 7.
                selectCommand.CommandText = "SELECT " + lookupColumnAlias + " AS " + lookupColumn + " FROM " + sourceTable + " WHERE " + keyColumnAlias + " = " + lookupValue.ToString();
                DataSet lookupDataSet = new DataSet();
                // A new untyped DataSet is used on each call, so the result table takes
                // childTable's name but holds only the one selected column.
                Fill(lookupDataSet, childTable.TableName);
                // When no row matches, the result stays the empty string. Otherwise only the first
                // row is read, and its value is cast directly to string.
                if (lookupDataSet.Tables[childTable.TableName].Rows.Count > 0)
                {
                    lookupResult = (string)lookupDataSet.Tables[childTable.TableName].Rows[0][lookupColumn];
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + METHOD_NAME, exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            return lookupResult;
        }

        /// <summary>
        /// Logs the changes made to the custom properties of artifacts
        /// </summary>
        /// <param name="customPropertyDataSet">The custom property dataset containing the changes</param>
        /// <param name="artifactType">The type of artifact</param>
        /// <param name="changerId">The id of the user making the change</param>
        internal void LogChanges(CustomPropertyData customPropertyDataSet, DataAccess.ArtifactType artifactType, int changerId)
        {
            const string METHOD_NAME = "LogChanges";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            try
            {
                // Used only to turn each dataset column name into the custom property name used in
                // the filter below.
                CustomProperty customProperty = new CustomProperty();
                // HasChanges over the whole dataset guards the loops; unchanged rows inside it are
                // still skipped one at a time.
                if (customPropertyDataSet.HasChanges())
                {
                    for (int rowIndex = 0; rowIndex < customPropertyDataSet.ArtifactCustomProperty.Count; rowIndex++)
                    {
                        DataRowState rowState = customPropertyDataSet.ArtifactCustomProperty[rowIndex].RowState;
                        // Unchanged and detached rows produce no history.
                        if (rowState == DataRowState.Modified || rowState == DataRowState.Added || rowState == DataRowState.Deleted)
                        {
                            // Every column of a changed row is examined. Columns with no project
                            // definition are dropped by the alias test below.
                            for (int columnIndex = 0; columnIndex < customPropertyDataSet.ArtifactCustomProperty.Columns.Count; columnIndex++)
                            {
                                DataRow dataRow = customPropertyDataSet.ArtifactCustomProperty[rowIndex];
                                DataColumn dataColumn = customPropertyDataSet.ArtifactCustomProperty.Columns[columnIndex];
                                // The -1 defaults are overwritten in both branches before the
                                // filter uses them.
                                int artifactId = -1;
                                int projectId = -1;
                                int artifactTypeId = -1;

                                //Deleted rows only have their original values available
                                if (customPropertyDataSet.ArtifactCustomProperty[rowIndex].RowState == DataRowState.Deleted)
                                {
                                    artifactId = (int)customPropertyDataSet.ArtifactCustomProperty.Rows[rowIndex]["ArtifactId", DataRowVersion.Original];
                                    projectId = (int)customPropertyDataSet.ArtifactCustomProperty.Rows[rowIndex]["ProjectId", DataRowVersion.Original];
                                    artifactTypeId = (int)customPropertyDataSet.ArtifactCustomProperty.Rows[rowIndex]["ArtifactTypeId", DataRowVersion.Original];
                                }
                                else
                                {
                                    artifactId = customPropertyDataSet.ArtifactCustomProperty[rowIndex].ArtifactId;
                                    projectId = customPropertyDataSet.ArtifactCustomProperty[rowIndex].ProjectId;
                                    artifactTypeId = customPropertyDataSet.ArtifactCustomProperty[rowIndex].ArtifactTypeId;
                                }

                                //Find the project's definition of this custom property
                                DataView customPropertyView = customPropertyDataSet.ProjectCustomProperty.DefaultView;
                                // Setting RowFilter changes the dataset's shared DefaultView, so
                                // the filter stays in place after this method. Example: custom
                                // property name 'C1' in project 3 for artifact type 1 gives
                                // CustomPropertyName = 'C1' AND ProjectId = 3 AND ArtifactTypeId =
                                // 1.
                                customPropertyView.RowFilter = "CustomPropertyName = '" + customProperty.GetColumnName(dataColumn.ColumnName) + "' AND ProjectId = " + projectId.ToString() + " AND ArtifactTypeId = " + artifactTypeId.ToString();
                                string alias = "";
                                int customPropertyTypeId = -1;
                                if (customPropertyDataSet.ProjectCustomProperty.DefaultView.Count > 0)
                                {
                                    alias = (string)customPropertyDataSet.ProjectCustomProperty.DefaultView[0]["Alias"];
                                    customPropertyTypeId = (int)customPropertyDataSet.ProjectCustomProperty.DefaultView[0]["CustomPropertyTypeId"];
                                }

                                // An empty alias means no definition was found, so this column is
                                // not logged.
                                if (alias != "")
                                {
                                    // Added rows have no original version and deleted rows have no
                                    // current version. Those sides stay DBNull: an added row logs
                                    // an empty old value, and a deleted row logs an empty new
                                    // value.
                                    object oldValue = DBNull.Value;
                                    if (customPropertyDataSet.ArtifactCustomProperty[rowIndex].RowState != DataRowState.Added)
                                    {
                                        oldValue = dataRow[columnIndex, DataRowVersion.Original];
                                    }
                                    object newValue = DBNull.Value;
                                    if (customPropertyDataSet.ArtifactCustomProperty[rowIndex].RowState != DataRowState.Deleted)
                                    {
                                        newValue = dataRow[columnIndex, DataRowVersion.Current];
                                    }

                                    //List properties store the id of the value, so look up its name
                                    string oldValueLookup = "";
                                    string newValueLookup = "";
                                    // For list properties the values are value ids. An id missing
                                    // from CustomPropertyValue leaves its name empty, and Insert
                                    // then records the number as the text.
                                    if (customPropertyTypeId == (int)CustomProperty.CustomPropertyType.List)
                                    {
                                        if (oldValue != DBNull.Value)
                                        {
                                            CustomPropertyData.CustomPropertyValueRow oldValueRow = customPropertyDataSet.CustomPropertyValue.FindByCustomPropertyValueId((int)oldValue);
                                            if (oldValueRow != null)
                                            {
                                                oldValueLookup = oldValueRow.Name;
                                            }
                                        }
                                        if (newValue != DBNull.Value)
                                        {
                                            CustomPropertyData.CustomPropertyValueRow newValueRow = customPropertyDataSet.CustomPropertyValue.FindByCustomPropertyValueId((int)newValue);
                                            if (newValueRow != null)
                                            {
                                                newValueLookup = newValueRow.Name;
                                            }
                                        }
                                    }

                                    // Values are compared as text, and DBNull gives an empty
                                    // string, so DBNull against an empty string counts as no
                                    // change. Example: old 4 and new 4 are skipped; old DBNull and
                                    // new 4 give one entry with an empty old value.
                                    if (oldValue.ToString() != newValue.ToString())
                                    {
                                        // The field name is the dataset column name, and the
                                        // caption is the project's alias for the property.
                                        Insert(artifactId, artifactType, changerId, dataColumn.ColumnName, alias, oldValue, oldValueLookup, newValue, newValueLookup);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + METHOD_NAME, exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
        }

        /// <summary>
        /// Logs the changes made to the history-tracked columns of a table
        /// </summary>
        /// <param name="dataSet">The dataset containing the changes</param>
        /// <param name="srcTable">The name of the table to check</param>
        /// <param name="artifactType">The type of artifact</param>
        /// <param name="changerId">The id of the user making the change</param>
        internal void LogChanges(DataSet dataSet, string srcTable, DataAccess.ArtifactType artifactType, int changerId)
        {
            const string METHOD_NAME = "LogChanges";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            try
            {
                // Only Modified rows are logged here; added and deleted rows are not. A dataset
                // whose Namespace has no schema registered in DataSetSchemas is left alone.
                if (dataSet.HasChanges(DataRowState.Modified) && DataAccess.DataSetSchemas[dataSet.Namespace] != null)
                {
                    DataSet schemaDataSet = (DataSet)DataAccess.DataSetSchemas[dataSet.Namespace];
                    DataTable dataTable = dataSet.Tables[srcTable];
                    // The table needs a primary key, and its first column supplies the artifact
                    // id, which is cast to int.
                    DataColumn[] primaryKey = dataTable.PrimaryKey;
                    string primaryKeyColumn = primaryKey[0].ColumnName;

                    for (int rowIndex = 0; rowIndex < dataTable.Rows.Count; rowIndex++)
                    {
                        DataRow dataRow = dataTable.Rows[rowIndex];
                        if (dataRow.RowState == DataRowState.Modified)
                        {
                            for (int columnIndex = 0; columnIndex < dataTable.Columns.Count; columnIndex++)
                            {
                                DataColumn dataColumn = dataTable.Columns[columnIndex];
                                // Schema columns are matched by position, so the registered schema
                                // table must list its columns in the same order as the data table.
                                DataColumn schemaColumn = schemaDataSet.Tables[srcTable].Columns[columnIndex];
                                // Only columns whose LogHistory extended property reads true, in
                                // any letter case, are tracked.
                                if (schemaColumn.ExtendedProperties[DataSetExtendedProperties_LogHistory] != null && ((string)schemaColumn.ExtendedProperties[DataSetExtendedProperties_LogHistory]).ToLower() == "true")
                                {
                                    // The key is read from the row's current version once for each
                                    // tracked column.
                                    int artifactId = (int)dataRow[primaryKeyColumn];
                                    object oldValue = dataRow[columnIndex, DataRowVersion.Original];
                                    object newValue = dataRow[columnIndex, DataRowVersion.Current];
                                    string oldValueLookup = "";
                                    string newValueLookup = "";

                                    //Integer columns that reference a lookup get their display values
                                    if (schemaColumn.DataType == typeof(int) && schemaColumn.ExtendedProperties[DataSetExtendedProperties_LogLookup] != null)
                                    {
                                        // LogLookup names another schema column. That column's
                                        // LookupRelationship and LookupColumn properties give a
                                        // child relation and a display column, and the relation's
                                        // first child column is the key that GetLookupValue
                                        // filters on.
                                        string lookupPropertyColumn = (string)schemaColumn.ExtendedProperties[DataSetExtendedProperties_LogLookup];
                                        DataColumn lookupSchemaColumn = schemaDataSet.Tables[srcTable].Columns[lookupPropertyColumn];
                                        if (lookupSchemaColumn.ExtendedProperties[DataSetExtendedProperties_LookupRelationship] != null && lookupSchemaColumn.ExtendedProperties[DataSetExtendedProperties_LookupColumn] != null)
                                        {
                                            string relationName = (string)lookupSchemaColumn.ExtendedProperties[DataSetExtendedProperties_LookupRelationship];
                                            string lookupColumn = (string)lookupSchemaColumn.ExtendedProperties[DataSetExtendedProperties_LookupColumn];
                                            DataRelation dataRelation = schemaDataSet.Tables[srcTable].ChildRelations[relationName];
                                            DataTable childTable = dataRelation.ChildTable;
                                            string childKeyColumn = dataRelation.ChildColumns[0].ColumnName;
                                            // Null sides are skipped, so a query runs only for a
                                            // real id, with at most one query per side.
                                            if (oldValue != null && oldValue != DBNull.Value)
                                            {
                                                oldValueLookup = GetLookupValue((int)oldValue, childTable, childKeyColumn, lookupColumn);
                                            }
                                            if (newValue != null && newValue != DBNull.Value)
                                            {
                                                newValueLookup = GetLookupValue((int)newValue, childTable, childKeyColumn, lookupColumn);
                                            }
                                        }
                                    }

                                    // Same text comparison as for custom properties. The column's
                                    // Caption becomes the field caption.
                                    if (oldValue.ToString() != newValue.ToString())
                                    {
                                        Insert(artifactId, artifactType, changerId, dataColumn.ColumnName, dataColumn.Caption, oldValue, oldValueLookup, newValue, newValueLookup);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + METHOD_NAME, exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
        }

        /// <summary>
        /// Inserts a single history entry
        /// </summary>
        /// <returns>The new history entry id</returns>
        protected int Insert(int artifactId, DataAccess.ArtifactType artifactType, int changerId, string fieldName, string fieldCaption, object oldValue, string oldValueLookup, object newValue, string newValueLookup)
        {
            const string METHOD_NAME = "Insert";
            Logger.LogEnteringEvent(CLASS_NAME + METHOD_NAME);

            int artifactHistoryId = -1;
            HistoryData historyDataSet = new HistoryData();
            try
            {
                // The defaults mark each typed form as unused: -1 for ints and empty for text. The
                // current time is a placeholder date that is nulled below unless the value is a
                // DateTime.
                int oldValueInt = -1;
                int newValueInt = -1;
                string oldValueString = "";
                string newValueString = "";
                DateTime oldValueDate = DateTime.Now;
                DateTime newValueDate = DateTime.Now;

                //Convert the old value into its textual and typed forms
                if (oldValue.GetType() == typeof(int))
                {
                    // An int fills the int column, and the text prefers the looked-up name.
                    // Example: 5 with lookup 'High' stores 5 and 'High'; 5 with no lookup stores 5
                    // and '5'.
                    oldValueInt = (int)oldValue;
                    if (oldValueLookup == "")
                    {
                        oldValueString = oldValueInt.ToString();
                    }
                    else
                    {
                        oldValueString = oldValueLookup;
                    }
                }
                else if (oldValue.GetType() == typeof(DateTime))
                {
                    // Dates are kept as they are, with text in the current culture's short date
                    // pattern "d".
                    oldValueDate = (DateTime)oldValue;
                    oldValueString = oldValueDate.ToString("d");
                }
                else
                {
                    // Any other type, including DBNull, is kept only as text, and DBNull gives an
                    // empty string.
                    oldValueString = oldValue.ToString();
                }

                //Convert the new value into its textual and typed forms
                if (newValue.GetType() == typeof(int))
                {
                    newValueInt = (int)newValue;
                    if (newValueLookup == "")
                    {
                        newValueString = newValueInt.ToString();
                    }
                    else
                    {
                        newValueString = newValueLookup;
                    }
                }
                else if (newValue.GetType() == typeof(DateTime))
                {
                    newValueDate = (DateTime)newValue;
                    newValueString = newValueDate.ToString("d");
                }
                else
                {
                    newValueString = newValue.ToString();
                }

                // The change date is the current time. The changer name column gets an empty
                // string and is not among the inserted properties below.
                historyDataSet.ArtifactHistory.AddArtifactHistoryRow(artifactId, changerId, (int)artifactType, DateTime.Now, fieldName, fieldCaption, oldValueString, oldValueInt, oldValueDate, newValueString, newValueInt, newValueDate, "");

                //Null out the values that don't apply
                if (oldValueString == "" || oldValue == null)
                {
                    // Empty text, such as from DBNull, leaves the OldValue column null.
                    historyDataSet.ArtifactHistory[0].SetOldValueNull();
                }
                // An int of exactly -1 cannot be told apart from the unused default, so its int
                // column is nulled while its text '-1' is kept.
                if (oldValueInt == -1 || oldValue == null)
                {
                    historyDataSet.ArtifactHistory[0].SetOldValueIntNull();
                }
                // The date column stays filled only for DateTime values, which replaces the
                // placeholder time set above.
                if (oldValue.GetType() != typeof(DateTime) || oldValue == null)
                {
                    historyDataSet.ArtifactHistory[0].SetOldValueDateNull();
                }
                if (newValueString == "" || newValue == null)
                {
                    // The new side follows the same three rules as the old side.
                    historyDataSet.ArtifactHistory[0].SetNewValueNull();
                }
                if (newValueInt == -1 || newValue == null)
                {
                    historyDataSet.ArtifactHistory[0].SetNewValueIntNull();
                }
                if (newValue.GetType() != typeof(DateTime) || newValue == null)
                {
                    historyDataSet.ArtifactHistory[0].SetNewValueDateNull();
                }

                //Set up the insert properties
                Clear();
                // Clear runs just before this. Twelve columns are InsertData, and
                // ArtifactHistoryId alone is the InsertKey.
                PropertyItems.Add(new DataAccessProperty("ArtifactId", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("ChangerId", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("ArtifactTypeId", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("ChangeDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("FieldName", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("FieldCaption", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("OldValue", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("OldValueInt", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("OldValueDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("NewValue", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("NewValueInt", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("NewValueDate", DataAccessProperty.DataAccessPropertyType.InsertData));
                PropertyItems.Add(new DataAccessProperty("ArtifactHistoryId", DataAccessProperty.DataAccessPropertyType.InsertKey));

                // Calls the inherited Insert on this one-row dataset. The new id is then read from
                // that row's ArtifactHistoryId, the column marked InsertKey.
                Insert(historyDataSet, "ArtifactHistory");
                artifactHistoryId = historyDataSet.ArtifactHistory[0].ArtifactHistoryId;
            }
            catch (Exception exception)
            {
                Logger.LogErrorEvent(CLASS_NAME + METHOD_NAME, exception);
                Logger.Flush();
                throw exception;
            }

            Logger.LogExitingEvent(CLASS_NAME + METHOD_NAME);
            return artifactHistoryId;
        }
    }
}
