using System;
using System.IO;
using Brametix.Global.Factories.Generic;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.Configuration.Product;
using Brametix.Global.Utilities.Configuration.Settings;
using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;

namespace Brametix.Global.Utilities.Logging
{
    /// <summary>
	/// Represents singleton object responsible for maintaining application logger.
	/// </summary>
	/// <_summary>
	/// <see cref="Logger"/> class implements the singleton pattern. The singleton instance is available
	/// through the <see cref="Current"/> static field.
	/// </_summary>
	public class Logger : ILogger, IUnknown
	{
		#region Static members
		/// <summary>
		/// Gets the log file directory.
		/// </summary>
		/// <value>The log file directory.</value>
		public static String LogDirectory { get; private set; }

		/// <summary>
		/// log4net needs the LogDirectory global property set before the configuration file is
		/// read, so layouts that refer to it resolve. This ordering must not be changed.
		/// </summary>
		static Logger()
		{
			// ProductInfo.Current is read once; when it is not available the fallback folder
			// under the working directory is used.
			ProductInfo productInfo = ProductInfo.Current;

			// determine the log file directory. 

			if (productInfo != null)
			{
				LogDirectory = productInfo.LogDirectory;
			}
			else
			{
				LogDirectory = Path.Combine(Environment.CurrentDirectory, "Log");
			}

		    log4net.GlobalContext.Properties["LogDirectory"] = LogDirectory;

			if (productInfo != null)
			{
			    FileInfo fileInfo = new FileInfo(System.IO.Path.Combine(productInfo.ConfigurationDirectory, ConfigurationProber.CommonConfigurationFileName));

			    XmlConfigurator.Configure(fileInfo);
			}
		}
		#endregion Static members

		#region Instance members

		#region Singleton
		/// <summary>
		/// Gets the current singleton instance of the <see cref="Logger"/> class.
		/// </summary>
		/// <value>A <see cref="Logger"/> instance.</value>
		public static ILogger Current
		{
			get
			{
				// _current is volatile, so a thread that sees a non-null value outside the lock
				// also sees a fully built instance.
				if ( _current == null )
				{
					// double check lock for thread safety:
					lock ( _lock )
					{
						if ( _current == null )
						{
                            // perform this call last to ensure thread safety:
						    _current = Factory.GetInstance<ILogger>();
						}
					}
				}

				return _current;
			}
		}
	    private static object _lock = new object();
	    private static volatile ILogger _current;
		#endregion Singleton

        ILog _log;

        public Logger()
        {
            _log = log4net.LogManager.GetLogger(typeof(Logger));
        }

		/// <summary>
		/// Logs the message using the specified level.
		/// </summary>
		/// <param name="level">The log level to use when writting the log entry.</param>
		/// <param name="message">The message to write.</param>
        void ILogger.Write(LogLevel level, String message)
        {
            // Levels outside these five cases are silently dropped.
            switch (level)
            {
                case LogLevel.Debug:
                    _log.Debug(message);
                    break;
                case LogLevel.Info:
                    _log.Info(message);
                    break;
                case LogLevel.Warn:
                    _log.Warn(message);
                    break;
                case LogLevel.Error:
                    _log.Error(message);
                    break;
                case LogLevel.Fatal:
                    _log.Fatal(message);
                    break;
                default:
                    break;
            }
        }

		/// <summary>
		/// Logs the message and exception using the specified level.
		/// </summary>
		/// <param name="level">The log level to use when writting the log entry.</param>
		/// <param name="message">The message that describes the current context.</param>
		/// <param name="exception">The exception to log.</param>
        void ILogger.Write(LogLevel level, String message, Exception exception)
        {
            switch (level)
            {
                case LogLevel.Debug:
                    _log.Debug(message, exception);
                    break;
                case LogLevel.Info:
                    _log.Info(message, exception);
                    break;
                case LogLevel.Warn:
                    _log.Warn(message, exception);
                    break;
                case LogLevel.Error:
                    _log.Error(message, exception);
                    break;
                case LogLevel.Fatal:
                    _log.Fatal(message, exception);
                    break;
                default:
                    break;
            }
        }

		#endregion Instance members
	}
}
