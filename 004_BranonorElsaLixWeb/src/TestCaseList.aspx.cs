#region Using Directives

using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.Common;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Web.ServerControls;

#endregion

namespace Branonor.ElsaLix.Web
{
    /// <summary>
    /// Displays a list of test cases for selecting, editing and deleting
    /// </summary>
    public class TestCaseList : PageLayout
    {
        #region Private Fields

        private const string CLASS_NAME = "Branonor.ElsaLix.Web.TestCaseList::";

        //Temporary values for test folder and test case name
        protected const string NEW_FOLDER_NAME = "New Test Folder";
        protected const string NEW_TEST_CASE_NAME = "New Test Case";

        protected const string ViewStateKey_MoveCopySourceList = "MoveCopySourceList";

        protected TestCaseData testCaseDataSet;
        protected DataSet userDataSet;
        protected DataSet executionStatusDataSet;
        protected SortedList flagList;

        protected Label lblMessage;
        protected ImageButtonEx btnRefresh;
        protected ImageButtonEx btnNewTest;
        protected ImageButtonEx btnNewFolder;
        protected ImageButtonEx btnDelete;
        protected ImageButtonEx btnExecute;
        protected ImageButtonEx btnNewTest2;
        protected ImageButtonEx btnNewFolder2;
        protected ImageButtonEx btnDelete2;
        protected ImageButtonEx btnExecute2;
        protected ImageButtonEx btnClearFilters;
        protected ImageButtonEx btnCopy;
        protected ImageButtonEx btnMove;
        protected Panel pnlMoveConfirm;
        protected Panel pnlCopyConfirm;
        protected LinkButton btnMoveConfirm;
        protected LinkButton btnCopyConfirm;
        protected LinkButton btnMoveCancel;
        protected LinkButton btnCopyCancel;
        protected Branonor.ElsaLix.Business.TestCase testCase;
        protected DataGridEx grdTestCaseList;
        protected DropDownListEx ddlSelectRelease;

        protected int projectId;
        protected int userId;
        protected string userFullName;
        private ArrayList testCaseExecutionList;
        protected ReleaseData releaseDataSet;

        #endregion

        #region Public Properties

        /// <summary>
        /// This public method can be used by any pages that need
        /// to execute a list of different test cases
        /// </summary>
        public ArrayList TestCaseExecutionList
        {
            get { return this.testCaseExecutionList; }
        }

        public Hashtable MoveCopySourceList
        {
            get
            {
                // The source list lives in ViewState so it survives the postback between choosing
                // items and confirming the destination. The getter creates an empty Hashtable on
                // first access, so it never returns null.
                if (ViewState[ViewStateKey_MoveCopySourceList] == null)
                {
                    ViewState[ViewStateKey_MoveCopySourceList] = new Hashtable();
                }
                return (Hashtable)ViewState[ViewStateKey_MoveCopySourceList];
            }
            set
            {
                // The stored value must be serializable for ViewState; the Hashtable holds only
                // int keys and values here.
                ViewState[ViewStateKey_MoveCopySourceList] = value;
            }
        }

        #endregion
        #region Event Handlers

        #region Page-Level Event Handlers

