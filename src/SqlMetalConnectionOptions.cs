namespace SqlMetalBuilder
{
    /// <summary>
    /// Selects which connection switches GetArguments emits. InputFile emits none of them.
    /// </summary>
    enum SqlMetalConnectionOptions
    {
        Database,
        ConnectionString,
        InputFile
    }
    enum AuthenticationType
    {
        Windows,
        SQLServer
    }
    enum Language
    {
        /// <summary>
        /// Default emits no switch.
        /// </summary>
        Default,
        CSharp,
        VBDotNet
    }
    enum Serialzation
    {
        /// <summary>
        /// Default emits no switch.
        /// </summary>
        Default,
        None,
        Unidirectional
    }
}
