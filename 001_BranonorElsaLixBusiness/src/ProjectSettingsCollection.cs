using System;
using System.Collections;
using System.Data;
using System.Globalization;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// A named collection of one user's settings for a project (list filters, sort expressions, ...),
	/// held as key/value pairs and stored in TST_PROJECT_COLLECTION_ENTRY
	/// </summary>
	/// <remarks>
	/// Each value is stored as text with its TypeCode, so Restore gives back values of the types that
	/// were saved (an int stays an int, a DateTime a DateTime).
	/// </remarks>
	public class ProjectSettingsCollection : Hashtable
	{
		/// <summary>The class name used to prefix logged messages</summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.ProjectSettingsCollection::";

		private int projectId;
		private int userId;
		private string collectionName;

		/// <summary>
		/// Creates an empty collection; Restore loads the stored settings into it
		/// </summary>
		/// <param name="projectId">The project the settings belong to</param>
		/// <param name="userId">The user the settings belong to</param>
		/// <param name="collectionName">The name of the collection (a NAME in TST_PROJECT_COLLECTION)</param>
		public ProjectSettingsCollection(int projectId, int userId, string collectionName)
		{
			this.projectId = projectId;
			this.userId = userId;
			this.collectionName = collectionName;
		}

		/// <summary>The project the settings belong to</summary>
		public int ProjectId
		{
			get
			{
				return projectId;
			}
		}

		/// <summary>
		/// Replaces the contents of the collection with the settings stored in the database
		/// </summary>
		public void Restore()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Restore");

			Project project = new Project();
			DataSet settingsDataSet = project.RetrieveSettings(projectId, userId, collectionName);
			Clear();
			foreach (DataRow settingRow in settingsDataSet.Tables["ProjectCollection"].Rows)
			{
				TypeCode typeCode = (TypeCode)(int)settingRow["EntryTypeCode"];
				this[(string)settingRow["EntryKey"]] = Convert.ChangeType((string)settingRow["EntryValue"], typeCode, CultureInfo.InvariantCulture);
			}

			Logger.LogExitingEvent(CLASS_NAME + "Restore");
		}

		/// <summary>
		/// Stores the contents of the collection in the database: stored settings still in the collection
		/// are updated, those no longer in it deleted and new ones inserted
		/// </summary>
		public void Save()
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Save");

			Project project = new Project();
			DataSet settingsDataSet = project.RetrieveSettings(projectId, userId, collectionName);
			Hashtable storedKeys = new Hashtable();
			foreach (DataRow settingRow in settingsDataSet.Tables["ProjectCollection"].Rows)
			{
				string entryKey = (string)settingRow["EntryKey"];
				storedKeys.Add(entryKey, entryKey);
				if (ContainsKey(entryKey))
				{
					project.UpdateSetting(projectId, userId, collectionName, entryKey, Convert.ToString(this[entryKey], CultureInfo.InvariantCulture), Convert.GetTypeCode(this[entryKey]));
				}
				else
				{
					project.DeleteSetting(projectId, userId, collectionName, entryKey);
				}
			}
			foreach (DictionaryEntry entry in this)
			{
				if (!storedKeys.ContainsKey(entry.Key))
				{
					project.InsertSetting(projectId, userId, collectionName, (string)entry.Key, Convert.ToString(entry.Value, CultureInfo.InvariantCulture), Convert.GetTypeCode(entry.Value));
				}
			}

			Logger.LogExitingEvent(CLASS_NAME + "Save");
		}
	}
}
