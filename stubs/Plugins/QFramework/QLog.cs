// Stand-in for QFramework's QLog (absent from the sources): the switch Option sets for logging to file, and the record type ILogOutput takes. Nothing here writes a log file: the engine stand-in has no log hook to feed it.
namespace QFramework
{
	public class QLog : QSingleton<QLog>
	{
		public class LogData { }

		public bool enable;

		QLog() { }
	}
}
