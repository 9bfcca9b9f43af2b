namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    using System;
    using System.Runtime.Serialization;

    using Brametix.Welvator.Models.Domain.Entities;

    /// <summary>
    /// Composite object used to display the stages. Does not contain forms or authentication information.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectStagesViewModel : EntityBase
    {
        /// <summary>
        /// This holds the only content of the view model. It is null until a caller assigns it,
        /// since the constructor leaves it unset.
        /// </summary>
        private StagesGridComposite _stagesGridComposite;

        public ProjectStagesViewModel()
        { }

        [DataMember]
        public StagesGridComposite StagesGridComposite
        {
            get { return _stagesGridComposite; }
            set { _stagesGridComposite = value; }
        }
    }
}
