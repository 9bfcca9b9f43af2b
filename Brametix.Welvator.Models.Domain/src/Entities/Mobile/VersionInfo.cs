/*
 * Gives a mobile client the server's version and selected settings. Every getter except
 * ServiceVersion reads Settings.Current when called, and the two dictionary properties turn a
 * settings DataTable into a case-insensitive map each time. The setters are empty, so a
 * deserialized instance still reports the current settings, not the incoming values.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Data;

using Brametix.Global.Utilities.Collections;
using Brametix.Global.Utilities.Configuration.Settings.Web;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Mobile
{
    [Serializable()]
    [DataContract( Name = "VersionInfo", Namespace = "http://brametix.com/services/mobile" )]
    public class VersionInfo
    {
        /// <summary>
        /// ServiceVersion returns this constant, so it changes only with this code, not with
        /// configuration.
        /// </summary>
        private const string CurrentServiceVersion = "1.4.0.0";

        [DataMember]
        public string WelvatorVersion
        {
            get
            {
                return Settings.Current["WelvatorVersion"].ToString();
            }
            set
            {
                // EMPTY; Required for serialization
            }
        }

        [DataMember]
        public bool CachePassword
        {
            get
            {
                // The setting must hold a boxed bool; any other value makes this cast throw.
                return (bool)Settings.Current["Mobile_CachePassword"];
            }
            set
            {
                // EMPTY; Required for serialization
            }
        }

        [DataMember]
        public JsonSerializableDictionary GateDecisionByStatusCode
        {
            get
            {
                // Keys ignore case, so status codes that differ only in case collide and Add
                // throws.
                IDictionary<string, object> values = new Dictionary<string, object>( StringComparer.OrdinalIgnoreCase );

                DataTable table =
                    (DataTable)Settings.Current["GatesDecision"];

                // IndexOf gives -1 for a missing column, and the row lookup below then throws.
                int statusCodeColumn = table.Columns.IndexOf( "StatusCode" );
                int appNameColumn = table.Columns.IndexOf( "AppName" );

                foreach( var row in table.Rows.Cast<DataRow>() )
                {
                    // Status code 3 becomes key "_3"; a repeated code throws on Add.
                    values.Add( "_" + row[statusCodeColumn].ToString(), row[appNameColumn].ToString() );
                }

                // The map is rebuilt from the table on every get.
                return new JsonSerializableDictionary( values );
            }
            set
            {
                // EMPTY; Required for serialization
            }
        }

        [DataMember]
        public JsonSerializableDictionary Pen
        {
            get
            {
                IDictionary<string, object> values = new Dictionary<string, object>( StringComparer.OrdinalIgnoreCase );

                DataTable table =
                    (DataTable)Settings.Current["ProcessEntity"];

                int systemNameColumn = table.Columns.IndexOf( "SystemName" );
                int appNameColumn = table.Columns.IndexOf( "AppName" );

                foreach( var row in table.Rows.Cast<DataRow>() )
                {
                    // System names are keys as they stand; duplicates, case aside, throw on Add.
                    values.Add( row[systemNameColumn].ToString(), row[appNameColumn].ToString() );
                }

                return new JsonSerializableDictionary( values );
            }
            set
            {
                // EMPTY; Required for serialization
            }
        }

        [DataMember]
        public string ServiceVersion
        {
            get
            {
                return CurrentServiceVersion;
            }
            set
            {
                // EMPTY; Required for serialization
            }
        }
    }
}
