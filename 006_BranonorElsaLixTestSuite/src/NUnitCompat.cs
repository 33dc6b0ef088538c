// The suite predates NUnit 2.5, whose NUnit.Framework.TestCaseData clashes with the typed DataSet of the
// same name: in this suite TestCaseData is always the DataSet.
global using TestCaseData = Branonor.ElsaLix.DataSets.TestCaseData;
