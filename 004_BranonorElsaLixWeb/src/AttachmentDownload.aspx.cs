using System;
using System.IO;

using Branonor.ElsaLix.Business;
using Branonor.ElsaLix.DataSets;
using Branonor.ElsaLix.Common;

namespace Branonor.ElsaLix.Web
{
	/// <summary>
	/// Sends a stored attachment, given by its id, as a download under its file name
	/// </summary>
	public class AttachmentDownload : PageLayout
	{
		private const string CLASS_NAME = "Branonor.ElsaLix.Web.AttachmentDownload::";

		private void Page_Load(object sender, System.EventArgs e)
		{
			Logger.LogEnteringEvent(CLASS_NAME + "Page_Load");

			//Call the base method first, so the login, session and license checks apply
			base.Page_Load(sender, e);

			//Get the attachment's file name and its stored contents
			int attachmentId = Int32.Parse(Request.QueryString[PARAMETER_ATTACHMENT_ID]);
			Attachment attachment = new Attachment();
			AttachmentData attachmentData = attachment.RetrieveById(attachmentId);
			using (FileStream fileStream = attachment.OpenById(attachmentId))
			{
				byte[] contents = new byte[fileStream.Length];
				fileStream.Read(contents, 0, contents.Length);

				//Send it out as a download
				Response.Clear();
				Response.ContentType = "application/octet-stream";
				Response.AppendHeader("Content-disposition", "attachment; filename=\"" + attachmentData.Attachment[0].Filename + "\"");
				Response.BinaryWrite(contents);
			}

			Logger.LogExitingEvent(CLASS_NAME + "Page_Load");
			Logger.Flush();
			Response.End();
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
