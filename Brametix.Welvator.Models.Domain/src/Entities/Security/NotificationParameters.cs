/*
 * Holds notification settings: a warning-days count, a report format number, one flag per weekday
 * and three stage filters. Each property carries an EntityData attribute whose name matches the
 * property name and sets isMapped to true.
 */
using Brametix.Global.Utilities.SqlDatabase;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    
    public class NotificationParameters
    {
        //parameter for ascertaining whether to send early warning notification for upcoming deliverables (only default for now)
        [EntityData("DeliverableWarningDays", isMapped: true)]
        public int DeliverableWarningDays { get; set; }

        /// <summary>
        /// ReportFormat is a bare int, and this class defines no meaning for its values.
        /// </summary>
        [EntityData("ReportFormat", isMapped: true)]
        public int ReportFormat { get; set; }

        //Scheduling 
        [EntityData("Sunday", isMapped: true)]
        public bool Sunday { get; set; }

        /// <summary>
        /// The seven weekday flags are independent bools, all false on a new instance, so any
        /// combination of days, none included, can be stored.
        /// </summary>
        [EntityData("Monday", isMapped: true)]
        public bool Monday
        {
            get;
            set;
        }

        [EntityData("Tuesday", isMapped: true)]
        public bool Tuesday { get; set; }

        [EntityData("Wednesday", isMapped: true)]
        public bool Wednesday { get; set; }

        [EntityData("Thursday", isMapped: true)]
        public bool Thursday { get; set; }

        [EntityData("Friday", isMapped: true)]
        public bool Friday { get; set; }

        [EntityData("Saturday", isMapped: true)]
        public bool Saturday { get; set; }

        //Filter
        [EntityData("SendForPastStages", isMapped: true)]
        public bool SendForPastStages { get; set; }

        [EntityData("SendForCurrentStages", isMapped: true)]
        public bool SendForCurrentStages { get; set; }

        [EntityData("SendForFutureStages", isMapped: true)]
        public bool SendForFutureStages { get; set; }

    }
}
