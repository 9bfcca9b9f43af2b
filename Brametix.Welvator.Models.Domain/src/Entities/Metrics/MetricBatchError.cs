/*
 * Holds one metric save error from a batch: the metric's system name, the numeric error code and
 * the rejected value. It turns these into a SmartDocumentError. DocumentError reads LocalError,
 * ErrorMessage and ErrorParams, each derived from ErrorCode on every access, and all of them are
 * virtual, so a subclass can change the mapping.
 */
using System;

using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Global.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Metrics
{
    [Serializable]
    public class MetricBatchError
    {
        private string _systemName;
        private ushort _errorCode;
        private string _badValue;

        public string SystemName
        {
            get { return _systemName; }
            set { _systemName = value; }
        }

        public ushort ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        public string BadValue
        {
            get { return _badValue; }
            set { _badValue = value; }
        }

        /// <summary>
        /// Builds a new error on every read; because it reads ErrorMessage, it throws
        /// NotSupportedException for any code that property does not map.
        /// </summary>
        public virtual SmartDocumentError DocumentError
        {
            get { return new SmartDocumentError(ErrorCode, SystemName, ErrorMessage, ErrorParams); }
        }

        protected virtual LocalizableError LocalError
        {
            // Casting the ushort to the enum never fails, so an unlisted code only surfaces later
            // in the ErrorMessage switch.
            get { return (LocalizableError)ErrorCode; }
        }

        /// <summary>
        /// Maps seven codes to fixed English text prefixed by the system name. Example: SystemName
        /// "Cost" with the number type mismatch code gives "Cost: Type Mismatch, Number".
        /// </summary>
        protected virtual string ErrorMessage
        {
            get
            {
                string result;

                switch (LocalError)
                {
                    case LocalizableError.DataEngineSaveErrorInactiveMetric:
                        result = "Inactive Metric";
                        break;
                    case LocalizableError.DataEngineSaveErrorInvalidListValue:
                        result = "Invalid List Value";
                        break;
                    case LocalizableError.DataEngineSaveErrorInvalidMultiSelectListValue:
                        result = "Invalid Multi-select List Value";
                        break;
                    case LocalizableError.DataEngineSaveErrorMetricNotFound:
                        result = "Metric Not Found";
                        break;
                    case LocalizableError.DataEngineSaveErrorTypeMismatchDate:
                        result = "Type Mismatch, Date";
                        break;
                    case LocalizableError.DataEngineSaveErrorTypeMismatchNumber:
                        result = "Type Mismatch, Number";
                        break;
                    case LocalizableError.DataEngineSaveErrorValueRequired:
                        result = "Metric Requires a Value";
                        break;
                    default:
                        throw new NotSupportedException(string.Format("Error code {0} is not supported.", ErrorCode));
                }

                return string.Format("{0}: {1}", SystemName, result);
            }
        }

        /// <summary>
        /// The system name is always the first entry, and only the two type mismatch codes add
        /// BadValue as a second. Unlike ErrorMessage, an unlisted code does not throw here and
        /// yields a one-element array.
        /// </summary>
        protected virtual object[] ErrorParams
        {
            get
            {
                System.Collections.ArrayList values = new System.Collections.ArrayList();

                values.Add(SystemName);

                switch (LocalError)
                {
                    case LocalizableError.DataEngineSaveErrorTypeMismatchDate:
                    case LocalizableError.DataEngineSaveErrorTypeMismatchNumber:
                        values.Add(BadValue);
                        break;
                }

                return values.ToArray();
            }
        }
    }
}
