using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.ServiceModel;

namespace Brametix.Global.Utilities.Logging
{
	/// <include file='Code-Doc/UtilityLogger.xml' path='Type[@name="UtilityLogger"]/*'/>
	[ExcludeFromCodeCoverage]
	[Serializable]
	public abstract class UtilityLogger : IUtilityLogger
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="UtilityLogger"/> class.
		/// </summary>
		protected UtilityLogger()
		{
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the name of the module.
		/// </summary>
		/// <value>The name of the module.</value>
		/// <include file='Code-Doc/UtilityLogger.xml' path='Type[@name="UtilityLogger"]/Property[@name="ModuleName"]/*'/>
		public String ModuleName { get; set; }



		/// <summary>
		/// Gets the verbosity for the logger.
		/// </summary>
		/// <value>The verbosity.</value>
		/// <include file='Code-Doc/UtilityLogger.xml' path='Type[@name="UtilityLogger"]/Property[@name="Verbosity"]/*'/>
		public UtilityLogType Verbosity { get; set; }
		#endregion Properties

		#region Methods

		/// <include file='Code-Doc/UtilityLogger.xml' path='Type[@name="UtilityLogger"]/Method[@name="Write"]/*'/>
		protected abstract void Write( UtilityLogType logType, Exception exception, String format, params object[] args );
		#endregion Methods

		#region Private methods
		/// <summary>
		/// Gets the log entry.
		/// </summary>
		/// <param name="logType">Type of the log.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		/// <returns>The formatted log entry.</returns>
		protected virtual String GetLogEntry(UtilityLogType logType, String format, params object[] args)
		{
			if (format == null)
				throw new ArgumentNullException("format");

			// Example: "Error [01/02/2024 10:00:00]: disk full". The timestamp uses local time and
			// the current culture, and the args are formatted with the current culture too.
			string message = String.Format("{0} [{1}]: {2}",
				logType,
				DateTime.Now,
				String.Format(format, args));

			return message;
		}

		/// <summary>
		/// Writes the exception.
		/// </summary>
		/// <param name="exception">The exception.</param>
		/// <returns>The text describing the exception.</returns>
		protected virtual String WriteException(Exception exception)
		{
			if (exception == null)
				throw new ArgumentNullException("exception");

			StringBuilder builder = new StringBuilder();

			builder.AppendLine("Exception Details:");

			// Walks the exception, its inner exceptions, and any WCF fault detail chain, appending
			// each one to the same builder.
			WriteException(exception, builder);

			return builder.ToString();
		}

		private void WriteException(Exception exception, StringBuilder builder)
		{
		    WriteException(exception.GetType().ToString(),
		                   exception.Message,
		                   exception.StackTrace,
		                   exception.InnerException,
		                   builder);

            
		    // Service faults carry the remote exception as an ExceptionDetail. That remote detail
		    // is written after the local fault and its inner chain.
		    FaultException<ExceptionDetail> faultException = exception as FaultException<ExceptionDetail>;

            if (faultException != null && faultException.Detail != null)
            {
                WriteException(
                               faultException.Detail.Type,
                               faultException.Detail.Message,
                               faultException.Detail.StackTrace,
                               faultException.Detail.InnerException,
                               builder
                               );
            }
        }

        private void WriteException(ExceptionDetail exception, StringBuilder builder)
        {
            WriteException(
                           exception.Type,
                           exception.Message,
                           exception.StackTrace,
                           exception.InnerException,
                           builder
                           );
        }

        private void WriteException(
            string         type,
            string         message,
            string         trace,
            Exception      inner,
            StringBuilder  builder
            )
        {
            WriteException(
                           type,
                           message,
                           trace,
                           builder);

            if (inner != null)
            {
                builder.AppendLine("Inner Exception Details:");
                WriteException(inner, builder);
            }
        }


        private void WriteException(
            string           type,
            string           message,
            string           trace,
            ExceptionDetail  inner,
            StringBuilder    builder
            )
        {
            WriteException(
                           type,
                           message,
                           trace,
                           builder);

            // ExceptionDetail inner chains are followed through the ExceptionDetail overloads, not
            // through Exception.
            if (inner != null)
            {
                builder.AppendLine("Inner Exception Details:");
                WriteException(inner, builder);
            }
        }


        private void WriteException(string type, string message, string trace, StringBuilder builder)
        {
            // A null trace is written as an empty line, because AppendFormat turns a null argument
            // into an empty string.
            builder.AppendFormat("{0}: {1}", type, message);
            builder.AppendLine();

            builder.AppendFormat("{0}", trace);
            builder.AppendLine();
        }
        #endregion Private methods

        #region IUtilityLogger Members
        /// <summary>
        /// Writes the critical.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void WriteCritical(String format, params object[] args)
        {
            WriteCritical(null, format, args);
        }

        /// <summary>
        /// Writes the critical.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void WriteCritical(Exception exception, String format, params object[] args)
        {
            // Verbosity is a threshold: a message is written only when its level is at or below
            // the configured verbosity in enum order. This assumes Critical has the lowest value
            // and Verbose the highest.
            if (this.Verbosity >= UtilityLogType.Critical)
            {
                Write(UtilityLogType.Critical, exception, format, args);
            }
        }

        /// <summary>
        /// Writes the error.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void WriteError(String format, params object[] args)
        {
            WriteError(null, format, args);
        }

        /// <summary>
        /// Writes the error.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void WriteError(Exception exception, String format, params object[] args)
        {
            if (this.Verbosity >= UtilityLogType.Error)
            {
                Write(UtilityLogType.Error, exception, format, args);
            }
        }

        /// <summary>
        /// Writes the warning.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void WriteWarning(String format, params object[] args)
        {
            // Warnings and lower levels have no exception overload, so they always pass a null
            // exception to Write.
            if (this.Verbosity >= UtilityLogType.Warning)
            {
                Write(UtilityLogType.Warning, null, format, args);
            }
        }

        /// <summary>
        /// Writes the information.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void WriteInformation(String format, params object[] args)
        {
            if (this.Verbosity >= UtilityLogType.Information)
            {
                Write(UtilityLogType.Information, null, format, args);
            }
        }

        /// <summary>
        /// Writes the verbose.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="args">The args.</param>
        public void WriteVerbose(String format, params object[] args)
        {
            if (this.Verbosity >= UtilityLogType.Verbose)
            {
                Write(UtilityLogType.Verbose, null, format, args);
            }
        }
        #endregion IUtilityLogger Members
    }
}
