namespace Branonor.ElsaLix.Web.Classes
{
	// Import.asmx.cs, RequirementDetails.aspx.cs, RequirementSelector.ascx.cs and
	// TestCaseSelector.ascx.cs import this namespace but use no type from it: it only has to
	// exist for their using directives to compile.
}
