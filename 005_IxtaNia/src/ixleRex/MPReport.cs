using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace IxtaNia.ixleRex
{
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void ProfileUpdateReportCompletedEventHandler(object sender, ProfileUpdateReportCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void TransactionReportCompletedEventHandler(object sender, TransactionReportCompletedEventArgs e);
}
