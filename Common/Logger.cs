using System;
using System.Data;
using System.Diagnostics;

namespace Branonor.ElsaLix.Common
{
	/// <summary>
	/// Writes the application's log through the System.Diagnostics trace source named "ElsaLix"
	/// </summary>
	/// <remarks>
	/// The hosting program's config file (Web.config, or the .config beside the executable) says what is
	/// written and where, in its system.diagnostics section: the source's switchValue picks the level
	/// (Error: errors only; Information: also trace and data command events; Verbose: also every method
	/// entered and left) and its listeners the destination, e.g. a TextWriterTraceListener writing a text
	/// file. Without that section nothing is written.
	/// </remarks>
	public static class Logger
	{
		/// <summary>The trace source that all events are written to</summary>
		private static TraceSource traceSource = new TraceSource("ElsaLix");

		/// <summary>Records that a method has been entered</summary>
		/// <param name="eventName">The class and method name</param>
		public static void LogEnteringEvent(string eventName)
		{
			traceSource.TraceEvent(TraceEventType.Verbose, 0, "Entering " + eventName);
		}

		/// <summary>Records that a method is being left</summary>
		/// <param name="eventName">The class and method name</param>
		public static void LogExitingEvent(string eventName)
		{
			traceSource.TraceEvent(TraceEventType.Verbose, 0, "Exiting " + eventName);
		}

		/// <summary>Records a message from inside a method</summary>
		/// <param name="eventName">The class and method name</param>
		/// <param name="message">The message</param>
		public static void LogTraceEvent(string eventName, string message)
		{
			traceSource.TraceEvent(TraceEventType.Information, 0, eventName + ": " + message);
		}

		/// <summary>Records an error with its exception (message, stack trace and inner exceptions)</summary>
		/// <param name="eventName">The class and method name</param>
		/// <param name="exception">The exception caught</param>
		public static void LogErrorEvent(string eventName, Exception exception)
		{
			traceSource.TraceEvent(TraceEventType.Error, 0, eventName + ": " + exception.ToString());
		}

		/// <summary>Records the SQL text of a database command and its parameters</summary>
		/// <param name="command">The command about to be run</param>
		public static void LogDataCommandEvent(IDbCommand command)
		{
			string message = "Data command: " + command.CommandText;
			foreach (IDataParameter parameter in command.Parameters)
			{
				message += "\n\t" + parameter.ParameterName + " = " + parameter.Value;
			}
			traceSource.TraceEvent(TraceEventType.Information, 0, message);
		}

		/// <summary>Writes out any events still held in the listeners' buffers</summary>
		public static void Flush()
		{
			traceSource.Flush();
		}
	}
}
