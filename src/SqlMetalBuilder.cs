/*
 * Holds every option of one SqlMetal run and turns them into the command-line argument string. It
 * also serves as the project file format: XmlSerializer writes each public read-write property as
 * an element. GetArguments joins seven fragment builders in a fixed order (connection, extraction,
 * intermediate DBML, code, map, miscellaneous, timeout). Each fragment is empty or starts with a
 * space, so they join without separators. GetEscapeString turns null into empty and
 * backslash-escapes double quotes in each value, and GetExeLocation resolves the executable path
 * from configuration.
 */
using System;
using System.Configuration;
using System.Text.RegularExpressions;


namespace SqlMetalBuilder
{
    /// <summary>
    /// Plain data holder whose properties do no validation; the form sets them all before calling
    /// GetArguments. Renaming a public property changes its XML element name, so existing project
    /// files would no longer fill it.
    /// </summary>
    public class SqlMetal
    {    
        #region Properties

        private string m_strServerName;
        public string ServerName
        {
            get { return m_strServerName; }
            set { this.m_strServerName = value; }
        }

        private string m_strUserName;
        public string UserName
        {
            get { return m_strUserName; }
            set { this.m_strUserName = value; }
        }

        private string m_strPassword;
        public string Password
        {
            get { return m_strPassword; }
            set { this.m_strPassword = value; }
        }

        private string m_strConnectionString;
        public string ConnectionString
        {
            get { return m_strConnectionString; }
            set { this.m_strConnectionString = value; }
        }

        private string m_strInputFile;
        public string InputFile
        {
            get { return m_strInputFile; }
            set { this.m_strInputFile = value; }
        }

        private string m_strDbmlOutputFile;
        public string DbmlOutputFile
        {
            get { return m_strDbmlOutputFile; }
            set { this.m_strDbmlOutputFile = value; }
        }

        private string m_strMapOutputFile;
        public string MapOutputFile
        {
            get { return m_strMapOutputFile; }
            set { this.m_strMapOutputFile = value; }
        }

        private string m_strCodeOutputFile;
        public string CodeOutputFile
        {
            get { return m_strCodeOutputFile; }
            set { this.m_strCodeOutputFile = value; }
        }

        /// <summary>
        /// Emitted in quotes after /database:, for the database source only.
        /// </summary>
        private string m_strDataBase;
        public string Database
        {
            get { return m_strDataBase; }
            set { this.m_strDataBase = value; }
        }

        private string m_strNameSpace;
        public string NameSpace
        {
            get { return m_strNameSpace; }
            set { m_strNameSpace = value; }
        }

        private AuthenticationType m_enmAuthenticationType;
        public AuthenticationType AuthenticationType
        {
            get { return m_enmAuthenticationType; }
            set { m_enmAuthenticationType = value; }
        }

        /// <summary>
        /// Selects which of the three branches GetConnectionBasedArguments takes.
        /// </summary>
        private SqlMetalConnectionOptions m_enmConnectionOption;
        public SqlMetalConnectionOptions ConnectionOption
        {
            get { return m_enmConnectionOption; }
            set { m_enmConnectionOption = value; }
        }

        private string m_strDataContext;
        public string DataContext
        {
            get { return m_strDataContext; }
            set { m_strDataContext = value; }
        }

        private string m_strBaseClass;
        public string BaseClass
        {
            get { return m_strBaseClass; }
            set { m_strBaseClass = value; }
        }

        private Language m_enmLanguage;
        public Language enmLanguage
        {
            get { return m_enmLanguage; }
            set { m_enmLanguage = value; }
        }

        private Serialzation m_enmSerialzation;
        public Serialzation enmSerialzation
        {
            get { return m_enmSerialzation; }
            set { m_enmSerialzation = value; }
        }

        private bool m_blnServerNameDefault;
        public bool IsServerNameDefault
        {
            get { return m_blnServerNameDefault; }
            set { m_blnServerNameDefault = value; }
        }

