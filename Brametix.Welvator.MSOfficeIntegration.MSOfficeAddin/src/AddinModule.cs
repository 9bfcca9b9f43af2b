using AddinExpress.MSO;
using Brametix.Global.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Forms;
using Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin.Resources;
using Brametix.Welvator.MSOfficeIntegration.Shared.Helpers;
using Microsoft.Office.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Net.Http;
using System.Windows.Forms;
using W = Microsoft.Office.Interop.Word;
using X = Microsoft.Office.Interop.Excel;
using P = Microsoft.Office.Interop.PowerPoint;
using O = Microsoft.Office.Interop.Outlook;

namespace Brametix.Welvator.MSOfficeIntegration.MSOfficeAddin
{
    /// <summary>
    /// The add-in module the Office host (Word, Excel, PowerPoint or Outlook) loads. It holds what the dialogs share and
    /// offers the one command, Save Document to Welvator.
    /// </summary>
    public class AddinModule : ADXAddinModule
    {
        private IContainer components;
        private ADXRibbonButton adxRibbonButtonSaveDocument;
        private Dictionary<string, string> _properties;

        public AddinModule()
        {
            Arm = new AddinResourceManager();
            UiHelper = new UI(Arm, false);
            WebHelper = new Web(Arm, false);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.adxRibbonButtonSaveDocument = new ADXRibbonButton(this.components);
            this.adxRibbonButtonSaveDocument.Caption = Arm.GetString("SaveDocumentToWelvator");
            this.adxRibbonButtonSaveDocument.OnClick += new EventHandler(this.adxRibbonButtonSaveDocument_OnClick);
            this.RibbonButtons.Add(this.adxRibbonButtonSaveDocument);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public static new AddinModule CurrentInstance
        {
            get { return ADXAddinModule.CurrentInstance as AddinModule; }
        }

        public AddinResourceManager Arm { get; private set; }

        public UI UiHelper { get; private set; }

        public Web WebHelper { get; private set; }

        public W._Application WordApp
        {
            get { return HostApplication as W._Application; }
        }

        public X._Application ExcelApp
        {
            get { return HostApplication as X._Application; }
        }

        public P._Application PowerPointApp
        {
            get { return HostApplication as P._Application; }
        }

        public O._Application OutlookApp
        {
            get { return HostApplication as O._Application; }
        }

        /// <summary>
        /// The custom properties of the active document, read again whenever the cache is null or empty.
        /// </summary>
        public Dictionary<string, string> Properties
        {
            get
            {
                if (_properties == null || _properties.Count == 0)
                {
                    _properties = GetCurrentDocumentProperties();
                }

                return _properties;
            }
            set { _properties = value; }
        }

        /// <summary>
        /// Keeps a property for an item that has no document properties (an Outlook mail).
        /// </summary>
        public void AddProperty(string key, string value)
        {
            if (_properties == null)
            {
                _properties = new Dictionary<string, string>();
            }

            _properties[key] = value;
        }

        /// <summary>
        /// Reads the custom document properties of the active Word document, Excel workbook or PowerPoint presentation.
        /// An Outlook mail has none: the properties AddProperty keeps are returned.
        /// </summary>
        public Dictionary<string, string> GetCurrentDocumentProperties()
        {
            DocumentProperties custProperties = null;
            if (WordApp != null)
            {
                custProperties = WordApp.ActiveDocument.CustomDocumentProperties as DocumentProperties;
            }
            else if (ExcelApp != null)
            {
                custProperties = ExcelApp.ActiveWorkbook.CustomDocumentProperties as DocumentProperties;
            }
            else if (PowerPointApp != null)
            {
                custProperties = PowerPointApp.ActivePresentation.CustomDocumentProperties as DocumentProperties;
            }
            else if (_properties != null)
            {
                return _properties;
            }

            var properties = new Dictionary<string, string>();
            if (custProperties != null)
            {
                foreach (DocumentProperty property in custProperties)
                {
                    properties[property.Name] = Convert.ToString(property.Value, CultureInfo.InvariantCulture);
                }
            }

            return properties;
        }

        /// <summary>
        /// Loads the server's wording for the add-in's strings, keeps it as overrides and saves it in the user's profile.
        /// </summary>
        public void LoadResourcesFromServer(string url)
        {
            try
            {
                var resources = (List<KeyValue>)WebHelper.CallMvcService<List<KeyValue>>(HttpMethod.Post, url, url + "Universal/Resources/GetResourceStrings", null, null);
                if (WebHelper.AuthenticationCancelled)
                {
                    return;
                }

                foreach (KeyValue item in resources)
                {
                    Arm.SetResourceOverride(item.Key, item.Value);
                }
                Arm.ServerResourceCallMade = true;

                try
                {
                    Forms.Helpers.File.Instance.CreateResourcesFile(resources);
                }
                catch (Exception ex)
                {
                    UiHelper.ShowError(Arm.GetString("SaveResourceStringsError"), ex.ToString());
                }
            }
            catch (Exception ex)
            {
                UiHelper.ShowError(Arm.GetString("ErrorGettingLocalizedText"), ex.ToString());
            }
        }

        /// <summary>
        /// Save Document to Welvator: saves the active document as a new version of the deliverable or activity its
        /// properties name, or of the one picked in Save To when it names none.
        /// </summary>
        private void adxRibbonButtonSaveDocument_OnClick(object sender, EventArgs e)
        {
            try
            {
                if (OutlookApp == null)
                {
                    Properties = null;
                }

                string server;
                int projectId, activityId, deliverableId, documentId;
                DocumentType docType;
                Properties.TryGetValue(Constants.CP_SERVER, out server);
                int.TryParse(GetProperty(Constants.CP_PROJECTID), out projectId);
                int.TryParse(GetProperty(Constants.CP_ACTIVITYID), out activityId);
                int.TryParse(GetProperty(Constants.CP_DELIVERABLEID), out deliverableId);

                if (!string.IsNullOrEmpty(server) && projectId > 0 && (activityId > 0 || deliverableId > 0))
                {
                    docType = activityId > 0 ? DocumentType.Activity : DocumentType.Deliverable;
                    documentId = activityId > 0 ? activityId : deliverableId;
                }
                else
                {
                    using (SaveTo saveTo = new SaveTo(DocumentType.Deliverable))
                    {
                        if (saveTo.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        server = saveTo.ServerUrl;
                        projectId = saveTo.ProjectId;
                        documentId = saveTo.DocumentId;
                        docType = saveTo.DocType;
                    }
                }

                using (SaveDocument saveDocument = new SaveDocument(server, projectId, documentId, docType))
                {
                    saveDocument.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                UiHelper.ShowError(Arm.GetString("ErrorStartingSaveDocument"), ex.ToString());
            }
        }

        private string GetProperty(string key)
        {
            string value;
            return Properties.TryGetValue(key, out value) ? value : null;
        }
    }
}
