namespace Brametix.Elvabex.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Brametix.Welvator.Models.Domain.Entities.Assignments;
    using Brametix.Global.Utilities.Exceptions;

    /// <summary>
    /// The namespace is part of the wire contract. Changing it breaks clients generated against the
    /// current value, even if every operation stays the same.
    /// </summary>
    [ServiceContract(Namespace = "http://contracts.example/elvabex/services/1")]
    public interface IProjectIntegrationService
    {
        #region AddUserAccessLog

        /// <summary>Добавление в лог записи о подключении пользователя</summary>
        /// <param name="IPAddress">IP адрес входа</param>
        /// <param name="language">язык пользователя</param>
        /// <param name="userAgent">информация о клиенте (Браузер/система/режим просмотра и т.д.)</param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void AddUserAccessLog(String IPAddress, String language, String userAgent);
        #endregion

        #region Получить Процесс-модель Дерево
        /// <summary>
        /// The tree returned here nests phases, then deliverables, then activities. Each list can
        /// be null when it comes back from the service, as the data classes note.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        ProcessModelData GetProcessModelTree(Int32 processModelID);

        #endregion

        #region GetProjectTasks
        /// <summary>
        /// Получить описание охвата проекта
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        ProjectTaskData GetProjectTasks(Int32 projectID, Int32 projectDocumentItemID, Boolean isDeliverable);
        #endregion

        #region GetProcessModels
        /// <summary>
        /// Получение списка процесс-моделей
        /// </summary>
        /// <returns>Набор описаний процесс-моделей</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        ProcessModelData[] GetProcessModels(String searchString);

        #endregion

        #region UploadProjectTasks
        /// <summary>
        /// Обрабатывает запрос на загрузку файла в CVPM.
        /// </summary>
        /// <param name="projectFile">Поток с загружаемым документом.</param>
        /// <param name="fileName">Имя загружаемого документа.</param>
        /// <param name="documentDeliverableID">Идентификатор деливерабла.</param>
        /// <param name="documentActivityID">Идентификатор активности (может быть пуст).</param>
        /// <param name="author">Имя автора документа.</param>
        /// <param name="comments">Комментарии.</param>
        /// <param name="publishDocument">Опубликовать документ.</param>
        /// <param name="statusCode">Статус.</param>
        /// <param name="statusComments">Комментарии к статусу.</param>
        /// <param name="taskData">Данные о задачах, переданные вместе с файлом.</param>
        /// <returns>
        /// Возвращает идентификатор загруженного документа.
        /// </returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        Int32 UploadProjectTasks(Byte[] projectFile, String fileName, Int32 documentDeliverableID, Int32 documentActivityID, String author, String comments, Boolean publishDocument, Int32 statusCode, String statusComments, ProjectTaskData taskData);
        #endregion

        #region GetProjectTeamMembers & GetTeamMembers & UpdateProjectTeamMembers
        /// <summary>
        /// Получить список команды
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        UserData[] GetProjectTeamMembers(Int32 projectID, Int32 projectDocumentItemID, Boolean isDeliverable);

        /// <summary>
        /// Получает список пользователей, которые удовлетворяют условиям поиска
        /// </summary>
        /// <param name="projectID">Идентификатор проекта</param>
        /// <param name="projectDocumentItemID">Идентификатор этапа</param>
        /// <param name="searchString">Строка с условием поиска</param>
        /// <returns>Список описаний пользователей, которые удовлетворяют параметру поиска</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        UserData[] GetTeamMembers(Int32 projectID, Int32 projectDocumentItemID, Boolean isDeliverable, String searchString);

        /// <summary>
        /// Обновить список команды
        /// </summary>
        /// <param name="projectID">Проект</param>
        /// <param name="projectDocumentItemID">Стадия/Гейт</param>
        /// <param name="isDeliverable">Если true, то деливерабл</param>
        /// <param name="teamMembers">Список пользователей, которых нужно добавить в команду</param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void UpdateProjectTeamMembers(Int32 projectID, Int32 projectDocumentItemID, Boolean isDeliverable, UserData[] teamMembers);
        #endregion

        #region GetProcessEntityNames
        /// <summary>
        /// The key and value formats of this map are set by the server and are not shown here.
        /// Callers should expect that a key may be missing.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        Dictionary<String, String> GetProcessEntityNames();
        #endregion

        #region GetAssignmentStatusCodes
        /// <summary>
        /// Получить статусы назначений
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        List<AssignmentStatus> GetAssignmentStatusCodes();
        #endregion

        #region GetProjectAssignments
        /// <summary>
        /// Получить данные назначений
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        AssignmentData GetProjectAssignments(Int32 projectID);
        #endregion GetProjectAssignments

        /// <summary>
        /// Получить описание выбранного деливерабла
        /// </summary>
        /// <param name="deliverableID">ID выбранного деливерабла проекта</param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        DeliverableData GetProjectDeliverable(Int32 deliverableID);

        /// <summary>
        /// Получить описание выбранной активности 
        /// </summary>
        /// <param name="activityID">ID выбранной активности деливерабла проекта</param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        ActivityData GetProjectActivity(Int32 activityID);

        #region Поддержка настраиваемых полей в Content+
        /// <summary>
        /// Custom fields come back as a string-to-string map. Duplicate keys cannot appear, because
        /// Dictionary does not allow them, and every value is sent as text whatever type the field
        /// has.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        Dictionary<String, String> GetCustomFields();
        #endregion
    }
}