        private bool m_blnIsPuralize;
        /// <summary>
        /// True emits /pluralize, since the generator does not pluralize by default; false emits
        /// /pluralize:false.
        /// </summary>
        public bool IsPuralize
        {
            get { return m_blnIsPuralize; }
            set { m_blnIsPuralize = value; }
        }

        private bool m_blnIsDbmlOutputFile;
        public bool IsDbmlOutputFile
        {
            get { return m_blnIsDbmlOutputFile; }
            set { m_blnIsDbmlOutputFile = value; }
        }

        private bool m_blnIsMapOutPutFile;
        public bool IsMapOutputFile
        {
            get { return m_blnIsMapOutPutFile; }
            set { m_blnIsMapOutPutFile = value; }
        }

        private bool m_blnIsCodeOutputFile;
        public bool IsCodeOutputFile
        {
            get { return m_blnIsCodeOutputFile; }
            set { m_blnIsCodeOutputFile = value; }
        }

        private bool m_blnIncludeDatabaseFunctions;
        public bool IncludeDatabaseFunctions
        {
            get { return m_blnIncludeDatabaseFunctions; }
            set { m_blnIncludeDatabaseFunctions = value; }
        }

        private bool m_blnIncludeDatabaseStoredProcedure;
        public bool IncludeDatabaseStoredProcedure
        {
            get { return m_blnIncludeDatabaseStoredProcedure; }
            set { m_blnIncludeDatabaseStoredProcedure = value; }
        }

        private bool m_blnIncludeDatabaseViews;
        public bool IncludeDatabaseViews
        {
            get { return m_blnIncludeDatabaseViews; }
            set { m_blnIncludeDatabaseViews = value; }
        }

        private bool m_blnIsCodePreview;
        public bool IsCodePreview
        {
            get { return m_blnIsCodePreview; }
            set { m_blnIsCodePreview = value; }
        }

        private bool m_blnIsDbmlPreview;
        public bool IsDbmlPreview
        {
            get { return m_blnIsDbmlPreview; }
            set { m_blnIsDbmlPreview = value; }
        }

        /// <summary>
        /// Emitted as /timeout only for the database source, and only when IsDefaultTimeOut is
        /// false.
        /// </summary>
        private int m_intTimeOut;
        public int TimeOut
        {
            get { return m_intTimeOut; }
            set { m_intTimeOut = value; }
        }

        private bool m_blnIsDefaultTimeOut;
        public bool IsDefaultTimeOut
        {
            get { return m_blnIsDefaultTimeOut; }
            set { m_blnIsDefaultTimeOut = value; }
        }

        #endregion

        /// <summary>
        /// Example: database source, Windows authentication, server srv, no user or password,
        /// database Sales, DBML preview only, empty names, default language and serialization, no
        /// pluralizing and a timeout of 30. This gives: /server:"srv" /user: /database:"Sales"
        /// /dbml /namespace: /context: /entitybase: /pluralize:false /timeout:30 with a leading
        /// space before each switch.
        /// </summary>
        public string GetArguments()
        {
            string strArguments;

            strArguments = string.Empty;
            strArguments += GetConnectionBasedArguments();
            strArguments += GetExtractionArguments();
            strArguments += GetIntermediateArguments();
            strArguments += GetCodeGenerationArguments();
            strArguments += GetMappingArguments();
            strArguments += GetMiscellaneousArguments();
            strArguments += GetMetaDataOptionArguments();

            return strArguments;
        }

