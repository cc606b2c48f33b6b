// Stand-in for the GeneXus .NET runtime (GxClasses): the namespace GeneXus.Mail, which cursor
// helpers import without using a type of it (the mail classes are stood in elsewhere).
namespace GeneXus.Mail
{
	internal static class DataHelpersImport { }
}
