using System;
using System.Web.UI;

using Branonor.ElsaLix.Business;

namespace Branonor.ElsaLix.Web.UserControls
{
	/// <summary>
	/// Base of the user controls that work on one artifact (attachments, history, custom
	/// properties, the coverage and release selectors). The host page tells the control which
	/// artifact on the first request; the control keeps it in its ViewState after that.
	/// </summary>
	public class ArtifactUserControlBase : UserControl
	{
		//The view state keys of the properties
		protected const string ViewStateKey_ArtifactId = "ArtifactId";
		protected const string ViewStateKey_ArtifactTypeEnum = "ArtifactTypeEnum";
		protected const string ViewStateKey_MinimumProjectRoleId = "MinimumProjectRoleId";

		/// <summary>The id of the artifact the control works on (-1 until set)</summary>
		public int ArtifactId
		{
			get
			{
				if (this.ViewState[ViewStateKey_ArtifactId] == null)
				{
					return -1;
				}
				return (int)this.ViewState[ViewStateKey_ArtifactId];
			}
			set
			{
				this.ViewState[ViewStateKey_ArtifactId] = value;
			}
		}

		/// <summary>The type of the artifact the control works on (None until set)</summary>
		public DataAccess.ArtifactType ArtifactTypeEnum
		{
			get
			{
				if (this.ViewState[ViewStateKey_ArtifactTypeEnum] == null)
				{
					return DataAccess.ArtifactType.None;
				}
				return (DataAccess.ArtifactType)this.ViewState[ViewStateKey_ArtifactTypeEnum];
			}
			set
			{
				this.ViewState[ViewStateKey_ArtifactTypeEnum] = value;
			}
		}

		/// <summary>
		/// The minimum project role needed to change the artifact through the control; the
		/// control hands it on to its buttons. 0 (unset) means every role.
		/// </summary>
		public int MinimumProjectRoleId
		{
			get
			{
				if (this.ViewState[ViewStateKey_MinimumProjectRoleId] == null)
				{
					return 0;
				}
				return (int)this.ViewState[ViewStateKey_MinimumProjectRoleId];
			}
			set
			{
				this.ViewState[ViewStateKey_MinimumProjectRoleId] = value;
			}
		}
	}
}
