namespace fastJSON
{
    /// <summary>
    /// These are public fields whose defaults come from the initializers, so a new instance already
    /// carries the documented defaults.
    /// </summary>
    public sealed class JSONParameters
    {
        /// <summary>
        /// Uses the optimized fast Dataset Schema format (default = True)
        /// </summary>
        public bool UseOptimizedDatasetSchema = true;
        /// <summary>
        /// Uses the fast GUID format (default = True)
        /// </summary>
        public bool UseFastGuid = true;
        /// <summary>
        /// Serialize null values to the output (default = True)
        /// </summary>
        public bool SerializeNullValues = true;
        /// <summary>
        /// Use the UTC date format (default = True)
        /// </summary>
        public bool UseUTCDateTime = true;
        /// <summary>
        /// Show the readonly properties of types in the output (default = False)
        /// </summary>
        public bool ShowReadOnlyProperties;


        /// <summary>
        /// Use the $types extension to optimise the output json (default = True)
        /// </summary>
        public bool UsingGlobalTypes = true;
        /// <summary>
        /// Force Anonymous Types to Write JSON Fields (default = False)
        /// NOTE : Not Recommended but added for compatibility with DataContract (CTP) JsonReader/Writer
        /// </summary>
        public bool EnableAnonymousTypes;
        /// <summary>
        /// Ignore case when processing json and deserializing 
        /// </summary>
        public bool IgnoreCaseOnDeserialize;

        /// <summary>
        /// Enables the extensions ($type,$types) and extended dataset schema
        /// </summary>
        public bool UseExtensions = true;
        
        /// <summary>
        /// Serialize all strings with escaped unicode (\uxxxx) format (default = True)
        /// NOTE : this makes the output the same as DataContractSerializer and JavascriptSerializer
        /// </summary>
        public bool UseEscapedUnicode = true;

        /// <summary>
        /// Call this before using the parameters. Turning extensions off also turns off global
        /// types, because $types is itself an extension. The change is one-way: enabling
        /// UseExtensions again does not restore UsingGlobalTypes.
        /// </summary>
        public void FixValues()
        {
            if (UseExtensions == false) // disable conflicting params
            {
                UsingGlobalTypes = false;
            }

        }

    }
}