        /// <summary>
        /// Called each time the page is loaded, including postbacks.
        /// Wires up the events and loads the data on the first request.
        /// </summary>
        private void Page_Load(System.Object sender, System.EventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "Page_Load";
            Logger.LogEnteringEvent(METHOD_NAME);

            base.Page_Load(sender, e);

            //First we need to assign some common instance variables
            this.userId = (int)Session["userId"];
            this.userFullName = (string)Session[PageLayout.SESSION_USER_FULL_NAME];
            this.projectId = (int)Session["projectId"];
            // A new business object is made on each request, since nothing kept on the page
            // outlives a postback except ViewState and Session.
            this.testCase = new Branonor.ElsaLix.Business.TestCase();

            //Finally we need to wire up the events
            grdTestCaseList.CancelCommand += new DataGridCommandEventHandler(this.grdTestCaseList_Cancel);
            grdTestCaseList.EditCommand += new DataGridCommandEventHandler(this.grdTestCaseList_Edit);
            grdTestCaseList.UpdateCommand += new DataGridCommandEventHandler(this.grdTestCaseList_Update);
            grdTestCaseList.ItemDataBound += new DataGridItemEventHandler(this.grdTestCaseList_ItemDataBound);
            grdTestCaseList.ItemCommand += new DataGridCommandEventHandler(this.grdTestCaseList_ItemCommand);

            //Wire up the toolbar buttons to their events
            btnDelete.Click += new ImageClickEventHandler(this.btnDelete_Click);
            btnExecute.Click += new ImageClickEventHandler(this.btnExecute_Click);
            btnNewFolder.Click += new ImageClickEventHandler(this.btnNewFolder_Click);
            btnNewTest.Click += new ImageClickEventHandler(this.btnNewTest_Click);
            btnRefresh.Click += new ImageClickEventHandler(this.btnRefresh_Click);

            btnDelete2.Click += new ImageClickEventHandler(this.btnDelete_Click);
            btnExecute2.Click += new ImageClickEventHandler(this.btnExecute_Click);
            btnNewFolder2.Click += new ImageClickEventHandler(this.btnNewFolder_Click);
            btnNewTest2.Click += new ImageClickEventHandler(this.btnNewTest_Click);

            btnClearFilters.Click += new ImageClickEventHandler(btnClearFilters_Click);

            btnMove.Click += new ImageClickEventHandler(btnMove_Click);
            btnMoveConfirm.Click += new EventHandler(btnMoveConfirm_Click);
            btnMoveCancel.Click += new EventHandler(btnMoveCancel_Click);

            btnCopy.Click += new ImageClickEventHandler(this.btnCopy_Click);
            btnCopyConfirm.Click += new EventHandler(btnCopyConfirm_Click);
            btnCopyCancel.Click += new EventHandler(btnCopyCancel_Click);

            ddlSelectRelease.SelectedIndexChanged += new EventHandler(this.ddlSelectRelease_SelectedIndexChanged);

            //Now load only if we need to
            if (!IsPostBack)
            {
                //Setup the context-sensitive toolbar
                UpdateToolbarStatus();

                LoadAndBindData();
            }

            //For demo purposes, block the 'Delete' function
            if (userFullName.StartsWith("demo", StringComparison.Ordinal))
            {
                // This runs on every request, after UpdateToolbarStatus, so it overrides any
                // re-enabling, for both Delete buttons.
                btnDelete.Enabled = false;
                btnDelete2.Enabled = false;
            }

            lblMessage.Text = "";

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        #endregion

        #region Toolbar Button Event Handlers

        /// <summary>
        /// Updates the context-sensitive toolbar based on the filter settings
        /// </summary>
        void UpdateToolbarStatus()
        {
            //Check if filters are on or we are in release mode are turned on, in which case some buttons will be disabled
            bool buttonsDisabled = (GetProjectSettings(PROJECT_SETTINGS_TEST_CASE_FILTERS_LIST).Count != 0 || ddlSelectRelease.SelectedValue != "");
            btnNewFolder.Enabled = !buttonsDisabled;
            btnNewTest.Enabled = !buttonsDisabled;
            btnDelete.Enabled = !buttonsDisabled;
            btnNewFolder2.Enabled = !buttonsDisabled;
            btnNewTest2.Enabled = !buttonsDisabled;
            btnDelete2.Enabled = !buttonsDisabled;
            btnMove.Enabled = !buttonsDisabled;
            btnCopy.Enabled = !buttonsDisabled;
        }

        /// <summary>
        /// Move the selected item(s).
        /// </summary>
        private void btnMove_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //Get an array of the currently selected checkboxes
            ArrayList checkedArray = this.DecodeCheckBoxes(grdTestCaseList, 0, 1, true);

            //Check to see if we have selected at least one checkbox
            if (checkedArray.Count >= 1)
            {
                //We should go through and remove any children whose parents have been selected in the move process
                //Store a list of parents to check against
                ArrayList parentList = new ArrayList();

                //Populate the array that will be used to keep track of the items to be moved
                MoveCopySourceList.Clear();
                foreach (string str in checkedArray)
                {
                    //Get the testcase and sequence
                    string[] stringArray = str.Split(new char[] { ':' });
                    // Each checked entry has the form "testCaseId:rowIndex", as produced by
                    // DecodeCheckBoxes with columns 0 and 1. The row index is used to highlight
                    // the row in the current grid.
                    int testCaseId = int.Parse(stringArray[0]);
                    int seq = int.Parse(stringArray[1]);

                    //Highlight selected items
                    grdTestCaseList.Items[seq].CssClass = "Selected";

                    //Get the actual test case
                    TestCaseData myTestCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);

                    //See if this is a folder
                    if (myTestCaseDataSet.TestCase[0].FolderYn == "Y")
                    {
                        //Add it to the list unless it sits inside a folder already selected
                        if (!HasSelectedParent(parentList, myTestCaseDataSet.TestCase[0].IndentLevel))
                        {
                            MoveCopySourceList.Add(testCaseId, testCaseId);
                        }
                        // Only folder IndentLevels are recorded, because plain test cases cannot
                        // contain other items.
                        parentList.Add(myTestCaseDataSet.TestCase[0].IndentLevel);
                    }
                    else
                    {
                        //See if it has a parent folder in the list
                        bool parentFound = false;
                        for (int i = 0; i < parentList.Count; i++)
                        {
                            // The cast works because only folder IndentLevel strings are ever
                            // added to parentList.
                            string parent = (string)parentList[i];
                            // A test case counts as inside a selected folder when its IndentLevel
                            // starts with the folder's IndentLevel, so it is dropped and travels
                            // with the folder. This relies on folders appearing before their
                            // children in the checked list; a child checked ahead of its folder is
                            // still added on its own.
                            if (myTestCaseDataSet.TestCase[0].IndentLevel.StartsWith(parent, StringComparison.Ordinal))
                            {
                                parentFound = true;
                            }
                        }

                        if (!parentFound)
                        {
                            //It's not a child of a selected folder, so ok to add it
                            MoveCopySourceList.Add(testCaseId, testCaseId);
                        }
                    }
                }

                //Now show the message to allow them to select the destination
                pnlMoveConfirm.Visible = true;
            }
            else
            {
                lblMessage.Text = "You need to select at least ONE checkbox for the Move command!";
                pnlMoveConfirm.Visible = false;
            }
        }

