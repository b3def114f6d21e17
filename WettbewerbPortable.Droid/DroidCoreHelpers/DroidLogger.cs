/*
 * Sends log messages at six levels through NLog, to the console and to four monthly text files in
 * a given directory. The constructor builds the targets and their level rules, installs them as
 * NLog's process-wide configuration and only then fetches the named logger, so that logger follows
 * these rules. Each public method wraps a message in a LogEventInfo tagged with that logger's name
 * and hands it over. Which files receive the message is decided by the rules alone, by level and
 * by a wildcard match on the logger name.
 */
using System;
using System.IO;

using NLog;

using WettbewerbPortable.Core.CoreInterfaces;

namespace WettbewerbPortable.Droid.DroidCoreHelpers
{
    public class DroidLogger :ICoreLogger
    {
        #region Definitionen
        /// <summary>
        /// Each instance keeps its own logger, so events carry the name it was created with; each
        /// new instance still replaces the global NLog configuration.
        /// </summary>
        private Logger _nlogger;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// logDirectory is only joined into file paths, and loggerName is the name every event
        /// carries, which the wildcard rules below test.
        /// </summary>
        public DroidLogger(string logDirectory, string loggerName = "WettbewerbCrossPlatform.Droid")
        {
            NLog.Config.LoggingConfiguration loggingConfiguration = new NLog.Config.LoggingConfiguration();

            // Read once, so all four file names share one month suffix; as the names are plain
            // strings fixed here, an instance created late in a month keeps writing to that
            // month's files after the month changes.
            var now = DateTime.Now;

            var consoleTarget = new NLog.Targets.ConsoleTarget("console");
            consoleTarget.Layout = @"${date:format=[dd.MM.yyyy] HH:mm:ss} ${logger} ${message}";
            loggingConfiguration.AddTarget(consoleTarget);

            var debugTarget = new NLog.Targets.FileTarget("LogDebug");
            debugTarget.FileName = Path.Combine(logDirectory, "LogDebug" + now.ToString("MM_yy") + ".txt");
            debugTarget.Layout = @"${date:format=[dd.MM.yyyy] HH\:mm\:ss} ${logger} ${message}";
            loggingConfiguration.AddTarget(debugTarget);

            var releaseTarget = new NLog.Targets.FileTarget("LogRelease");
            releaseTarget.FileName = Path.Combine(logDirectory, "LogRelease" + now.ToString("MM_yy") + ".txt");
            releaseTarget.Layout = @"${date:format=[dd.MM.yyyy] HH\:mm\:ss} ${logger} ${message}";
            loggingConfiguration.AddTarget(releaseTarget);

            var fatalTarget = new NLog.Targets.FileTarget("LogFatal");
            fatalTarget.FileName = Path.Combine(logDirectory, "LogFatal" + now.ToString("MM_yy") + ".txt");
            fatalTarget.Layout = @"${date:format=[dd.MM.yyyy] HH\:mm\:ss} ${logger} ${message}";
            loggingConfiguration.AddTarget(fatalTarget);

            var dbTarget = new NLog.Targets.FileTarget("LogDatabase");
            dbTarget.FileName = Path.Combine(logDirectory, "LogDatabase" + now.ToString("MM_yy") + ".txt");
            dbTarget.Layout = @"${date:format=[dd.MM.yyyy] HH\:mm\:ss} ${logger} ${message}";
            loggingConfiguration.AddTarget(dbTarget);

            // The four-argument form takes a minimum and a maximum level, so Trace through Fatal
            // from every logger reaches the console.
            var consoleRule = new NLog.Config.LoggingRule("*", LogLevel.Trace, LogLevel.Fatal, consoleTarget);
            loggingConfiguration.LoggingRules.Add(consoleRule);

            // With the three-argument form the level is a minimum; the lowest one in this group,
            // Warn, means Warn, Error and Fatal reach the release file, while Info, Debug and
            // Trace do not.
            var releaseErrorRule = new NLog.Config.LoggingRule("*", LogLevel.Error, releaseTarget);
            loggingConfiguration.LoggingRules.Add(releaseErrorRule);
            var releaseWarnRule = new NLog.Config.LoggingRule("*", LogLevel.Warn, releaseTarget);
            loggingConfiguration.LoggingRules.Add(releaseWarnRule);
            var releaseFatalRule = new NLog.Config.LoggingRule("*", LogLevel.Fatal, releaseTarget);
            loggingConfiguration.LoggingRules.Add(releaseFatalRule);

            // The lowest level here is Debug, so every level except Trace reaches the debug file.
            var debugDebugRule = new NLog.Config.LoggingRule("*", LogLevel.Debug, debugTarget);
            loggingConfiguration.LoggingRules.Add(debugDebugRule);
            var debugWarnRule = new NLog.Config.LoggingRule("*", LogLevel.Warn, debugTarget);
            loggingConfiguration.LoggingRules.Add(debugWarnRule);
            var debugErrorRule = new NLog.Config.LoggingRule("*", LogLevel.Error, debugTarget);
            loggingConfiguration.LoggingRules.Add(debugErrorRule);
            var debugFatalRule = new NLog.Config.LoggingRule("*", LogLevel.Fatal, debugTarget);
            loggingConfiguration.LoggingRules.Add(debugFatalRule);
            var debugInfoRule = new NLog.Config.LoggingRule("*", LogLevel.Info, debugTarget);
            loggingConfiguration.LoggingRules.Add(debugInfoRule);

            // Only Error and Fatal reach the fatal file.
            var fatalErrorRule = new NLog.Config.LoggingRule("*", LogLevel.Error, fatalTarget);
            loggingConfiguration.LoggingRules.Add(fatalErrorRule);
            var fatalFatalRule = new NLog.Config.LoggingRule("*", LogLevel.Fatal, fatalTarget);
            loggingConfiguration.LoggingRules.Add(fatalFatalRule);

            // The name pattern is an NLog wildcard, one pattern per rule, so the repository and the
            // database loggers each get their own rules.
            var dbDebugRule = new NLog.Config.LoggingRule("*Repository*", LogLevel.Debug, dbTarget);
            loggingConfiguration.LoggingRules.Add(dbDebugRule);
            var dbWarnRule = new NLog.Config.LoggingRule("*Repository*", LogLevel.Warn, dbTarget);
            loggingConfiguration.LoggingRules.Add(dbWarnRule);
            var dbErrorRule = new NLog.Config.LoggingRule("*Repository*", LogLevel.Error, dbTarget);
            loggingConfiguration.LoggingRules.Add(dbErrorRule);
            var dbFatalRule = new NLog.Config.LoggingRule("*Repository*", LogLevel.Fatal, dbTarget);
            loggingConfiguration.LoggingRules.Add(dbFatalRule);
            var dbInfoRule = new NLog.Config.LoggingRule("*Repository*", LogLevel.Info, dbTarget);
            loggingConfiguration.LoggingRules.Add(dbInfoRule);
            // Loggers whose name contains "Datenbank" send Debug through Fatal to the same
            // database file.
            var dbDatenbankRule = new NLog.Config.LoggingRule("*Datenbank*", LogLevel.Debug, LogLevel.Fatal, dbTarget);
            loggingConfiguration.LoggingRules.Add(dbDatenbankRule);

            // Assigning replaces the whole configuration, so loggers handed out by earlier
            // instances now also follow these rules and write into this instance's directory.
            LogManager.Configuration = loggingConfiguration;

            // For example, a name containing "Repository" sends an Info event to the console, the
            // debug file and the database file; a name without it leaves the database file out.
            _nlogger = LogManager.GetLogger(loggerName);
        }
        #endregion

