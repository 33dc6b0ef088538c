extern alias SystemWeb;
using System;
using System.Collections;
using System.Data;
using System.Web;
using HttpUtility = SystemWeb::System.Web.HttpUtility;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

namespace Branonor.ElsaLix.Web
{
    /// <summary>
    /// Displays and manages the hierarchical list of requirements in the current project
    /// </summary>
    public class RequirementsMatrix : PageLayout
    {
        protected ImageButtonEx btnInsert;
        protected ImageButtonEx btnDelete;
        protected ImageButtonEx btnIndent;
        protected ImageButtonEx btnOutdent;
        protected ImageButtonEx btnRefresh;
        protected ImageButtonEx btnClearFilters;
        protected ImageButtonEx btnCopy;
        protected ImageButtonEx btnMove;
        protected ImageButtonEx btnInsert2;
        protected ImageButtonEx btnDelete2;
        protected ImageButtonEx btnIndent2;
        protected ImageButtonEx btnOutdent2;
        protected System.Web.UI.WebControls.Panel pnlMoveConfirm;
        protected System.Web.UI.WebControls.Panel pnlCopyConfirm;
        protected System.Web.UI.WebControls.LinkButton btnMoveConfirm;
        protected System.Web.UI.WebControls.LinkButton btnCopyConfirm;
        protected System.Web.UI.WebControls.LinkButton btnMoveCancel;
        protected System.Web.UI.WebControls.LinkButton btnCopyCancel;

        private const string CLASS_NAME = "Branonor.ElsaLix.Web.RequirementsMatrix::";

        //Specific constants for this page
        private const int EQUALIZER_BAR_COUNT = 6;
        private const string EQUALIZER_BAR_ID_BASE = "lblEqualizer";
        protected const string NEW_REQUIREMENT_NAME = "New Requirement";
        protected const string ViewStateKey_MoveCopySourceList = "MoveCopySourceList";

        protected RequirementData requirementDataSet;
        protected Branonor.ElsaLix.DataSets.ReleaseData releaseDataSet;
        protected DataGridEx grdRequirementsMatrix;
        protected DataSet scopeLevelDataSet;
        protected DataSet importanceDataSet;
        protected DataSet authorDataSet;
        protected Label lblMessage;
        protected Requirement requirement;
        protected int projectId;
        protected int userId;
        protected string userFullName;
        protected DropDownListEx ddlShowLevel;
        protected SortedList coverageFiltersList;

        /// <summary>
        /// The getter never returns null. It creates and stores an empty table when ViewState has
        /// none.
        /// </summary>
        public Hashtable MoveCopySourceList
        {
            get
            {
                if (ViewState[ViewStateKey_MoveCopySourceList] == null)
                {
                    ViewState[ViewStateKey_MoveCopySourceList] = new Hashtable();
                }
                return (Hashtable)ViewState[ViewStateKey_MoveCopySourceList];
            }
            set
            {
                ViewState[ViewStateKey_MoveCopySourceList] = value;
            }
        }

        #region Event Handlers

        private void Page_Load(System.Object sender, System.EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

            //Call the base page load first
            base.Page_Load(sender, e);

            //Initialize the userId and projectId
            userId = (int) Session["userId"];
            userFullName = (string) Session[SESSION_USER_FULL_NAME];
            projectId = (int) Session["projectId"];

            //Create the business objects
            requirement = new Requirement();
                        
            //Wire up the event handles for the datagrid
            grdRequirementsMatrix.CancelCommand += new DataGridCommandEventHandler(this.grdRequirementsMatrix_Cancel);
            grdRequirementsMatrix.EditCommand += new DataGridCommandEventHandler(this.grdRequirementsMatrix_Edit);
            grdRequirementsMatrix.UpdateCommand += new DataGridCommandEventHandler(this.grdRequirementsMatrix_Update);
            grdRequirementsMatrix.ItemDataBound += new DataGridItemEventHandler(this.grdRequirementsMatrix_ItemDataBound);
            grdRequirementsMatrix.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.grdRequirementsMatrix_ItemCommand);
            //Wire up the event handles for the toolbar
            this.btnDelete.Click += new System.Web.UI.ImageClickEventHandler(this.btnDelete_Click);
            this.btnIndent.Click += new System.Web.UI.ImageClickEventHandler(this.btnIndent_Click);
            this.btnInsert.Click += new System.Web.UI.ImageClickEventHandler(this.btnInsert_Click);
            this.btnOutdent.Click += new System.Web.UI.ImageClickEventHandler(this.btnOutdent_Click);
            this.btnRefresh.Click += new System.Web.UI.ImageClickEventHandler(this.btnRefresh_Click);
            this.btnClearFilters.Click += new System.Web.UI.ImageClickEventHandler(this.btnClearFilters_Click);
            this.ddlShowLevel.SelectedIndexChanged +=new EventHandler(ddlShowLevel_SelectedIndexChanged);
            this.btnMove.Click +=new ImageClickEventHandler(btnMove_Click);
            this.btnMoveConfirm.Click +=new EventHandler(btnMoveConfirm_Click);
            this.btnMoveCancel.Click +=new EventHandler(btnMoveCancel_Click);
            this.btnCopy.Click +=new ImageClickEventHandler(btnCopy_Click);
            this.btnCopyConfirm.Click +=new EventHandler(btnCopyConfirm_Click);
            this.btnCopyCancel.Click +=new EventHandler(btnCopyCancel_Click);
            //Wire up the event handles for the toolbar (bottom)
            this.btnDelete2.Click += new System.Web.UI.ImageClickEventHandler(this.btnDelete_Click);
            this.btnIndent2.Click += new System.Web.UI.ImageClickEventHandler(this.btnIndent_Click);
            this.btnInsert2.Click += new System.Web.UI.ImageClickEventHandler(this.btnInsert_Click);
            this.btnOutdent2.Click += new System.Web.UI.ImageClickEventHandler(this.btnOutdent_Click);

