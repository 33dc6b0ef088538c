extern alias SystemWeb;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebControls = System.Web.UI.WebControls;

using Branonor.ElsaLix.Business;
using ArtifactType = Branonor.ElsaLix.Business.DataAccess.ArtifactType;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web.UserControls
{
	/// <summary>
	///		Summary description for CustomPropertyPanel.
	/// </summary>
	public class CustomPropertyPanel : Branonor.ElsaLix.Web.UserControls.ArtifactUserControlBase
	{
        protected Branonor.ElsaLix.DataSets.CustomPropertyData customPropertyDataSet;
        protected System.Web.UI.WebControls.Repeater rptCustomProperties;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnUpdate;
        protected Branonor.ElsaLix.Web.ServerControls.ImageButtonEx btnCancel;

		//Stores the reference to the message control used to show the success/error message
		protected const string ViewStateKey_MessageControlName = "MessageControlName";

		protected int projectId = 0;
		protected int userId = 0;

		//Stores whether a custom update button control needs to be used
		protected const string ViewStateKey_CustomUpdateControl = "CustomUpdateControl";

        private const string CLASS_NAME = "Branonor.ElsaLix.Web.UserControls.CustomPropertyPanel::";

		/// <summary>Whether a custom update control is used</summary>
		public bool CustomUpdateControl
		{
			get
			{
				// No ViewState entry means false, so the built-in Update and Cancel buttons show
				// by default.
				if (this.ViewState[ViewStateKey_CustomUpdateControl] == null)
				{
					return false;
				}
				return (bool)this.ViewState[ViewStateKey_CustomUpdateControl];
			}
			set
			{
				this.ViewState[ViewStateKey_CustomUpdateControl] = value;
			}
		}

        /// <summary>Handles the Cancel button being clicked</summary>
        public event System.Web.UI.ImageClickEventHandler CancelButtonClick;

        /// <summary>
        /// Gets and sets the name of the message control so that we can notify the user of
        /// the success or failure of the operation
        /// </summary>
		public string MessageControlName
		{
			get
			{
				return (string)this.ViewState[ViewStateKey_MessageControlName];
			}
			set
			{
				this.ViewState[ViewStateKey_MessageControlName] = value;
			}
		}

        /// <summary>Used by the views to look up the custom property caption since we just get back the ID</summary>
        /// <param name="columnName">The name of the custom property, e.g. Custom_01</param>
        /// <returns>The string caption we should dispaly e.g. "Environment"</returns>
        protected string GetPropertyName(string columnName)
        {
            // A new service instance on every call, one call per bound property name.
            CustomProperty customPropertiesService = new CustomProperty();
            return customPropertiesService.GetPropertyName(columnName);
        }

        /// <summary> Creates the RepeaterItemEventHandler </summary>

        protected override void OnDataBinding(EventArgs e)
        {
            // Attached here so it is in place before the repeater creates its items during
            // DataBind. Page_Load attaches it too, and each DataBind adds another; the handler
            // only sets a RowFilter, so extra runs leave the same filter.
            this.rptCustomProperties.ItemCreated += new RepeaterItemEventHandler(this.rptCustomProperties_ItemCreated);
            base.OnDataBinding(e);
        }

		/// <summary>
		/// Does not load data; the host page must call LoadAndBindData.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

            //Handle the buttons
            if (this.CustomUpdateControl)
            {
                //Don't use our own update button, the client will trigger a postback
                //via javascript
                btnUpdate.Visible = false;
                btnCancel.Visible = false;
            }

            this.rptCustomProperties.ItemCreated += new RepeaterItemEventHandler(this.rptCustomProperties_ItemCreated);
            this.btnUpdate.Click += new ImageClickEventHandler(this.btnUpdate_Click);
            // This adds the subscribers CancelButtonClick holds at this moment; anything
            // subscribed after Load is not forwarded to the button.
            this.btnCancel.Click += CancelButtonClick;

            //Set the min. role for the button
            btnUpdate.MinimumProjectRoleId = this.MinimumProjectRoleId;

            Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
            Logger.Flush();
		}

        /// <summary>Sets the workflow current state for text boxes and drop downs</summary>
        /// <param name="workflowId">The id of the workflow</param>
        /// <param name="incidentStatusId">The id of the incident status</param>
        /// <remarks>Is passed back by the page to this co-hosted control</remarks>
        public void SetWorkflowState(int workflowId, int incidentStatusId)
        {
            //Only valid for incidents
            if (this.ArtifactTypeEnum == ArtifactType.Incident)
            {
                //Get a list of those custom properties whose values are supposed to be saved
                //for the specified state, and then set them to ignore
                Business.Workflow workflowService = new Business.Workflow();
                workflowService.LoadWorkflowCustomPropertyState(workflowId, incidentStatusId);

                for (int i = 0; i < this.rptCustomProperties.Items.Count; i++)
                {
                    // These casts assume the item template puts the label, text box, list and
                    // validator at child positions 1, 3, 5 and 7; reordering the template breaks
                    // them.
                    LabelEx lblCustomProperty = (LabelEx)this.rptCustomProperties.Items[i].Controls[1];
                    TextBoxEx txtCustomProperty = (TextBoxEx)this.rptCustomProperties.Items[i].Controls[3];
                    DropDownListEx ddlCustomProperty = (DropDownListEx)this.rptCustomProperties.Items[i].Controls[5];
                    RequiredFieldValidator rfvCustomProperty = (RequiredFieldValidator)this.rptCustomProperties.Items[i].Controls[7];

                    //Text box stuff
                    if (txtCustomProperty.MetaData != "")
                    {
                        rfvCustomProperty.ControlToValidate = "txtCustomProperty";
                        string columnName = txtCustomProperty.MetaData;
                        // Active controls the enabled state and Required controls the validator,
                        // both read from the state loaded above.
                        lblCustomProperty.Enabled = workflowService.IsCustomPropertyActive(columnName);
                        lblCustomProperty.Required = workflowService.IsCustomPropertyRequired(columnName);
                        rfvCustomProperty.Enabled = workflowService.IsCustomPropertyRequired(columnName);
                        txtCustomProperty.Enabled = workflowService.IsCustomPropertyActive(columnName);
                        if (txtCustomProperty.Enabled)
                        {
                            txtCustomProperty.CssClass = "TextBox";
                        }
                        else
                        {
                            txtCustomProperty.CssClass = "ReadOnlyTextBox";
                        }
                    }

                    //List stuff
                    if (ddlCustomProperty.MetaData != "")
                    {
                        rfvCustomProperty.ControlToValidate = "ddlCustomProperty";
                        string columnName = ddlCustomProperty.MetaData;
                        lblCustomProperty.Enabled = workflowService.IsCustomPropertyActive(columnName);
                        lblCustomProperty.Required = workflowService.IsCustomPropertyRequired(columnName);
                        rfvCustomProperty.Enabled = workflowService.IsCustomPropertyRequired(columnName);
                        ddlCustomProperty.Enabled = workflowService.IsCustomPropertyActive(columnName);
                    }
                }

                //Now dispose the state information so we would have to reload
                workflowService.DisposeWorkflowCustomPropertyState();

            }
            else
            {
                throw new Exception("You cannot use this method with non-Incident artifact types");
            }
        }

		/// <summary>Loads the data from the database and into the DataGrids</summary>
		public void LoadAndBindData()
		{
			//Get the userId and projectId from the session object
			this.userId = (int)Session["userId"];
			this.projectId = (int)Session["projectId"];

			//Retrieve the custom properties for the specified artifact type and artifact id.
			//This will return a list of all columns on the custom property list table this project uses
			//plus the appropriate values in the custom property values value for this particular artifact
			//and back-fill in with null values (since there is an outer join) for PLs with no values
            CustomProperty customPropertiesService = new CustomProperty();
			// Only the first ArtifactCustomProperty row is read, one row holding a column per
			// custom property.
			customPropertyDataSet = customPropertiesService.RetrieveByArtifactId(projectId, ArtifactId, ArtifactTypeEnum);

            //Now populate the bound controls and fill out the various controls
            this.DataBind();

			//Now we need to populate the controls with the data
            if (customPropertyDataSet.ArtifactCustomProperty.Count > 0)
            {
                //Step through each repeated item
                for (int counter = 0; counter < this.rptCustomProperties.Items.Count; counter++)
                {
                    //Step through each sub-control looking for text boxes and dropdowns
                    for (int counter2 = 0; counter2 < this.rptCustomProperties.Items[counter].Controls.Count; counter2++)
                    {
                        // An exact type match, so controls of a subclass of TextBoxEx are skipped.
                        if (this.rptCustomProperties.Items[counter].Controls[counter2].GetType() == typeof(TextBoxEx))
                        {
                            TextBoxEx customPropertyTextBox = (TextBoxEx)this.rptCustomProperties.Items[counter].Controls[counter2];
                            if (customPropertyTextBox.MetaData != "")
                            {
                                //Set it
                                string columnName = customPropertyTextBox.MetaData;
                                string[] customPropertyValue = { "" };
                                if (this.customPropertyDataSet.ArtifactCustomProperty.Rows[0][columnName] != System.DBNull.Value)
                                {
                                    customPropertyValue[0] = (string)this.customPropertyDataSet.ArtifactCustomProperty.Rows[0][columnName];
                                }
                                // Text values are stored HTML-encoded by Update and decoded for
                                // display, e.g. "a&amp;b" shows "a&b".
                                customPropertyTextBox.Text = SystemWeb::System.Web.HttpUtility.HtmlDecode(customPropertyValue[0]);
                            }
                        }
                        if (this.rptCustomProperties.Items[counter].Controls[counter2].GetType() == typeof(DropDownListEx))
                        {
                            DropDownListEx customPropertyDropDown = (DropDownListEx) this.rptCustomProperties.Items[counter].Controls[counter2];
                            if (customPropertyDropDown.MetaData != "")
                            {
                                //Set it
                                string columnName = customPropertyDropDown.MetaData;
                                string[] customPropertyValue = {""};
                                if (this.customPropertyDataSet.ArtifactCustomProperty.Rows[0][columnName] != System.DBNull.Value)
                                {
                                    // List columns hold integer ids, turned into strings to match
                                    // the list item values.
                                    customPropertyValue[0] = ((int)this.customPropertyDataSet.ArtifactCustomProperty.Rows[0][columnName]).ToString();
                                }
                                // Any exception from the setter, such as a stored id no longer in
                                // the list, is ignored and the current selection stays.
                                try
                                {
                                    customPropertyDropDown.SelectedValue = customPropertyValue[0];
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
		}

		#region "Event Handlers"

		/// <summary>Filters the custom property values to those of the item being created</summary>
        private void rptCustomProperties_ItemCreated(object sender, RepeaterItemEventArgs e)
		{
            Logger.LogEnteringEvent(CLASS_NAME + "rptCustomProperties_ItemCreated");

			//Let's filter the custom values datalist to only show the value for this item
			int customPropertyId = (int)((DataRowView)(e.Item.DataItem)).Row["CustomPropertyId"];
			// For id 5 the filter is "CustomPropertyId = 5". The shared DefaultView keeps the
			// filter of the item created last.
			this.customPropertyDataSet.CustomPropertyValue.DefaultView.RowFilter = "CustomPropertyId = " + customPropertyId.ToString();

            Logger.LogExitingEvent(CLASS_NAME + "rptCustomProperties_ItemCreated");
            Logger.Flush();
        }

		#endregion

        #region Public Methods

		/// <summary>Updates the custom properties in the database with the new values</summary>
		public void Update()
		{
            Logger.LogEnteringEvent(CLASS_NAME + "Update");

			//Get the userId and projectId from the session object
			this.userId = (int)Session["userId"];
			this.projectId = (int)Session["projectId"];

			// rebind the data to a temporary dataset so we can pull the values into it...

			CustomProperty customPropertiesService = new CustomProperty();
			// Edits are applied to a fresh copy read from the database, not to the dataset that
			// was bound.
			customPropertyDataSet = customPropertiesService.RetrieveByArtifactId(this.projectId, ArtifactId, ArtifactTypeEnum);
			// Stays true only while every text box and list is empty; any entered value sets it
			// false.
			bool hasValues = true;
			//Now we need to populate the control with the data
			for (int counter = 0; counter < this.rptCustomProperties.Items.Count; counter++)
			{
				//Step through each sub-control looking for text boxes and dropdowns
				for (int counter2 = 0; counter2 < this.rptCustomProperties.Items[counter].Controls.Count; counter2++)
				{
					if (this.rptCustomProperties.Items[counter].Controls[counter2].GetType() == typeof(TextBoxEx))
					{
						TextBoxEx customPropertyTextBox = (TextBoxEx)this.rptCustomProperties.Items[counter].Controls[counter2];
						if (customPropertyTextBox.MetaData != "")
						{
							//Set it
							string columnName = customPropertyTextBox.MetaData;
                            // If the artifact has no row yet, one is added with its keys on the
                            // first property met; later properties reuse it because Count is then
                            // 1.
                            if (customPropertyDataSet.ArtifactCustomProperty.Count == 0)
                            {
                                DataRow newRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
                                ((CustomPropertyData.ArtifactCustomPropertyRow)newRow).ArtifactId = ArtifactId;
                                ((CustomPropertyData.ArtifactCustomPropertyRow)newRow).ArtifactTypeId = (int)this.ArtifactTypeEnum;
                                ((CustomPropertyData.ArtifactCustomPropertyRow)newRow).ProjectId = this.projectId;
                                customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow((CustomPropertyData.ArtifactCustomPropertyRow)newRow);
                            }
							// An empty box clears the column to DBNull rather than storing an
							// empty string.
							if (customPropertyTextBox.Text == "")
							{
								this.customPropertyDataSet.ArtifactCustomProperty.Rows[0][columnName] = System.DBNull.Value;
							}
							else
							{
								hasValues = false;
								// Stored HTML-encoded, e.g. "a<b" becomes "a&lt;b";
								// LoadAndBindData decodes it.
								this.customPropertyDataSet.ArtifactCustomProperty.Rows[0][columnName] = SystemWeb::System.Web.HttpUtility.HtmlEncode(customPropertyTextBox.Text);
							}
						}
					}
					if (this.rptCustomProperties.Items[counter].Controls[counter2].GetType() == typeof(DropDownListEx))
					{
						DropDownListEx customPropertyDropDown = (DropDownListEx)this.rptCustomProperties.Items[counter].Controls[counter2];
						if (customPropertyDropDown.MetaData != "")
						{
							//Set it
							string columnName = customPropertyDropDown.MetaData;
                            if (customPropertyDataSet.ArtifactCustomProperty.Count == 0)
                            {
                                DataRow newRow = customPropertyDataSet.ArtifactCustomProperty.NewArtifactCustomPropertyRow();
                                ((CustomPropertyData.ArtifactCustomPropertyRow)newRow).ArtifactId = ArtifactId;
                                ((CustomPropertyData.ArtifactCustomPropertyRow)newRow).ArtifactTypeId = (int)this.ArtifactTypeEnum;
                                ((CustomPropertyData.ArtifactCustomPropertyRow)newRow).ProjectId = this.projectId;
                                customPropertyDataSet.ArtifactCustomProperty.AddArtifactCustomPropertyRow((CustomPropertyData.ArtifactCustomPropertyRow)newRow);
                            }
							if (customPropertyDropDown.SelectedValue == "")
							{
								this.customPropertyDataSet.ArtifactCustomProperty.Rows[0][columnName] = System.DBNull.Value;
							}
							else
							{
								hasValues = false;
								// List values must be integer strings or Parse throws.
								this.customPropertyDataSet.ArtifactCustomProperty.Rows[0][columnName] = int.Parse(customPropertyDropDown.SelectedValue);
							}
						}
					}
				}
			}

            // With no repeater items nothing is saved or reloaded.
            if (rptCustomProperties.Items.Count > 0)
            {
                if (hasValues)
                {
                    // With every value empty, the row is marked deleted instead of saved with all
                    // nulls. A row added above in this call is simply dropped from the table.
                    customPropertyDataSet.ArtifactCustomProperty.Rows[0].Delete();
                }
                customPropertiesService.SaveArtifactProperties(customPropertyDataSet, this.ArtifactTypeEnum, this.userId);
                // Reloads so the controls show the values as saved.
                this.LoadAndBindData();
            }

            Logger.LogExitingEvent(CLASS_NAME + "Update");
            Logger.Flush();
		}

		#endregion

        #region "Event Handlers"

        /// <summary>
        /// Also reachable through the public Update for hosts that use their own button.
        /// </summary>
        private void btnUpdate_Click(object sender, ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnUpdate_Click");

            //Update the data
            this.Update();

            Logger.LogExitingEvent(CLASS_NAME + "btnUpdate_Click");
            Logger.Flush();
        }

        #endregion

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
	}
}
