using System;
using System.ComponentModel;
using Branonor.ElsaLix.Business;

namespace Branonor.ElsaLix.Web.ServerControls.Authorization
{
	/// <summary>
	/// Used by the AuthorizedXXXXButton controls to covert a name into its underlying value
	/// </summary>
	/// <remarks>This will be needed to make the control work with the webcontrol/designer
	/// interface which expects enum values to be strings</remarks>
	public class ProjectRoleTypeConvertor : TypeConverter
	{
		//Holds the values
		private System.Collections.ArrayList values;

		/// <summary>
		/// These ids feed the designer drop-down. Project.ProjectRoleSystemAdministrator is not among them,
		/// although ConvertFrom accepts its name.
		/// </summary>
		public ProjectRoleTypeConvertor()
		{
			//Initialize the list of allowed values for the property
			values = new System.Collections.ArrayList(
				new int[]
				{
					0,
					Project.ProjectRoleProjectOwner,
					Project.ProjectRoleManager,
					Project.ProjectRoleDeveloper,
					Project.ProjectRoleTester,
					Project.ProjectRoleObserver
				}
				);
		}

		/// <summary>
		/// Standard values are offered but not exclusive, because GetStandardValuesExclusive is not
		/// overridden, so other entries can still be typed.
		/// </summary>
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override TypeConverter.StandardValuesCollection
			GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			//Return the list of possible values
			TypeConverter.StandardValuesCollection svc = new TypeConverter.StandardValuesCollection(values);
			return svc;
		}

		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
		{
			//We can only convert from strings to the underlying int32 values
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value is string)
			{
				//Get the correct X button type based on the sting value
				int val = 0;
				// Matching is exact and case-sensitive. Any other string, "All Users" included,
				// yields 0 (all roles) rather than an error.
				switch ((string)value)
				{
					case "Project Owner":
						val = Project.ProjectRoleProjectOwner;
						break;
					case "Manager":
						val = Project.ProjectRoleManager;
						break;
					case "Developer":
						val = Project.ProjectRoleDeveloper;
						break;
					case "Tester":
						val = Project.ProjectRoleTester;
						break;
					case "Observer":
						val = Project.ProjectRoleObserver;
						break;
					case "System Administrator":
						val = Project.ProjectRoleSystemAdministrator;
						break;
				}
				return val;
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			//We can convert from the int32 value to a string
			if (destinationType == typeof(string))
			{
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				//Get the correct string for the value
				string strRole = "All Users";
				// Unboxing throws if value is null or not a boxed int. Any id not listed,
				// 0 (all roles) included, displays as "All Users", which ConvertFrom maps back
				// to 0.
				switch ((int)value)
				{
					case (int)Project.ProjectRoleProjectOwner:
						strRole = "Project Owner";
						break;
					case (int)Project.ProjectRoleManager:
						strRole = "Manager";
						break;
					case (int)Project.ProjectRoleDeveloper:
						strRole = "Developer";
						break;
					case (int)Project.ProjectRoleTester:
						strRole = "Tester";
						break;
					case (int)Project.ProjectRoleObserver:
						strRole = "Observer";
						break;
					case (int)Project.ProjectRoleSystemAdministrator:
						strRole = "System Administrator";
						break;
				}
				return strRole;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