            //Populate the datadet with data if first time loading the page
            if (!IsPostBack)
            {
                //Populate the show level dropdown
                SortedList dlFilterOptions = new SortedList();
                // SortedList orders its keys as strings. Single digits keep the order 0 to 9, but
                // a key such as "10" would sort between "1" and "2".
                dlFilterOptions.Add("0", "All Levels");
                dlFilterOptions.Add("1", "Level 1");
                dlFilterOptions.Add("2", "Level 2");
                dlFilterOptions.Add("3", "Level 3");
                dlFilterOptions.Add("4", "Level 4");
                dlFilterOptions.Add("5", "Level 5");
                dlFilterOptions.Add("6", "Level 6");
                dlFilterOptions.Add("7", "Level 7");
                dlFilterOptions.Add("8", "Level 8");
                dlFilterOptions.Add("9", "Level 9");
                this.ddlShowLevel.DataSource = dlFilterOptions;
                this.ddlShowLevel.DataBind();

                //Update the status of the toolbar
                this.UpdateToolbarStatus();

                LoadAndBindData();
            }

            //Clear any success/failure message showing the users
            lblMessage.Text = "";

            //If this is a demo, users cannot delete
            if (userFullName.StartsWith("demo", StringComparison.Ordinal))
            {
                //Disable modify buttons
                btnDelete.Enabled = false;
                btnDelete2.Enabled = false;
            }
            Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
            Logger.Flush();
        }

        /// <summary>
        /// Called to initiate a MOVE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMove_Click(Object sender, ImageClickEventArgs e)
        {
            //We need to decode the items that have been checked off and building up a list of the items
            //to be moved
            ArrayList checkBoxArray = DecodeCheckBoxes(grdRequirementsMatrix, 0, 1, true);

            // The checked rows arrive top to bottom, so a parent summary is always seen before its
            // children, and summaryLevels only collects the summary rows checked so far.
            if (checkBoxArray.Count >= 1)
            {
                ArrayList summaryLevels = new ArrayList();
                // The list lives in ViewState, so it carries the chosen sources from this postback
                // to the confirm or cancel postback. It is cleared first so an earlier unfinished
                // selection is not reused.
                MoveCopySourceList.Clear();
                foreach (string param in checkBoxArray)
                {
                    // Each checkbox value has the form "requirementId:rowPosition", for example
                    // "42:3" for requirement 42 in grid row 3.
                    string[] entitySplit = param.Split(':');
                    int artifactId = int.Parse(entitySplit[0]);
                    int rowPosition = int.Parse(entitySplit[1]);

                    //Set the source item's CSS class to selected
                    (grdRequirementsMatrix.Items[rowPosition]).CssClass = "Selected";

                    //This will store the source items so that the user can really select it later, we can't do that now
                    //since a destination item has not been selected
                    RequirementData requirementDataSet = requirement.RetrieveById(userId, projectId, artifactId);
                    // A checked summary row stands for its whole branch. Its IndentLevel is kept
                    // as a prefix so that checked descendants can be recognised further on.
                    if (requirementDataSet.Requirement[0].SummaryYn == "Y")
                    {
                        //Add this summary level to the list
                        MoveCopySourceList.Add(artifactId, artifactId);
                        summaryLevels.Add(requirementDataSet.Requirement[0].IndentLevel);
                    }
                    else
                    {
                        bool foundSummaryLevel = false;
                        for (int i = 0; i < summaryLevels.Count; i++)
                        {
                            string summaryIndentLevel = (string) summaryLevels[i];
                            //Look through the summary levels to see if the current requirement 
                            //is a child of one of the previous summary levels.  If so, we won't add it
                            if (requirementDataSet.Requirement[0].IndentLevel.StartsWith(summaryIndentLevel, StringComparison.Ordinal))
                            {
                                foundSummaryLevel = true;
                            }
                        }
                        //Now add the requirement only if a parent wasn't added previously
                        if (!foundSummaryLevel)
                        {
                            MoveCopySourceList.Add(artifactId, artifactId);
                        }
                    }
                }

                //Show the confirm panel - they will have to select a destination checkbox
                pnlMoveConfirm.Visible = true;
            }
            else
            {
                lblMessage.Text = "You need to select at least ONE checkbox for the Move command!";
                pnlMoveConfirm.Visible = false;
            }
        }