        #region öffentliche Methoden
        /// <summary>
        /// The first argument is the wrapper type NLog skips when it looks up the call site; the
        /// event's level and logger name then decide which rules fire.
        /// </summary>
        public void LogDebug(string message)
        {
            var loggingevent = new LogEventInfo(LogLevel.Debug, _nlogger.Name, message);
            _nlogger.Log(typeof(NLog.LogManager), loggingevent);
        }

        public void LogError(string message)
        {
            var loggingevent = new LogEventInfo(LogLevel.Error, _nlogger.Name, message);
            _nlogger.Log(typeof(NLog.LogManager), loggingevent);
        }

        /// <summary>
        /// A Fatal event meets every rule's level range, so it reaches the console and the release,
        /// debug and fatal files, plus the database file when the name matches.
        /// </summary>
        public void LogFatal(string message)
        {
            var loggingevent = new LogEventInfo(LogLevel.Fatal, _nlogger.Name, message);
            _nlogger.Log(typeof(NLog.LogManager), loggingevent);
        }

        public void LogInfo(string message)
        {
            var loggingevent = new LogEventInfo(LogLevel.Info, _nlogger.Name, message);
            _nlogger.Log(typeof(NLog.LogManager), loggingevent);
        }

        /// <summary>
        /// No file rule starts below Debug, so Trace messages appear only on the console.
        /// </summary>
        public void LogTrace(string message)
        {
            var loggingevent = new LogEventInfo(LogLevel.Trace, _nlogger.Name, message);
            _nlogger.Log(typeof(NLog.LogManager), loggingevent);
        }

        public void LogWarn(string message)
        {
            var loggingevent = new LogEventInfo(LogLevel.Warn, _nlogger.Name, message);
            _nlogger.Log(typeof(NLog.LogManager), loggingevent);
        }
        #endregion
    }
}