        /// <summary>
        /// Reads SqlMetalFileLocation from the appSettings of the .config file, where Options saves
        /// it, and swaps in one placeholder, checked in the order windir, winroot, current path.
        /// Both the check and the replacement ignore case. A missing SqlMetalFileLocation key
        /// throws.
        /// </summary>
        public static string GetExeLocation()
        {
            String strSqlMetalLocation;

            // Read from the file, since Mono's ConfigurationManager.AppSettings keeps its first copy.
            strSqlMetalLocation = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SqlMetalFileLocation"].Value;

            // The replacement is supplied through a MatchEvaluator, so the value is inserted as is
            // and characters such as $ in it are not read as substitution syntax. Example:
            // <<windir_path>>\SqlMetal.exe with WINDIR set to C:\Windows becomes
            // C:\Windows\SqlMetal.exe.
            if (strSqlMetalLocation.ToLower().Contains("<<windir_path>>"))
                strSqlMetalLocation = Regex.Replace(strSqlMetalLocation, "<<windir_path>>", objMatch => Environment.GetEnvironmentVariable("WINDIR"), RegexOptions.IgnoreCase);
            else if (strSqlMetalLocation.ToLower().Contains("<<winroot_path>>"))
                strSqlMetalLocation = Regex.Replace(strSqlMetalLocation, "<<winroot_path>>", objMatch => Environment.GetEnvironmentVariable("SYSTEMDRIVE"), RegexOptions.IgnoreCase);
            else if (strSqlMetalLocation.ToLower().Contains("<<current_path>>"))
                strSqlMetalLocation = Regex.Replace(strSqlMetalLocation, "<<current_path>>", objMatch => Environment.CurrentDirectory, RegexOptions.IgnoreCase);

            return strSqlMetalLocation;
        }

        #region Private methods

        /// <summary>
        /// For the database source, emits the server, user, optional password and database. SQL
        /// Server authentication always adds /password:, while Windows authentication adds it only
        /// when a password is stored. The server and database are quoted; the user and password are
        /// not. The connection-string source quotes the whole value only when it contains a space.
        /// Any other option emits the input file as a quoted positional argument.
        /// </summary>
        private string GetConnectionBasedArguments()
        {
            string strArguments;
            string strPasswordWithSlash;

            if (this.ConnectionOption == SqlMetalConnectionOptions.Database)
            {
                strArguments = string.Empty;
                // The password value is used only when a user name is present; with no user name
                // it becomes empty.
                strPasswordWithSlash = string.IsNullOrEmpty(this.m_strUserName) ? string.Empty : GetEscapeString(this.m_strPassword);

                switch (this.m_enmAuthenticationType)
                {
                    case AuthenticationType.SQLServer:
                        strArguments += " /server:\"" + GetEscapeString(this.m_strServerName) + "\"";
                        strArguments += " /user:" + GetEscapeString(this.m_strUserName);
                        strArguments += " /password:" + strPasswordWithSlash;
                        strArguments += " /database:\"" + GetEscapeString(this.Database) + "\"";
                        break;
                    case AuthenticationType.Windows:

                        strArguments += " /server:\"" + GetEscapeString(this.m_strServerName) + "\"";
                        strArguments += " /user:" + GetEscapeString(this.m_strUserName);

                        if (!string.IsNullOrEmpty(this.m_strPassword))
                            strArguments += " /password:" + strPasswordWithSlash;

                        strArguments += " /database:\"" + GetEscapeString(this.Database) + "\"";
                        break;
                }
                
                return strArguments;
            }
            else
            {
                if (this.ConnectionOption == SqlMetalConnectionOptions.ConnectionString)
                {
                    // For example, Data Source=x;Initial Catalog=y has a space and is wrapped in
                    // quotes, while server=x;database=y stays bare.
                    if (this.m_strConnectionString.Contains(" "))
                        return " /conn:\"" + GetEscapeString(this.m_strConnectionString) + "\"";
                    else
                        return " /conn:" + GetEscapeString(this.m_strConnectionString);
                }
                else
                {
                    return " \"" + GetEscapeString(this.m_strInputFile) + "\"";
                }
            }
        }

        /// <summary>
        /// Each checked option adds its switch in the fixed order functions, sprocs, views; with
        /// none checked the result is empty.
        /// </summary>
        private string GetExtractionArguments()
        {
            string str;

            str = string.Empty;

            if (this.m_blnIncludeDatabaseFunctions)
                str += " /functions";

            if (this.m_blnIncludeDatabaseStoredProcedure)
                str += " /sprocs";

            if (this.m_blnIncludeDatabaseViews)
                str += " /views";

            return str;
        }