        /// <summary>
        /// Actually carries out the moving of requirements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveConfirm_Click(Object sender, System.EventArgs e)
        {
            //We need to decode the items that have been checked off and building up a list of the destination for the
            //move ('move to')
            ArrayList destCheckBoxArray = DecodeCheckBoxes(grdRequirementsMatrix, 0, 1, true);
            // Zero checked rows is allowed and leaves the target at -1. More than one checked row
            // is refused because a move needs a single destination.
            if (destCheckBoxArray.Count <= 1)
            {
                // The getter recreates an empty table whenever ViewState holds none, so the count
                // test is the one that matters here.
                if (MoveCopySourceList == null || MoveCopySourceList.Count == 0)
                {
                    lblMessage.Text = "No items were selected to be moved!";
                }
                else
                {
                    //See what the target is
                    int targetRequirementId = -1;
                    if (destCheckBoxArray.Count == 1)
                    {
                        string destParam = (string) destCheckBoxArray[0];
                        string[] entitySplit = destParam.Split(':');
                        targetRequirementId = int.Parse(entitySplit[0]);
                    }

                    //Now sort out the arrays
                    foreach (DictionaryEntry sourceEntry in MoveCopySourceList)
                    {
                        int artifactId = (int)sourceEntry.Key;
                        // Only the top-most selected items are in the list. Any descendants move
                        // as part of their summary parent.
                        requirement.Move(userId, projectId, artifactId, targetRequirementId);
                    }
                }
            }
            else
            {
                lblMessage.Text = "You cannot select more than one checkbox as the Move-to destination!";
            }

            // The grid is rebound before the list is cleared. The rebind also hides both confirm
            // panels, whether the move succeeded or was refused.
            LoadAndBindData();
            MoveCopySourceList.Clear();
        }

        /// <summary>
        /// Aborts the move operation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveCancel_Click(Object sender, System.EventArgs e)
        {
            LoadAndBindData();
            MoveCopySourceList.Clear();
        }

        /// <summary>
        /// Called to Initiate a copy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //We need to decode the items that have been checked off and building up a list of the artifacts to be copied
            ArrayList checkBoxArray = DecodeCheckBoxes(grdRequirementsMatrix, 0, 1, true);

