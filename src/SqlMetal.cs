using System;
using System.Text;
using System.Configuration;

namespace SqlMetalBuilder
{
    [Serializable()]
    class SqlMetal
    {

        public SqlMetalConnectionOptions ConnectionOption;

        public AuthenticationType AuthenticationType;
        public bool IsServerNameDefault;
        public String ServerName;
        public String UserName;
        public String Password;
        public String Database;

        public String ConnectionString;

        public String InputFile;

        public String CodeOutputFile;
        public String MapOutputFile;
        public String DbmlOutputFile;

        public bool IsCodeOutputFile = false;
        public bool IsCodePreview = false;
        public bool IsMapOutputFile = false;
        public bool IsDbmlOutputFile = false;
        public bool IsDbmlPreview = false;

        public int TimeOut;
        public bool IsDefaultTimeOut;

        //options
        public String NameSpace;
        public String DataContext;
        public String BaseClass;
        public Language enmLanguage;
        public Serialzation enmSerialzation;
        public bool IsPuralize;
        public bool IncludeDatabaseStoredProcedure;
        public bool IncludeDatabaseViews;
        public bool IncludeDatabaseFunctions;


        public static String GetExeLocation()
        {
            return ConfigurationManager.AppSettings["SqlMetalFileLocation"];
        }

        /// <summary>
        /// Wraps a value in double quotes so the receiving process's command-line parser reads it
        /// back unchanged. For example, a\"b becomes "a\\\"b" and C:\dir\ becomes "C:\dir\\". A
        /// null value yields "".
        /// </summary>
        private static String QuoteArgument(String value)
        {
            StringBuilder sbQuoted = new StringBuilder("\"");
            int backslashes = 0;
            // Backslashes are only counted here. How many get written depends on what follows
            // them.
            foreach (char c in value ?? String.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // Backslashes before a quote are doubled, plus one more to escape the quote
                    // itself.
                    sbQuoted.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes not followed by a quote are literal and are emitted as they are.
                    sbQuoted.Append('\\', backslashes);
                }
                sbQuoted.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so they cannot escape the closing quote.
            sbQuoted.Append('\\', backslashes * 2);
            sbQuoted.Append('"');
            return sbQuoted.ToString();
        }

        /// <summary>
        /// Returns the switches, each with a leading space. Enum values named Default emit no
        /// switch, which leaves the tool's own default in effect.
        /// </summary>
        public String GetArguments()
        {
            StringBuilder sbArgument = new StringBuilder();

            if (this.ConnectionOption == SqlMetalConnectionOptions.Database)
            {
                // The server switch is omitted when the default server is chosen.
                if (!this.IsServerNameDefault)
                    sbArgument.Append(" /server:" + QuoteArgument(this.ServerName));
                // Only SQL Server authentication sends credentials. Windows authentication sends
                // none.
                if (this.AuthenticationType == AuthenticationType.SQLServer)
                {
                    sbArgument.Append(" /user:" + QuoteArgument(this.UserName));
                    sbArgument.Append(" /password:" + QuoteArgument(this.Password));
                }

                sbArgument.Append(" /database:" + QuoteArgument(this.Database));
            }
            else if (this.ConnectionOption == SqlMetalConnectionOptions.ConnectionString)
            {
                sbArgument.Append(" /conn:" + QuoteArgument(this.ConnectionString));
            }

            // The timeout switch is emitted only when the default timeout is not selected.
            if (!this.IsDefaultTimeOut)
            {
                sbArgument.Append(" /timeout:" + this.TimeOut.ToString());
            }

            // DBML output takes precedence, so code and map output are ignored whenever
            // IsDbmlOutputFile is set.
            if (this.IsDbmlOutputFile)
            {
                // Preview passes an empty file name instead of a path.
                if (this.IsDbmlPreview)
                    sbArgument.Append(" /dbml:\"\"");
                else
                    sbArgument.Append(" /dbml:\"" + this.DbmlOutputFile + "\"");
            }
            else if (this.IsCodeOutputFile)
            {
                if (this.IsCodePreview)
                    sbArgument.Append(" /code:\"\"");
                else
                {
                    sbArgument.Append(" /code:\"" + this.CodeOutputFile + "\"");
                    // A map file is only emitted alongside a real code file, never with a preview.
                    if (this.IsMapOutputFile)
                        sbArgument.Append(" /map:\"" + this.MapOutputFile + "\"");
                }
            }

            // Blank or whitespace-only names are treated as unset.
            if (this.NameSpace != null && this.NameSpace.Trim().Length != 0)
                sbArgument.Append(" /namespace:" + QuoteArgument(this.NameSpace));
            if (this.DataContext != null && this.DataContext.Trim().Length != 0)
                sbArgument.Append(" /context:" + QuoteArgument(this.DataContext));
            if (this.BaseClass != null && this.BaseClass.Trim().Length != 0)
                sbArgument.Append(" /entitybase:" + QuoteArgument(this.BaseClass));

            if (this.enmSerialzation == Serialzation.None)
                sbArgument.Append(" /serialization:None");
            else if (this.enmSerialzation == Serialzation.Unidirectional)
                sbArgument.Append(" /serialization:Unidirectional");

            if (this.enmLanguage == Language.CSharp)
                sbArgument.Append(" /language:csharp");
            else if (this.enmLanguage == Language.VBDotNet)
                sbArgument.Append(" /language:vb");

            if (this.IsPuralize)
                sbArgument.Append(" /pluralize");
            if (this.IncludeDatabaseViews)
                sbArgument.Append(" /views");
            if (this.IncludeDatabaseFunctions)
                sbArgument.Append(" /functions");
            if (this.IncludeDatabaseStoredProcedure)
                sbArgument.Append(" /sprocs");

            // The input file is a positional argument, so it is appended after all switches.
            if (this.ConnectionOption == SqlMetalConnectionOptions.InputFile)
            {
                sbArgument.Append(" \"" + this.InputFile + "\"");
            }

            return sbArgument.ToString();
        }

    }
}