        /// <summary>
        /// Cancels the move
        /// </summary>
        private void btnMoveCancel_Click(System.Object sender, System.EventArgs e)
        {
            //Reload the data
            LoadAndBindData();
            MoveCopySourceList.Clear();
        }

        /// <summary>
        /// Perform the move operation
        /// </summary>
        private void btnMoveConfirm_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                ArrayList checkedArray = this.DecodeCheckBoxes(grdTestCaseList, 0, 1, true);

                //Make sure it's a valid destination
                if (checkedArray.Count <= 1)
                {
                    // The getter never returns null, so only the empty check matters; the list is
                    // empty when the page reloaded between selection and confirmation, or when
                    // cancel cleared it.
                    if (MoveCopySourceList == null || MoveCopySourceList.Count == 0)
                    {
                        lblMessage.Text = "No items were selected to be moved!";
                    }
                    else
                    {
                        //Determine the destination - -1 means to the root node
                        int destTestCaseId = -1;
                        // No destination checkbox means -1, which the business layer treats as the
                        // root node. Two or more checked boxes are rejected in the else branch
                        // further down.
                        if (checkedArray.Count == 1)
                        {
                            //Get the testcase and sequence
                            string[] stringArray = ((string)checkedArray[0]).Split(new char[] { ':' });
                            destTestCaseId = int.Parse(stringArray[0]);
                        }

                        //Now go through and move the items one by one
                        foreach (DictionaryEntry de in MoveCopySourceList)
                        {
                            int sourceTestCaseId = (int)de.Key;
                            testCase.Move(userId, projectId, sourceTestCaseId, destTestCaseId);
                        }
                    }
                }
                else
                {
                    lblMessage.Text = "You cannot select more than one checkbox as the Move-to destination!";
                }