            if (checkBoxArray.Count >= 1)
            {
                ArrayList summaryLevels = new ArrayList();
                MoveCopySourceList.Clear();
                foreach (string param in checkBoxArray)
                {
                    string[] entitySplit = param.Split(':');
                    int artifactId = int.Parse(entitySplit[0]);
                    int rowPosition = int.Parse(entitySplit[1]);

                    //Set the source item's CSS class to selected
                    (grdRequirementsMatrix.Items[rowPosition]).CssClass = "Selected";

                    //This will store the source items so that the user can really select it later, we can't do that now
                    //since a destination item has not been selected
                    RequirementData requirementDataSet = requirement.RetrieveById(userId, projectId, artifactId);
                    // This is the same parent-before-child filtering as in Move, so a checked
                    // branch is copied once, through its summary row.
                    if (requirementDataSet.Requirement[0].SummaryYn == "Y")
                    {
                        //Add this summary level to the list
                        MoveCopySourceList.Add(artifactId, artifactId);
                        summaryLevels.Add(requirementDataSet.Requirement[0].IndentLevel);
                    }
                    else
                    {
                        bool foundSummaryLevel = false;
                        for (int i = 0; i < summaryLevels.Count; i++)
                        {
                            string summaryIndentLevel = (string) summaryLevels[i];
                            //Look through the summary levels to see if the current requirement 
                            //is a child of one of the previous summary levels.  If so, we won't add it
                            if (requirementDataSet.Requirement[0].IndentLevel.StartsWith(summaryIndentLevel, StringComparison.Ordinal))
                            {
                                foundSummaryLevel = true;
                            }
                        }
                        //Now add the requirement only if a parent wasn't added previously
                        if (!foundSummaryLevel)
                        {
                            MoveCopySourceList.Add(artifactId, artifactId);
                        }
                    }
                }

                //Show the confirm panel - they will have to select a destination checkbox
                pnlCopyConfirm.Visible = true;
            }
            else
            {
                lblMessage.Text = "You need to select at least ONE checkbox for the Copy command!";
                pnlCopyConfirm.Visible = false;
            }
        }

        /// <summary>
        /// Called to confirm a copy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyConfirm_Click(Object sender, System.EventArgs e)
        {
            //We need to decode the items that have been checked off and building up a list of the destination for the
            //copy ('copy to')
            ArrayList destCheckBoxArray = DecodeCheckBoxes(grdRequirementsMatrix, 0, 1, true);
            // As with Move, no destination gives a target of -1, and more than one destination is
            // refused.
            if (destCheckBoxArray.Count <= 1)
            {
                if (MoveCopySourceList == null || MoveCopySourceList.Count == 0)
                {
                    lblMessage.Text = "No items were selected to be copied!";
                }
                else
                {
                    //See what the target is
                    int targetRequirementId = -1;
                    if (destCheckBoxArray.Count == 1)
                    {
                        string destParam = (string) destCheckBoxArray[0];
                        string[] entitySplit = destParam.Split(':');
                        targetRequirementId = int.Parse(entitySplit[0]);
                    }

                    //Now sort out the arrays
                    foreach (DictionaryEntry sourceEntry in MoveCopySourceList)
                    {
                        int requirementId = (int)sourceEntry.Key;
                        // Only top-level selections are copied. Their children come along through
                        // the summary parent.
                        requirement.Copy(userId, projectId, requirementId, targetRequirementId);
                    }
                }
            }
            else
            {
                lblMessage.Text = "You cannot select more than one checkbox as the Copy-to destination!";
            }
            LoadAndBindData();
            MoveCopySourceList.Clear();
        }

        /// <summary>
        /// Aborts the copy operation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyCancel_Click(Object sender, System.EventArgs e)
        {
            LoadAndBindData();
            MoveCopySourceList.Clear();
        }

        /// <summary>
        /// Called when a grid item goes into edit mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdRequirementsMatrix_Edit(Object sender, DataGridCommandEventArgs e)
        {
            grdRequirementsMatrix.EditItemIndex = e.Item.ItemIndex;

            //Repopulate the datagrid
            LoadAndBindData();
        }

        private void grdRequirementsMatrix_ItemDataBound(Object sender, DataGridItemEventArgs e)
        {
            //We need to highlight the requirement based on its priority
            if (e.Item.ItemType == ListItemType.AlternatingItem ||
                e.Item.ItemType == ListItemType.Item)
            {
                string importanceCssClass = "";

                DataRow thisRow = ((DataRowView)e.Item.DataItem).Row;
                RequirementData.RequirementRow castRow = (RequirementData.RequirementRow) thisRow;
                // Rows without an importance keep an empty CSS class.
                if (!castRow.IsImportanceIdNull())
                {
                    importanceCssClass = GetImportanceCssClass(castRow.ImportanceId);
                }

                //Set the importance CSS class
                e.Item.Cells[1].CssClass = importanceCssClass;

                //Check if any test cases are covering this requirement, if so display these
                //in the tooltip
                int testCoverageCountTotal = castRow.CoverageCountTotal;
                int testCoverageCountPassed = castRow.CoverageCountPassed;
                int testCoverageCountFailed = castRow.CoverageCountFailed;
                // A requirement with no covering tests gets the fixed text instead of the bars.
                // This also keeps the percentage calculation below from dividing by zero.
                if (testCoverageCountTotal == 0)
                {
                    e.Item.Cells[3].ToolTip = "Not Covered";
                    e.Item.Cells[3].Text = "Not Covered";
                    e.Item.Cells[3].CssClass = "NotCovered";
                }
                else
                {
                    //Calculate relative percentages
                    int testCoveragePercentPassed = (int)Decimal.Round(((System.Decimal)testCoverageCountPassed * 100 / testCoverageCountTotal), 0);
                    int testCoveragePercentFailed = (int)Decimal.Round(((System.Decimal)testCoverageCountFailed * 100 / testCoverageCountTotal), 0);
                    e.Item.Cells[3].ToolTip = "# Covering Tests=" + testCoverageCountTotal + ", Passed=" + testCoveragePercentPassed + "%, Failed=" + testCoveragePercentFailed + "%";

                    //go through the {X} Equalizer color bars
                    for (int i = 0; i < EQUALIZER_BAR_COUNT; i++)
                    {
                        //First calculate the relative ceiling percentages. The last column is slightly different than
                        //the rest
                        int bottomBarCutoff;
                        // With 6 bars the integer cutoffs are 0, 16, 33, 50 and 66 for the first
                        // five bars. The last bar uses a fixed 99.
                        if (i < EQUALIZER_BAR_COUNT - 1)
                        {
                            //no floating point division required
                            bottomBarCutoff = i*100/EQUALIZER_BAR_COUNT;
                        }
                        else
                        {
                            //Sometimes showing 100% green is not appropriate, so in the last case is clips out
                            // at 99%, equal to the turn over at which you consider the requirement coverage to be complete
                            bottomBarCutoff = 99;
                        }

                        //Now see which level (green or red or gray) to set the equalizer color bar
                        Label testCoverageBar = (Label) (e.Item.Cells[3]).FindControl(EQUALIZER_BAR_ID_BASE + (i + 1));
                        // A bar label missing from the cell template is skipped rather than
                        // treated as an error.
                        if (testCoverageBar != null)
                        {
                            // Worked example: 50% passed and 25% failed. Bars with cutoffs 0, 16
                            // and 33 show green. The bars at 50 and 66 show red, because 75 is
                            // above them. The bar at 99 shows gray.
                            if (testCoveragePercentPassed > bottomBarCutoff)
                            {
                                //Display the passed coverage bar
                                testCoverageBar.CssClass = "EqualizerGreen";
                            }
                            else if (testCoveragePercentPassed + testCoveragePercentFailed > bottomBarCutoff)
                            {
                                //Display the failed coverage bar
                                testCoverageBar.CssClass = "EqualizerRed";
                            }
                            else
                            {
                                //Display the non-coverage bar
                                testCoverageBar.CssClass = "EqualizerGray";
                            }
                        }
                    }
                }           
            }
        }

        /// <summary>
        /// Called when a grid item exits from edit mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdRequirementsMatrix_Cancel(Object sender, DataGridCommandEventArgs e)
        {
            //Remove the grid from edit mode
            grdRequirementsMatrix.EditItemIndex = -1;

            //Repopulate the datagrid
            LoadAndBindData();
        }

        /// <summary>
        /// Called when a grid item is updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdRequirementsMatrix_Update(Object sender, DataGridCommandEventArgs e)
        {
            int requirementId = int.Parse((string)e.CommandArgument);

            //Get the dataset of the existing row
            requirementDataSet = requirement.RetrieveById(userId, projectId, requirementId);

            //Update the row
            TextBox name = (TextBox)e.Item.Cells[0].Controls[5];
            // The name is HTML-encoded before it is stored. The emptiness test runs on the encoded
            // and trimmed text, so a name made only of spaces is rejected.
            string encoded = HttpUtility.HtmlEncode(name.Text);
            if (encoded.Trim() == "")
            {
                lblMessage.Text = "You need to enter a requirement name";
                // The method returns without leaving edit mode, so the user can correct the name
                // in place.
                return;
            }
            else
            {
                requirementDataSet.Requirement[0].Name = encoded;
            }

            DropDownList scopeLevel = (DropDownList) e.Item.Cells[2].Controls[1];
            // The scope is only written for detail rows (SummaryYn "N"). An empty selection leaves
            // the stored scope unchanged.
            if (scopeLevel.SelectedItem.Value != "" && requirementDataSet.Requirement[0].SummaryYn == "N")
            {
                //Can't change the scope level for a summary level requirement, only for detail levels
                requirementDataSet.Requirement[0].ScopeLevelId = int.Parse(scopeLevel.SelectedItem.Value);
            }
    
            DropDownList importanceLevel = (DropDownList) e.Item.Cells[1].Controls[1];
            // An empty selection clears the importance to null instead of parsing an empty string.
            if (importanceLevel.SelectedValue == "")
            {
                requirementDataSet.Requirement[0].SetImportanceIdNull();
            }
            else
            {
                requirementDataSet.Requirement[0].ImportanceId = int.Parse(importanceLevel.SelectedValue);
            }
            
            DropDownList releaseControl = (DropDownList)e.Item.Cells[5].Controls[1];
            if (releaseControl.SelectedValue == "")
            {
                requirementDataSet.Requirement[0].SetReleaseIdNull();
            }
            else
            {
                requirementDataSet.Requirement[0].ReleaseId = int.Parse(releaseControl.SelectedValue);
            }

            DropDownList author = (DropDownList) e.Item.Cells[4].Controls[1];
            // The author list has no empty choice handled here, so the value is always parsed.
            requirementDataSet.Requirement[0].AuthorId = int.Parse(author.SelectedItem.Value);

            //Update the requirement
            requirement.Update(userId, projectId, requirementDataSet);
            // The row is saved before the grid leaves edit mode and is rebound.
            requirementDataSet.Clear();

            //Remove the grid from edit mode
            grdRequirementsMatrix.EditItemIndex = -1;

            LoadAndBindData();
        }


        /// <summary>
        /// Called when we want to insert a new item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInsert_Click(Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //We need to decode the items that have been checked off and building up a list of the parents of the
            //inserted item
            ArrayList checkBoxArray = DecodeCheckBoxes(grdRequirementsMatrix, 0, 1, true);

            // Insert accepts zero or one checked row. Two or more are refused, because the peer
            // would be ambiguous.
            if (checkBoxArray.Count <= 1)
            {
                if (checkBoxArray.Count == 1)
                {
                    //We need to insert the requirement as a peer of the checkbox checked off
                    string checkedOffCheckBox = (string) checkBoxArray[0];
                    string[] entitySplit = checkedOffCheckBox.Split(':');

                    int requirementId = int.Parse(entitySplit[0]);

                    // The checked row's id is passed as the peer to insert beside. The -1 values
                    // and the fixed name make a blank placeholder authored by the current user.
                    requirement.Insert(userId, projectId, -1, requirementId, 1, userId, -1, NEW_REQUIREMENT_NAME, "");

                    //We also want to put the inserted item into edit mode
                    int rowPosition = int.Parse(entitySplit[1]);
                    // The new row takes the checked row's grid position, so that index is put into
                    // edit mode after the rebind.
                    grdRequirementsMatrix.EditItemIndex = rowPosition;
                }
                else
                {
                    //No requirement was selected, so there is no peer to insert before
                    requirement.Insert(userId, projectId, -1, -1, 1, userId, -1, NEW_REQUIREMENT_NAME, "");
                    // With nothing checked, the edit index is set to one past the last current
                    // row, where the new item is expected to appear.
                    grdRequirementsMatrix.EditItemIndex = grdRequirementsMatrix.Items.Count;
                }

                LoadAndBindData();
            }
            else
            {
                lblMessage.Text = "You need to select only ONE checkbox for the Insert command!";
            }
        }

        /// <summary>
        /// Called when a layout Delete button is clicked to delete requirements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //We need to decode the items that have been checked off
            ArrayList checkBoxArray = DecodeCheckBoxes(grdRequirementsMatrix, 0, 1, true);

            if (checkBoxArray.Count >= 1)
            {
                //call the business objects to delete them
                foreach (string param in checkBoxArray)
                {
                    string[] entitySplit = param.Split(':');
                    int requirementId = int.Parse(entitySplit[0]);
                    // Each checked id is deleted on its own. No parent-child filtering is done
                    // here, unlike Move, Copy, Indent and Outdent.
                    requirement.Delete(userId, projectId, requirementId);
                }

                LoadAndBindData();
            }
            else
            {
                lblMessage.Text = "You need to select at least ONE checkbox for the Delete command!";
            }
        }

        /// <summary>
        /// Indents the requirement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndent_Click(Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //We need to decode the items that have been checked off
            ArrayList checkBoxArray = DecodeCheckBoxes(grdRequirementsMatrix, 0, 1, true);

            if (checkBoxArray.Count >= 1)
            {
                ArrayList summaryLevels = new ArrayList();
                foreach (string param in checkBoxArray)
                {
                    string[] entitySplit = param.Split(':');
                    int requirementId = int.Parse(entitySplit[0]);
                    RequirementData requirementDataSet = requirement.RetrieveById(userId, projectId, requirementId);
                    // A summary row is indented first and then read back. Its IndentLevel changes
                    // when it is indented, and its children move with it, so the prefix recorded
                    // must be the new one.
                    if (requirementDataSet.Requirement[0].SummaryYn == "Y")
                    {
                        //No check, can be indented
                        requirement.Indent(userId, projectId, requirementId);

                        //Find out the new indent level so we can ensure that child levels can't be indented
                        requirementDataSet = requirement.RetrieveById(userId, projectId, requirementId);
                        summaryLevels.Add(requirementDataSet.Requirement[0].IndentLevel);
                    }
                    else
                    {
                        bool foundSummaryLevel = false;
                        for (int i = 0; i < summaryLevels.Count; i++)
                        {
                            string summaryIndentLevel = (string) summaryLevels[i];
                            //Look through the summary levels to see if the current requirement 
                            //is a child of one of the previous summary levels.  If so, we won't indent it
                            if (requirementDataSet.Requirement[0].IndentLevel.StartsWith(summaryIndentLevel, StringComparison.Ordinal))
                            {
                                foundSummaryLevel = true;
                            }
                        }
                        if (!foundSummaryLevel)
                        {
                            requirement.Indent(userId, projectId, requirementId);
                        }
                    }
                }

                LoadAndBindData();
            }
            else
            {
                lblMessage.Text = "You need to select at least ONE checkbox for the Indent command!";
            }
        }

        /// <summary>
        /// Outdents the requirement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutdent_Click(Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //We need to decode the items that have been checked off
            ArrayList checkBoxArray = DecodeCheckBoxes(grdRequirementsMatrix, 0, 1, true);

            if (checkBoxArray.Count >= 1)
            {
                ArrayList summaryLevels = new ArrayList();
                foreach (string param in checkBoxArray)
                {
                    string[] entitySplit = param.Split(':');
                    int requirementId = int.Parse(entitySplit[0]);
                    RequirementData requirementDataSet = requirement.RetrieveById(userId, projectId, requirementId);
                    // Outdent follows the same rule as Indent. The summary is outdented first,
                    // then re-read so that its moved children are matched against its new level.
                    if (requirementDataSet.Requirement[0].SummaryYn == "Y")
                    {
                        //No check, can be Outdented
                        requirement.Outdent(userId, projectId, requirementId);

                        //Find out the new Outdent level so we can ensure that child levels can't be Outdented
                        requirementDataSet = requirement.RetrieveById(userId, projectId, requirementId);
                        summaryLevels.Add(requirementDataSet.Requirement[0].IndentLevel);
                    }
                    else
                    {
                        bool foundSummaryLevel = false;
                        for (int i = 0; i < summaryLevels.Count; i++)
                        {
                            string summaryIndentLevel = (string) summaryLevels[i];
                            //Look through the summary levels to see if the current requirement 
                            //is a child of one of the previous summary levels.  If so, we won't Outdent it
                            if (requirementDataSet.Requirement[0].IndentLevel.StartsWith(summaryIndentLevel, StringComparison.Ordinal))
                            {
                                foundSummaryLevel = true;
                            }
                        }
                        if (!foundSummaryLevel)
                        {
                            requirement.Outdent(userId, projectId, requirementId);
                        }
                    }
                }

                LoadAndBindData();
            }
            else
            {
                lblMessage.Text = "You need to select at least ONE checkbox for the Outdent command!";
            }
        }

        /// <summary>
        /// Called when we need to (un)collapse a summary element
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExpand_Command(Object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            //## Note that the CommandName = requirementId
            int requirementId = int.Parse(e.CommandName);
            // The current icon shows the row's state: the expanded image means the click collapses
            // the row, and any other image means it expands it.
            if (((ImageButton)sender).ImageUrl == URL_IMAGE_EXPANDED_Y)
            {
                requirement.Collapse(userId, projectId, requirementId);
            }
            else
            {
                requirement.Expand(userId, projectId, requirementId);
            }

            //Reset the filter box
            ddlShowLevel.SelectedIndex = 0;

            //Finally just repopulate the grid
            LoadAndBindData();
        }


        private void btnRefresh_Click(Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //We need to make sure that the child items get cleared from  cache otherwise they
            //will not be refreshed, so call the base class function to clear viewstate on nested controls
            base.ClearChildViewState();
            LoadAndBindData();
        }

        private void btnClearFilters_Click(Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "btnClearFilters_Click");

            //First clear the filters
            ProjectSettingsCollection projectSettings = GetProjectSettings(PROJECT_SETTINGS_REQUIREMENT_FILTERS_LIST);

            //Reload the grid to reset the filter boxes
            projectSettings.Clear();
            projectSettings.Save();
            LoadAndBindData();

            //Update the status of the toolbar buttons so that the insert/delete buttons are enabled
            UpdateToolbarStatus();

            Logger.LogExitingEvent(CLASS_NAME + "btnClearFilters_Click");
            Logger.Flush();
        }

        private void ddlShowLevel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "ddlShowLevel_SelectedIndexChanged");

            //As soon as an option has been selected we need to expand or collapse the list
            //to the appropriate level
            if (ddlShowLevel.SelectedValue != "")
            {
                int targetLevel = -1;
                // "0" is the "All Levels" entry and maps to -1. Every other entry is the depth to
                // expand to.
                if (ddlShowLevel.SelectedValue != "0")
                {
                    //-1 means that we're showing all levels
                    targetLevel = int.Parse(ddlShowLevel.SelectedValue);
                }
                requirement.ExpandToLevel(userId, projectId, targetLevel);

                //Finally just repopulate the grid
                LoadAndBindData();
            }

            Logger.LogExitingEvent(CLASS_NAME + "ddlShowLevel_SelectedIndexChanged");
            Logger.Flush();
        }


        /// <summary>
        /// Handles the item commands that are sent from the grid
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void grdRequirementsMatrix_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "grdRequirementsMatrix_ItemCommand");

            // Any other grid command only rebinds the grid and refreshes the toolbar.
            if (e.CommandName.ToLower() == "filter")
            {
                //Get our current project filters from the top row (the filters are always at the top row)
                TextBoxEx htRequirementId = (TextBoxEx) ((DataGridItem)grdRequirementsMatrix.Controls[0].Controls[1]).Cells[6].Controls[1];
                // An empty id filter is allowed. Any other text has to be numeric, or the filters
                // are not saved.
                if (!IsNumeric(htRequirementId.Text) && htRequirementId.Text != "")
                {
                    lblMessage.Text = "You need to enter a numeric requirement id to filter on!";
                    return;
                }

                //Update them from the grid
                grdRequirementsMatrix.UpdateFilters(0, 1, 1, GetProjectSettings(PROJECT_SETTINGS_REQUIREMENT_FILTERS_LIST));
            }

            LoadAndBindData();

            //Update the status of the toolbar buttons so that the insert/delete buttons are enabled/disabled
            UpdateToolbarStatus();

            Logger.LogExitingEvent(CLASS_NAME + "grdRequirementsMatrix_ItemCommand");
            Logger.Flush();
        }

        /// <summary>
        /// Called when the two link buttons are clicked to navigate to either the requirements detail page
        /// or the test case coverage page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void grdRequirementsMatrix_HyperLink(Object sender, CommandEventArgs e)
        {
            Logger.LogEnteringEvent(CLASS_NAME + "grdRequirementsMatrix_HyperLink");

            //Get our values
            string url = e.CommandName;
            string requirementId = e.CommandArgument.ToString();

            // The command name holds the target page and the argument holds the requirement id.
            // Together they form the query string.
            Response.Redirect(url + "?requirementId=" + requirementId);
            Logger.LogExitingEvent(CLASS_NAME + "grdRequirementsMatrix_HyperLink");
            Logger.Flush();
        }

        #endregion

        #region Misc Methods

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.requirementDataSet = new RequirementData();
            this.scopeLevelDataSet = new DataSet();
            this.importanceDataSet = new DataSet();
            this.authorDataSet = new DataSet();
            this.releaseDataSet = new Branonor.ElsaLix.DataSets.ReleaseData();
            ((System.ComponentModel.ISupportInitialize)(this.requirementDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scopeLevelDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.importanceDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.releaseDataSet)).BeginInit();
            // 
            // requirementDataSet
            // 
            this.requirementDataSet.DataSetName = "RequirementData";
            this.requirementDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // scopeLevelDataSet
            // 
            this.scopeLevelDataSet.DataSetName = "ScopeLevelDataSet";
            this.scopeLevelDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // importanceDataSet
            // 
            this.importanceDataSet.DataSetName = "ImportanceDataSet";
            this.importanceDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // authorDataSet
            // 
            this.authorDataSet.DataSetName = "AuthorDataSet";
            this.authorDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // releaseDataSet
            // 
            this.releaseDataSet.DataSetName = "ReleaseDataSet";
            this.releaseDataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.Load += new System.EventHandler(this.Page_Load);
            ((System.ComponentModel.ISupportInitialize)(this.requirementDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scopeLevelDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.importanceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authorDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.releaseDataSet)).EndInit();

        }

        /// <summary>
        /// Populates the requirement data
        /// </summary>
        private void LoadAndBindData()
        {
            Release release = new Release();

            //Load the lookup dataset business objects
            scopeLevelDataSet = requirement.RetrieveScopeLevels();
            importanceDataSet = requirement.RetrieveImportanceLevels();
            authorDataSet = requirement.RetrieveAuthors(projectId);
            coverageFiltersList = requirement.RetrieveCoverageFiltersLookup();
            releaseDataSet = release.RetrieveByProjectId(projectId, true);

            //Get the user's current project filters
            Hashtable currentProjectFilters = GetProjectSettings(PROJECT_SETTINGS_REQUIREMENT_FILTERS_LIST);

            //Load the business object
            requirementDataSet = requirement.Retrieve(userId, projectId, currentProjectFilters);

            //Now databind the datagrid on the page
            this.DataBind();

            //Repopulate the filters with the current values
            grdRequirementsMatrix.PopulateFilters(currentProjectFilters, 0, 1, 1);

            //Hide the move/copy confirm panel
            pnlMoveConfirm.Visible = false;
            pnlCopyConfirm.Visible = false;
        }

        /// <summary>
        /// Called to update the rights based on the filter status
        /// </summary>
        private void UpdateToolbarStatus()
        {    
            //See if any filtering is being applied
            ProjectSettingsCollection projectSettings = GetProjectSettings(PROJECT_SETTINGS_REQUIREMENT_FILTERS_LIST);

            //Turn on/off buttons based on filter status
            btnInsert.Enabled = (projectSettings.Count == 0);
            btnDelete.Enabled = (projectSettings.Count == 0);
            btnIndent.Enabled = (projectSettings.Count == 0);
            btnOutdent.Enabled = (projectSettings.Count == 0);
            btnInsert2.Enabled = (projectSettings.Count == 0);
            btnDelete2.Enabled = (projectSettings.Count == 0);
            btnIndent2.Enabled = (projectSettings.Count == 0);
            btnOutdent2.Enabled = (projectSettings.Count == 0);
            btnMove.Enabled = (projectSettings.Count == 0);
            btnCopy.Enabled = (projectSettings.Count == 0);
        }
        #endregion
    }
}