        /// <summary>
        /// Preview-only emits the bare /dbml switch with no file name; otherwise the quoted path.
        /// With DBML output off nothing is added, even if a path is stored.
        /// </summary>
        private string GetIntermediateArguments()
        {
            if (this.IsDbmlOutputFile)
            {
                if (this.IsDbmlPreview)
                    return " /dbml";
                else
                    return " /dbml:\"" + GetEscapeString(this.m_strDbmlOutputFile) + "\"";
            }

            return string.Empty;
        }

        /// <summary>
        /// Same shape as the DBML fragment: bare /code for preview, otherwise the quoted path, and
        /// nothing when code output is off.
        /// </summary>
        private string GetCodeGenerationArguments()
        {
            if (this.IsCodeOutputFile)
            {
                if (this.IsCodePreview)
                    return " /code";
                else
                    return " /code:\"" + GetEscapeString(this.m_strCodeOutputFile) + "\"";
            }

            return string.Empty;
        }

        /// <summary>
        /// Depends only on IsMapOutputFile; the path is always quoted.
        /// </summary>
        private string GetMappingArguments()
        {
            if (this.IsMapOutputFile)
                return " /map:\"" + GetEscapeString(this.m_strMapOutputFile) + "\"";

            return string.Empty;
        }

        /// <summary>
        /// The namespace, context and base class are always emitted unquoted and may be empty, as
        /// in /namespace: with nothing after it. Default language and default serialization add no
        /// switch.
        /// </summary>
        private string GetMiscellaneousArguments()
        {
            string str;

            str = " /namespace:" + GetEscapeString(this.m_strNameSpace);
            str += " /context:" + GetEscapeString(this.m_strDataContext);
            str += " /entitybase:" + GetEscapeString(this.m_strBaseClass);

            switch (this.m_enmLanguage)
            {
                case Language.CSharp:
                    str += " /language:csharp";
                    break;
                case Language.VBDotNet:
                    str += " /language:vbdotnet";
                    break;
            }

            switch (this.m_enmSerialzation)
            {
                case Serialzation.None:
                    str += " /serialization:none";
                    break;
                case Serialzation.Unidirectional:
                    str += " /serialization:unidirectional";
                    break;
            }

            if (this.m_blnIsPuralize == false)
                str += " /pluralize:false";
            else
                str += " /pluralize";

            return str;
        }

        /// <summary>
        /// Connection-string and input-file runs never get /timeout, whatever the stored value.
        /// </summary>
        private string GetMetaDataOptionArguments()
        {
            String strTimeOut;

            strTimeOut = string.Empty;

            if (this.ConnectionOption == SqlMetalConnectionOptions.Database)
            {
                if (this.IsDefaultTimeOut == false)
                    strTimeOut = " /timeout:" + m_intTimeOut;
            }

            return strTimeOut;
        }

        /// <summary>
        /// Null becomes empty; each double quote gains a backslash in front, so the value my"db
        /// becomes my\"db.
        /// </summary>
        private string GetEscapeString(string strString)
        {
            if (strString == null)
                return string.Empty;

            return strString.Replace("\"", "\\\"");
        }

        #endregion

        
    }

    /// <summary>
    /// The form maps radio buttons to these members by explicit branches, not by position.
    /// XmlSerializer stores the member names, so renaming a member breaks existing project files.
    /// </summary>
    public enum SqlMetalConnectionOptions
    {
        Database,
        ConnectionString,
        InputFile
    }

    /// <summary>
    /// Default emits no /language switch.
    /// </summary>
    public enum Language
    {
        Default,
        CSharp,
        VBDotNet
    }

    /// <summary>
    /// Default emits no /serialization switch.
    /// </summary>
    public enum Serialzation
    {
        Default,
        None,
        Unidirectional
    }
}