                //Reload the data
                LoadAndBindData();
                // The list is cleared after the reload so a later confirm, without a fresh
                // selection, reports that nothing was selected.
                MoveCopySourceList.Clear();
            }
            catch (TestCaseNotDeletableException)
            {
                lblMessage.Text = "You must have at least one test case per test folder!";

                //Reload the data
                LoadAndBindData();
                MoveCopySourceList.Clear();
            }
        }

        /// <summary>
        /// Copy the selected item(s).
        /// </summary>
        private void btnCopy_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //Get an array of the currently selected checkboxes
            ArrayList checkedArray = this.DecodeCheckBoxes(grdTestCaseList, 0, 1, true);

            //Check to see if we have selected at least one checkbox
            if (checkedArray.Count >= 1)
            {
                //We should go through and remove any children whose parents have been selected in the copy process
                //Store a list of parents to check against
                ArrayList parentList = new ArrayList();

                //Populate the array that will be used to keep track of the items to be copied
                MoveCopySourceList.Clear();
                foreach (string str in checkedArray)
                {
                    //Get the testcase and sequence
                    string[] stringArray = str.Split(new char[] { ':' });
                    int testCaseId = int.Parse(stringArray[0]);
                    int seq = int.Parse(stringArray[1]);

                    //Highlight selected items
                    grdTestCaseList.Items[seq].CssClass = "Selected";

                    //Get the actual test case
                    TestCaseData myTestCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);

                    //See if this is a folder
                    if (myTestCaseDataSet.TestCase[0].FolderYn == "Y")
                    {
                        //Add it to the list unless it sits inside a folder already selected
                        if (!HasSelectedParent(parentList, myTestCaseDataSet.TestCase[0].IndentLevel))
                        {
                            MoveCopySourceList.Add(testCaseId, testCaseId);
                        }
                        parentList.Add(myTestCaseDataSet.TestCase[0].IndentLevel);
                    }
                    else
                    {
                        //See if it has a parent folder in the list
                        bool parentFound = false;
                        for (int i = 0; i < parentList.Count; i++)
                        {
                            string parent = (string)parentList[i];
                            // As in the move handler, children of an already selected folder are
                            // skipped by IndentLevel prefix, so a folder and its contents are not
                            // copied twice. Only folders seen earlier in the checked list are
                            // compared.
                            if (myTestCaseDataSet.TestCase[0].IndentLevel.StartsWith(parent, StringComparison.Ordinal))
                            {
                                parentFound = true;
                            }
                        }

                        if (!parentFound)
                        {
                            //It's not a child of a selected folder, so ok to add it
                            MoveCopySourceList.Add(testCaseId, testCaseId);
                        }
                    }
                }

                //Now show the message to allow them to select the destination
                pnlCopyConfirm.Visible = true;
            }
            else
            {
                lblMessage.Text = "You need to select at least ONE checkbox for the Copy command!";
                pnlCopyConfirm.Visible = false;
            }
        }

        /// <summary>
        /// Cancels the copy
        /// </summary>
        private void btnCopyCancel_Click(System.Object sender, System.EventArgs e)
        {
            //Reload the data
            LoadAndBindData();
            MoveCopySourceList.Clear();
        }

        /// <summary>
        /// Copy the selected test cases
        /// </summary>
        private void btnCopyConfirm_Click(System.Object sender, System.EventArgs e)
        {
            ArrayList checkedArray = this.DecodeCheckBoxes(grdTestCaseList, 0, 1, true);

            //Make sure it's a valid destination
            if (checkedArray.Count <= 1)
            {
                if (MoveCopySourceList == null || MoveCopySourceList.Count == 0)
                {
                    lblMessage.Text = "No items were selected to be copied!";
                }
                else
                {
                    //Determine the destination - -1 means to the root node
                    int destTestCaseId = -1;
                    if (checkedArray.Count == 1)
                    {
                        //Get the testcase and sequence
                        string[] stringArray = ((string)checkedArray[0]).Split(new char[] { ':' });
                        destTestCaseId = int.Parse(stringArray[0]);
                    }

                    //Now go through and copy the items one by one
                    foreach (DictionaryEntry de in MoveCopySourceList)
                    {
                        int sourceTestCaseId = (int)de.Key;
                        testCase.Copy(userId, projectId, sourceTestCaseId, destTestCaseId);
                    }
                }
            }
            else
            {
                lblMessage.Text = "You cannot select more than one checkbox as the Copy-to destination!";
            }

            //Reload the data
            LoadAndBindData();
            MoveCopySourceList.Clear();
        }

        #endregion

        #region Grid-Level Event Handlers

        /// <summary>
        /// Catch the ItemBound event and set the cell background for the testcase
        /// </summary>
        private void grdTestCaseList_ItemDataBound(System.Object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                // The status colour is applied only to the name cell of data rows. Header, footer
                // and edit rows are skipped because their DataItem is not a test case row.
                string cssClass = GetExecutionStatusCssClass(((TestCaseData.TestCaseRow)((DataRowView)e.Item.DataItem).Row).ExecutionStatusId);
                e.Item.Cells[1].CssClass = cssClass;
            }
        }

        /// <summary>
        /// Edit the selected item
        /// </summary>
        private void grdTestCaseList_Edit(object sender, DataGridCommandEventArgs e)
        {
            // The index is relative to the current page of the grid and takes effect at the rebind
            // that follows.
            grdTestCaseList.EditItemIndex = e.Item.ItemIndex;

            //Pass content to bind
            LoadAndBindData();
        }

        /// <summary>
        /// Cancel the edit
        /// </summary>
        private void grdTestCaseList_Cancel(object sender, DataGridCommandEventArgs e)
        {
            grdTestCaseList.EditItemIndex = -1;

            // Pass content to bind and to re-retrieve the data
            LoadAndBindData();
        }

        /// <summary>
        /// Update the selected row.
        /// </summary>
        private void grdTestCaseList_Update(object sender, DataGridCommandEventArgs e)
        {
            //Get the test case id from the command argument
            int testCaseId = int.Parse((string)e.CommandArgument);

            // Load data set and locate the row
            testCaseDataSet = testCase.RetrieveById(userId, projectId, testCaseId);

            // The name is HTML-encoded before it is stored, so later pages must not encode it a
            // second time. The whitespace check runs on the encoded text, which still trims to
            // empty when the input was only spaces.
            string nodeName = Server.HtmlEncode(((TextBox)e.Item.Cells[0].Controls[7]).Text);
            if (nodeName.Trim() == "")
            {
                this.lblMessage.Text = "You need to enter a test case/folder name";
                return;
            }

            // Update the row
            testCaseDataSet.TestCase[0].Name = nodeName;
            // An empty owner value means no owner and stores null. The author has no empty option
            // and is always parsed, so an empty author value would throw.
            if (((System.Web.UI.WebControls.DropDownList)e.Item.Cells[2].Controls[1]).SelectedItem.Value == "")
            {
                testCaseDataSet.TestCase[0].SetOwnerIdNull();
            }
            else
            {
                testCaseDataSet.TestCase[0].OwnerId = int.Parse(((System.Web.UI.WebControls.DropDownList)e.Item.Cells[2].Controls[1]).SelectedItem.Value);
            }
            testCaseDataSet.TestCase[0].AuthorId = int.Parse(((System.Web.UI.WebControls.DropDownList)e.Item.Cells[4].Controls[1]).SelectedItem.Value);
            testCaseDataSet.TestCase[0].ActiveYn = ((DropDownList)e.Item.Cells[5].Controls[1]).SelectedValue;

            testCase.Update(testCaseDataSet, this.userId);

            testCaseDataSet.Clear();
            grdTestCaseList.EditItemIndex = -1;

            //Rebind the data
            LoadAndBindData();
        }

        /// <summary>
        /// Perform when New button is clicked.  Plus insert a test case.
        /// </summary>
        private void btnNewTest_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //Get the selected checkboxes
            ArrayList checkedArray = this.DecodeCheckBoxes(grdTestCaseList, 0, 1, true);
            if (checkedArray.Count <= 1)
            {
                if (checkedArray.Count == 1)
                {
                    //Get the testcase and sequence
                    string[] stringArray = ((string)checkedArray[0]).Split(new char[] { ':' });
                    int testCaseId = int.Parse(stringArray[0]);

                    //Add the test case after the current one
                    testCase.Insert(userId, projectId, testCaseId, userId, -1, NEW_TEST_CASE_NAME, "", true);
                    // The new row is opened for editing at the selected row's index. This assumes
                    // the inserted item will appear at that position after the rebind.
                    grdTestCaseList.EditItemIndex = int.Parse(stringArray[1]);
                }
                else
                {
                    //Simply insert at the end since nothing is selected
                    testCase.Insert(userId, projectId, -1, userId, -1, NEW_TEST_CASE_NAME, "", true);
                    // With nothing selected, the new item goes at the end, and the edit index is
                    // set to the old item count. That is the position of the appended row.
                    grdTestCaseList.EditItemIndex = grdTestCaseList.Items.Count;
                }
                LoadAndBindData();
            }
            else
            {
                lblMessage.Text = "You need to select only ONE checkbox for the Insert Test Case command!";
            }
        }

        /// <summary>
        /// Perform when New Folder button is clicked.  Plus insert a folder.
        /// </summary>
        private void btnNewFolder_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //Get the selected checkboxes
            ArrayList checkedArray = this.DecodeCheckBoxes(grdTestCaseList, 0, 1, true);
            if (checkedArray.Count <= 1)
            {
                if (checkedArray.Count == 1)
                {
                    //Get the testcase and sequence
                    string[] stringArray = ((string)checkedArray[0]).Split(new char[] { ':' });
                    int testCaseId = int.Parse(stringArray[0]);

                    //Add the folder after the current one
                    testCase.InsertFolder(userId, projectId, testCaseId, userId, -1, NEW_FOLDER_NAME, "");
                    grdTestCaseList.EditItemIndex = int.Parse(stringArray[1]);
                }
                else
                {
                    //Simply insert at the end since nothing is selected
                    testCase.InsertFolder(userId, projectId, -1, userId, -1, NEW_FOLDER_NAME, "");
                    // Same end-of-list edit index as for a new test case.
                    grdTestCaseList.EditItemIndex = grdTestCaseList.Items.Count;
                }
                LoadAndBindData();
            }
            else
            {
                lblMessage.Text = "You need to select only ONE checkbox for the Insert Folder command!";
            }
        }

        /// <summary>
        /// Perform when Delete is clicked.
        /// </summary>
        private void btnDelete_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                // First decode all the checked boxes from the grid (by test case id and current sequence index)
                ArrayList checkedArray = this.DecodeCheckBoxes(grdTestCaseList, 0, 1, true);

                // Loop through if there are some checked items
                if (checkedArray.Count >= 1)
                {
                    foreach (string str in checkedArray)
                    {
                        //Split string up and Get testcaseid
                        string[] stringArray = str.Split(new char[] { ':' });
                        int testCaseId = int.Parse(stringArray[0]);
                        // Each delete is attempted separately. An IndexOutOfRangeException is
                        // ignored; this can happen when an earlier delete in the loop (for example
                        // a folder) already removed the row.
                        try
                        {
                            testCase.Delete(userId, projectId, testCaseId);
                        }
                        catch (IndexOutOfRangeException)
                        {
                            //Ignore and continue with the next item
                        }
                    }
                    LoadAndBindData();
                }
                else
                {
                    lblMessage.Text = "You need to select at least ONE checkbox for the Delete command!";
                }
            }
            catch (TestCaseNotDeletableException)
            {
                lblMessage.Text = "You must have at least one test case per test folder!";
                LoadAndBindData();
            }
        }

        /// <summary>
        /// Execute the selected item(s).
        /// </summary>
        private void btnExecute_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //Get the selected checkboxes
            ArrayList checkedArray = this.DecodeCheckBoxes(grdTestCaseList, 0, 1, true);
            if (checkedArray.Count >= 1)
            {
                ArrayList testCaseList = new ArrayList();
                foreach (string checkItem in checkedArray)
                {
                    //Get the testcase and sequence
                    string[] stringArray = checkItem.Split(new char[] { ':' });
                    int testCaseId = int.Parse(stringArray[0]);
                    testCaseList.Add(testCaseId);
                }
                // This field is only set here, so the property returns null unless the request
                // reached this point.
                this.testCaseExecutionList = testCaseList;

                //Save the selected release in the project-wide settings
                if (ddlSelectRelease.SelectedValue != "")
                {
                    SaveProjectSetting(PROJECT_SETTINGS_TEST_CASE_SELECTED_RELEASE, PROJECT_SETTINGS_KEY_SELECTED_RELEASE_ID, int.Parse(ddlSelectRelease.SelectedValue));
                }

                //Redirect to the execution page
                Server.Transfer("TestCaseExecution.aspx");
            }
            else
            {
                lblMessage.Text = "You need to select at least ONE checkbox for the Execute command!";
            }
        }

        /// <summary>
        /// Expand the selected testcase folder
        /// </summary>
        protected void btnExpand_Command(Object sender, CommandEventArgs e)
        {
            //First get the testcaseid
            int testCaseId = int.Parse(e.CommandName);

            //See if it's already expanded, in which case collpase it, otherwise expand it
            if (((ImageButton)sender).ImageUrl == URL_IMAGE_EXPANDED_Y)
            {
                testCase.Collapse(userId, projectId, testCaseId);
            }
            else
            {
                testCase.Expand(userId, projectId, testCaseId);
            }
            LoadAndBindData();
        }

        /// <summary>
        /// Handles the event that deals with the Refresh button being clicked
        /// </summary>
        private void btnRefresh_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            //First we need to clear the child view state
            base.ClearChildViewState();

            //Now rebind the data grid
            LoadAndBindData();

            return;
        }

        /// <summary>
        /// Handles the event that deals with the Clear Filters button being clicked
        /// </summary>
        private void btnClearFilters_Click(System.Object sender, System.Web.UI.ImageClickEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "btnClearFilters_Click";
            Logger.LogEnteringEvent(METHOD_NAME);

            //First we need to clear the filters
            ProjectSettingsCollection filterList = GetProjectSettings(PROJECT_SETTINGS_TEST_CASE_FILTERS_LIST);
            // The collection is emptied and then saved, so the cleared filters persist beyond this
            // request.
            filterList.Clear();
            filterList.Save();

            //Also reset the default release filter
            ddlSelectRelease.SelectedIndex = 0;
            // Storing -1 clears the project-wide release so LoadAndBindData falls back to the
            // dropdown, which is reset to its first entry just above.
            SaveProjectSetting(PROJECT_SETTINGS_TEST_CASE_SELECTED_RELEASE, PROJECT_SETTINGS_KEY_SELECTED_RELEASE_ID, -1);

            //Now rebind the data grid
            LoadAndBindData();
            UpdateToolbarStatus();

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Handles the event that deals with a command being triggered
        /// </summary>
        private void grdTestCaseList_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "grdTestCaseList_ItemCommand";
            Logger.LogEnteringEvent(METHOD_NAME);

            //Handle the filter
            if (e.CommandName.ToLower() == "filter")
            {
                TextBoxEx textboxTemp;

                //These values (which are a subset of fields) need to be manually validation because they don't use
                //the regular DataLayer controls, which have validation built in.  The indexes are hard-coded because there is an
                //extra row created by the filter controls that will change the normal calculation indexing in the TestCaseDataGrid
                textboxTemp = (TextBoxEx)((DataGridItem)grdTestCaseList.Controls[0].Controls[1]).Cells[3].Controls[1];
                // An empty box is allowed and means no filter on that column.
                if (!this.IsValidDate(textboxTemp.Text) && textboxTemp.Text != "")
                {
                    lblMessage.Text = "You need to enter a valid execution date!";
                    return;
                }

                textboxTemp = (TextBoxEx)((DataGridItem)grdTestCaseList.Controls[0].Controls[1]).Cells[6].Controls[1];
                if (!IsNumeric(textboxTemp.Text) && textboxTemp.Text != "")
                {
                    lblMessage.Text = "You need to enter a numeric test case id to filter on!";
                    return;
                }

                //Now update the filters in the project settings
                grdTestCaseList.UpdateFilters(0, 1, 1, GetProjectSettings(PROJECT_SETTINGS_TEST_CASE_FILTERS_LIST));
            }

            // Any grid command, not just filter, ends in a rebind and toolbar refresh; sorting and
            // paging rely on this.
            LoadAndBindData();
            UpdateToolbarStatus();

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Processes a command event triggered by the hyperlink
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The command event parameters</param>
        public void grdTestCaseList_HyperLink(System.Object sender, CommandEventArgs e)
        {
            const string METHOD_NAME = CLASS_NAME + "grdTestCaseList_HyperLink";
            Logger.LogEnteringEvent(METHOD_NAME);

            string pageName = e.CommandName;
            string key = e.CommandArgument.ToString();

            //Save the selected release in the project-wide settings
            if (ddlSelectRelease.SelectedValue != "")
            {
                SaveProjectSetting(PROJECT_SETTINGS_TEST_CASE_SELECTED_RELEASE, PROJECT_SETTINGS_KEY_SELECTED_RELEASE_ID, int.Parse(ddlSelectRelease.SelectedValue));
            }

            //Redirect to the specified page
            Response.Redirect(pageName + "?testCaseId=" + key, true);

            Logger.LogExitingEvent(METHOD_NAME);
            Logger.Flush();
        }

        /// <summary>
        /// Catches the event sent when new release selection in the filter is made
        /// </summary>
        private void ddlSelectRelease_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (ddlSelectRelease.SelectedValue == "")
            {
                // -1 is the sentinel for no release, matching the default read in LoadAndBindData.
                SaveProjectSetting(PROJECT_SETTINGS_TEST_CASE_SELECTED_RELEASE, PROJECT_SETTINGS_KEY_SELECTED_RELEASE_ID, -1);
            }
            else
            {
                SaveProjectSetting(PROJECT_SETTINGS_TEST_CASE_SELECTED_RELEASE, PROJECT_SETTINGS_KEY_SELECTED_RELEASE_ID, int.Parse(ddlSelectRelease.SelectedValue));
            }

            //Rebind and update the toolbar
            LoadAndBindData();
            UpdateToolbarStatus();
        }

        #endregion

        #endregion

        #region Web Form Designer generated code

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Sets up the data sets and wires up the page load event
        /// </summary>
        private void InitializeComponent()
        {
            this.testCaseDataSet = new TestCaseData();
            this.userDataSet = new DataSet();
            this.executionStatusDataSet = new DataSet();
            ((ISupportInitialize)(this.testCaseDataSet)).BeginInit();
            ((ISupportInitialize)(this.userDataSet)).BeginInit();
            ((ISupportInitialize)(this.executionStatusDataSet)).BeginInit();
            this.testCaseDataSet.DataSetName = "TestCaseData";
            this.testCaseDataSet.Locale = new CultureInfo("en-US");
            this.userDataSet.DataSetName = "AuthorDataSet";
            this.userDataSet.Locale = new CultureInfo("en-US");
            this.executionStatusDataSet.DataSetName = "ExecutionStatusDataSet";
            this.executionStatusDataSet.Locale = new CultureInfo("en-US");
            this.Load += new EventHandler(this.Page_Load);
            ((ISupportInitialize)(this.testCaseDataSet)).EndInit();
            ((ISupportInitialize)(this.userDataSet)).EndInit();
            ((ISupportInitialize)(this.executionStatusDataSet)).EndInit();
        }

        #endregion

        #region Custom Methods

        /// <summary>
        /// Performs the loading and bindings for the grid and other dataset form elements
        /// </summary>
        private void LoadAndBindData()
        {
            //Retrieve the release list
            Release release = new Release();
            releaseDataSet = release.RetrieveByProjectId(projectId, true);

            //Retrieve the authors
            userDataSet = testCase.RetrieveAuthors(projectId);
            executionStatusDataSet = testCase.RetrieveExecutionStatuses();

            //Now retrieve the flag list
            flagList = testCase.RetrieveFlagLookup();

            //Load in the filters
            ProjectSettingsCollection filterList = GetProjectSettings(PROJECT_SETTINGS_TEST_CASE_FILTERS_LIST);

            //Get the project-wide release (if one has been selected)
            int releaseFilter = GetProjectSetting(PROJECT_SETTINGS_TEST_CASE_SELECTED_RELEASE, PROJECT_SETTINGS_KEY_SELECTED_RELEASE_ID, -1);

            //See if we have any item selected
            if (releaseFilter == -1)
            {
                //If no filter call the standard, otherwise fitler using the release
                if (ddlSelectRelease.SelectedValue == "")
                {
                    testCaseDataSet = testCase.Retrieve(userId, projectId, filterList);
                }
                else
                {
                    //Determine the release identifier from the ddl control
                    int releaseId = int.Parse(ddlSelectRelease.SelectedValue);

                    //And get the test cases
                    testCaseDataSet = testCase.RetrieveByReleaseId(userId, projectId, releaseId, filterList);
                }
            }
            else
            {
                //Retrieve the results by release instead
                testCaseDataSet = testCase.RetrieveByReleaseId(userId, projectId, releaseFilter, filterList);
            }

            //Databind without losing the selected dropdown value (restored afterwards)
            int selectedReleaseIndex = ddlSelectRelease.SelectedIndex;
            this.DataBind();
            ddlSelectRelease.SelectedIndex = selectedReleaseIndex;

            //Also set the dropdown to the selected release
            if (releaseFilter != -1)
            {
                try
                {
                    // The stored release may no longer be in the dropdown's item list, in which
                    // case setting SelectedValue throws; the exception is swallowed so the page
                    // still renders with the index restored above.
                    ddlSelectRelease.SelectedValue = releaseFilter.ToString();
                }
                catch (Exception)
                {
                    //Ignore
                }
            }

            // Filters are written back into the grid's filter row after DataBind, because binding
            // rebuilds that row and would otherwise show empty filter boxes.
            grdTestCaseList.PopulateFilters(filterList, 0, 1, 1);

            //Hide the move/copy confirmation panels
            pnlMoveConfirm.Visible = false;
            // Every rebind hides both confirmation panels, so the move or copy handlers must set
            // their panel visible after any LoadAndBindData call, not before.
            pnlCopyConfirm.Visible = false;
        }

        /// <summary>
        /// Returns true if the indent level lies inside one of the selected folder indent levels
        /// </summary>
        private bool HasSelectedParent(ArrayList parentList, string indentLevel)
        {
            foreach (string parent in parentList)
            {
                if (indentLevel.StartsWith(parent, StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
