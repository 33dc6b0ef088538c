namespace Branonor.ElsaLix.Business
{
	/// <summary>
	/// Business class for dealing with attachments
	/// </summary>
	public class Attachment : Branonor.ElsaLix.Business.DataAccess
	{
		#region Class Implementation

		/// <summary>
		/// This prefix is added to every method name that is logged.
		/// </summary>
		private const string CLASS_NAME = "Branonor.ElsaLix.Business.Attachment::";

		/// <summary>
		/// This constant defines the dataset to use.
		/// </summary>
		/// <remarks>
		/// If the name of the dataset changes, you MUST change it here.
		/// </remarks>
		private const string DATASET_NAME = "http://www.branonor.com/ElsaLix/DataSets/AttachmentDataSet.xsd";

		/// <summary>
		/// The default constructor. It instantiates an empty attachment object
		/// </summary>
		public Attachment()
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "Attachment");
			// This loads the table and column mappings that Fill and Insert use to turn dataset
			// columns into database columns, so it must run before any other call.
			this.PopulateTableAndColumnMappings(DATASET_NAME);
			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "Attachment");
		}

		/// <summary>
		/// Retrieves a single attachment by its id
		/// </summary>
		/// <param name="attachmentId">The attachment to retrieve</param>
		/// <returns>Dataset containing single attachment</returns>
		public Branonor.ElsaLix.DataSets.AttachmentData RetrieveById(int attachmentId)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");
			Branonor.ElsaLix.DataSets.AttachmentData dataSet = new Branonor.ElsaLix.DataSets.AttachmentData();
			//Handle any exceptions that might occur
			try
			{
				//Build the SQL statement
				selectCommand.CommandText = "SELECT	ATC.ATTACHMENT_ID, ATC.AUTHOR_ID, ATC.FILENAME, ATC.DESCRIPTION, ATC.UPLOAD_DATE, ATC.SIZE, " +
						"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS AUTHOR_NAME " +
						"FROM	TST_ATTACHMENT ATC INNER JOIN TST_USER USR ON " +
						"		ATC.AUTHOR_ID = USR.USER_ID " +
						"WHERE	ATC.ATTACHMENT_ID = " + attachmentId.ToString();
				
				//Create and fill the attachment dataset
				Fill(dataSet, "Attachment");
			}
			catch (System.Exception exception)
			{
				Branonor.ElsaLix.Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveById", exception);
				// The log is flushed before rethrowing, so the error entry is written even if the
				// process ends.
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}
			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveById");
			return dataSet;
		}

		/// <summary>
		/// Opens a filestream with the attachment on disk
		/// </summary>
		/// <param name="attachmentId">The id of the attachment</param>
		/// <returns>Filestream of the attachment file</returns>
		/// <remarks>The caller needs to make sure that they close the filestream manually</remarks>
		public System.IO.FileStream OpenById(int attachmentId)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveById");

			//Determine where the attachment is stored
			string attachmentFolder = Branonor.ElsaLix.Common.Configuration.GetAttachmentFolderSetting();
			//Add the filename
			string filename = (attachmentFolder == "" ? "" : attachmentFolder + @"\") + attachmentId.ToString() + ".dat";

			//Now open the file for reading
			System.IO.FileStream fileStream = System.IO.File.OpenRead(filename);

			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveById");
			// The stream is handed over open, and the caller owns closing it.
			return fileStream;
		}

		/// <summary>
		/// Deletes all attachments a specified artifact type
		/// </summary>
		/// <param name="artifactId">The id of the artifact we are deleting</param>
		/// <param name="artifactType">The type of artifact we are retrieving the attachments for</param>
		protected internal void DeleteByArtifactId(int artifactId, DataAccess.ArtifactType artifactType)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "DeleteByArtifactId");

			//First get the list of attachments associated with the artifact

			Branonor.ElsaLix.DataSets.AttachmentData dataSet = RetrieveByArtifactId(artifactId, artifactType);

			//Now go through each one and delete it

			for (int i = 0; i < dataSet.Attachment.Count; i++)
			{
				// Each call removes the file and both rows for one attachment. An item with no
				// attachments does nothing. A failure part way leaves the earlier attachments
				// already deleted.
				Delete(dataSet.Attachment[i].AttachmentId);
			}

			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "DeleteByArtifactId");
		}

		/// <summary>
		/// Deletes an attachment for an artifact
		/// </summary>
		/// <param name="attachmentId">The id of the attachment we are deleting</param>
		public void Delete(int attachmentId)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "Delete");
			//Handle any exceptions that might occur
			try
			{
				//Determine where the attachment is stored so that we can delete it
				string attachmentFolder = Branonor.ElsaLix.Common.Configuration.GetAttachmentFolderSetting();
				//Add the filename
				string filename = (attachmentFolder == "" ? "" : attachmentFolder + @"\") + attachmentId.ToString() + ".dat";

				//Delete the physical file
				System.IO.File.Delete(filename);

				//Now remove the artifact association
				string sql = "DELETE FROM TST_ARTIFACT_ATTACHMENT WHERE ATTACHMENT_ID = " + attachmentId.ToString();
				// Association rows are removed before the attachment row, so no association is
				// left referring to a deleted attachment id.
				ExecuteNonQuery(sql);

				//Now delete the attachment row
				sql = "DELETE FROM TST_ATTACHMENT WHERE ATTACHMENT_ID = " + attachmentId.ToString();
				ExecuteNonQuery(sql);
			}
			catch (System.Exception exception)
			{
				Branonor.ElsaLix.Common.Logger.LogErrorEvent(CLASS_NAME + "Delete", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}
			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "Delete");
		}

		/// <summary>
		/// Inserts a new attachment into the database and an optional association
		/// </summary>
		/// <param name="description">The description of the attachment</param>
		/// <param name="filename">The filename of the attachment</param>
		/// <param name="authorId">The author of the attachment</param>
		/// <param name="artifactId">The id of the artifact we are associating it with (-1 = not associated)</param>
		/// <param name="artifactType">The type of artifact we are associating it with</param>
		/// <returns>The new id of the attachment</returns>
		public int Insert(string filename, string description, int authorId, byte[] binaryData, int artifactId, Branonor.ElsaLix.Business.DataAccess.ArtifactType artifactType)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "Insert");
			int artifactAttachmentId = -1;
			Branonor.ElsaLix.DataSets.AttachmentData dataSet = new Branonor.ElsaLix.DataSets.AttachmentData();
			int fileSizeKb = 1;

			//Handle any exceptions that might occur
			try
			{
				if (binaryData.Length > 1024)
				{
					// Whole kilobytes, rounded down, with a floor of 1. For example, 2560 bytes
					// gives 2; 1500 bytes gives 1; 1024 bytes or fewer keeps the default of 1, so
					// an empty file is still recorded as 1 KB.
					fileSizeKb = binaryData.Length / 1024;
				}

				//Create the new row
				dataSet.Attachment.AddAttachmentRow(authorId, filename, description, System.DateTime.Now, fileSizeKb, "");
				//Handle a null description
				if (description == "")
				{
					// An empty description is stored as NULL rather than an empty string. A null
					// description is passed through unchanged and is not handled here.
					dataSet.Attachment[0].SetDescriptionNull();
				}

				//Now we need to get the inserted id
				//Define the insert properties
				Clear();
				// Clear resets the property list, so only these columns take part in the insert.
				// SIZE holds kilobytes, not bytes.
				PropertyItems.Add(new Branonor.ElsaLix.Business.DataAccessProperty("AuthorId", Branonor.ElsaLix.Business.DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new Branonor.ElsaLix.Business.DataAccessProperty("Filename", Branonor.ElsaLix.Business.DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new Branonor.ElsaLix.Business.DataAccessProperty("Description", Branonor.ElsaLix.Business.DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new Branonor.ElsaLix.Business.DataAccessProperty("UploadDate", Branonor.ElsaLix.Business.DataAccessProperty.DataAccessPropertyType.InsertData));
				PropertyItems.Add(new Branonor.ElsaLix.Business.DataAccessProperty("Size", Branonor.ElsaLix.Business.DataAccessProperty.DataAccessPropertyType.InsertData));
				// The key property is what makes Insert write the generated id back into the row
				// read below.
				PropertyItems.Add(new Branonor.ElsaLix.Business.DataAccessProperty("AttachmentId", Branonor.ElsaLix.Business.DataAccessProperty.DataAccessPropertyType.InsertKey));

				//Finally update the database
				Insert(dataSet, "Attachment");
				// The id only exists after the insert, because AttachmentId is marked as the
				// insert key. The file on disk is named after this id, so the insert has to happen
				// before the file is written.
				artifactAttachmentId = dataSet.Attachment[0].AttachmentId;

				//Save the binary data as an attachment file
				//Get the attachment folder
				string attachmentFolder = Branonor.ElsaLix.Common.Configuration.GetAttachmentFolderSetting();
				//Add a trailing backslash if neccessary
				if (attachmentFolder != "" && !attachmentFolder.EndsWith(@"\"))
				{
					// An empty folder setting is left as is, so the file name becomes just
					// "<id>.dat" and resolves against the process's current directory.
					attachmentFolder += @"\";
				}
				//Add the filename
				filename = attachmentFolder + artifactAttachmentId.ToString() + ".dat";

				//Now write out the file
				System.IO.FileStream fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Create);
				fileStream.Write(binaryData, 0, binaryData.Length);

				//Next create the association, if an id has been provided
				if (artifactId != -1)
				{
					string sql = "INSERT INTO TST_ARTIFACT_ATTACHMENT (ARTIFACT_ID, ATTACHMENT_ID, ARTIFACT_TYPE_ID) " +
						"VALUES (" + artifactId.ToString() + ", " + artifactAttachmentId.ToString() + ", " + ((int)artifactType).ToString() + ") ";
					ExecuteNonQuery(sql);
				}

				//Close the file stream
				fileStream.Close();
			}
			catch (System.Exception exception)
			{
				Branonor.ElsaLix.Common.Logger.LogErrorEvent(CLASS_NAME + "Insert", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}
			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "Insert");
			return artifactAttachmentId;
		}

		/// <summary>
		/// Retrieves a list of attachments
		/// </summary>
		/// <returns>Dataset of attachments</returns>
		public Branonor.ElsaLix.DataSets.AttachmentData RetrieveByRequirementId(int requirementId)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByRequirementId");
			//Simply call the artifact id version
			Branonor.ElsaLix.DataSets.AttachmentData dataSet = RetrieveByArtifactId(requirementId, DataAccess.ArtifactType.Requirement);
			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveByRequirementId");
			return dataSet;
		}

		/// <summary>
		/// Retrieves a list of attachments
		/// </summary>
		/// <returns>Dataset of attachments</returns>
		public Branonor.ElsaLix.DataSets.AttachmentData RetrieveByTestCaseId(int testCaseId)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByTestCaseId");
			//Simply call the artifact id version
			Branonor.ElsaLix.DataSets.AttachmentData dataSet = RetrieveByArtifactId(testCaseId, DataAccess.ArtifactType.TestCase);
			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveByTestCaseId");
			return dataSet;
		}

		/// <summary>
		/// Retrieves a list of attachments
		/// </summary>
		/// <returns>Dataset of attachments</returns>
		public Branonor.ElsaLix.DataSets.AttachmentData RetrieveByIncidentId(int incidentId)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByIncidentId");
			//Simply call the artifact id version
			Branonor.ElsaLix.DataSets.AttachmentData dataSet = RetrieveByArtifactId(incidentId, DataAccess.ArtifactType.Incident);
			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveByIncidentId");
			return dataSet;
		}

		/// <summary>
		/// Retrieves a list of attachments
		/// </summary>
		/// <returns>Dataset of attachments</returns>
		public Branonor.ElsaLix.DataSets.AttachmentData RetrieveByArtifactId(int artifactId, DataAccess.ArtifactType artifactType)
		{
			Branonor.ElsaLix.Common.Logger.LogEnteringEvent(CLASS_NAME + "RetrieveByArtifactId");
			Branonor.ElsaLix.DataSets.AttachmentData dataSet = new Branonor.ElsaLix.DataSets.AttachmentData();

			//Handle any exceptions that might occur
			try
			{
				//Build the SQL statement
				selectCommand.CommandText = "SELECT	ATC.ATTACHMENT_ID, ATC.AUTHOR_ID, ATC.FILENAME, ATC.DESCRIPTION, ATC.UPLOAD_DATE, ATC.SIZE, " +
					"(RTRIM(USR.FIRST_NAME + ' ' + ISNULL(USR.MIDDLE_INITIAL,'')) + ' ' + USR.LAST_NAME) AS AUTHOR_NAME " +
					"FROM	TST_ATTACHMENT ATC INNER JOIN TST_USER USR ON " +
					"		ATC.AUTHOR_ID = USR.USER_ID INNER JOIN TST_ARTIFACT_ATTACHMENT AAT ON " +
					"		ATC.ATTACHMENT_ID = AAT.ATTACHMENT_ID " +
					"WHERE	AAT.ARTIFACT_ID = " + artifactId.ToString() +
					" AND	AAT.ARTIFACT_TYPE_ID = " + ((int)artifactType).ToString() +
					" ORDER BY ATC.UPLOAD_DATE DESC";

				//Create and fill the attachment dataset
				Fill(dataSet, "Attachment");
			}
			catch (System.Exception exception)
			{
				Branonor.ElsaLix.Common.Logger.LogErrorEvent(CLASS_NAME + "RetrieveByArtifactId", exception);
				Branonor.ElsaLix.Common.Logger.Flush();
				throw exception;
			}
			Branonor.ElsaLix.Common.Logger.LogExitingEvent(CLASS_NAME + "RetrieveByArtifactId");
			return dataSet;
		}
		#endregion

	}
}
