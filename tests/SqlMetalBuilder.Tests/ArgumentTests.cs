/*
 * Pins down the exact command line that SqlMetal.GetArguments builds from a SqlMetal object's
 * properties, switch by switch. Two helpers build a base object, either a database source or
 * another source. Each test changes a few properties and compares the whole string, so every
 * expected value carries the NAMES and PLURALIZE tails that the base settings produce. The last
 * test checks that GetExeLocation expands the placeholder in the configured location.
 */
using System;
using Xunit;

namespace SqlMetalBuilder.Tests
{
    /// <summary>
    /// The rules of SqlMetal.GetArguments, on which Build and Export rest, and the SqlMetal.exe
    /// location that they start.
    /// </summary>
    public class ArgumentTests
    {
        /// <summary>
        /// Written for every project, even with empty values.
        /// </summary>
        private const string NAMES = " /namespace: /context: /entitybase:";

        /// <summary>
        /// Follows the language and serialization switches when pluralization is on, as in the
        /// projects below.
        /// </summary>
        private const string PLURALIZE = " /pluralize";

        /// <summary>
        /// Base object for every test: a database source on server srv with the given login,
        /// pluralization on and the default timeout, so no /timeout switch is written unless a test
        /// turns the default off.
        /// </summary>
        private static SqlMetal Database(AuthenticationType enmAuthentication, string strUser, string strPassword)
        {
            SqlMetal objSqlMetal = new SqlMetal();

            objSqlMetal.ConnectionOption = SqlMetalConnectionOptions.Database;
            objSqlMetal.AuthenticationType = enmAuthentication;
            objSqlMetal.ServerName = "srv";
            objSqlMetal.UserName = strUser;
            objSqlMetal.Password = strPassword;
            objSqlMetal.Database = "Northwind";
            objSqlMetal.IsPuralize = true;
            objSqlMetal.IsDefaultTimeOut = true;
            return objSqlMetal;
        }

        /// <summary>
        /// Starts from the database object and switches the source. ConnectionString and InputFile
        /// both get the same value, and the expected strings show only the chosen source's value.
        /// </summary>
        private static SqlMetal Source(SqlMetalConnectionOptions enmOption, string strValue)
        {
            SqlMetal objSqlMetal = Database(AuthenticationType.SQLServer, "sa", "pw");

            objSqlMetal.ConnectionOption = enmOption;
            objSqlMetal.ConnectionString = strValue;
            objSqlMetal.InputFile = strValue;
            // A non-default 30 second timeout is set here so that the tests below show it is left
            // out for any source other than a database.
            objSqlMetal.IsDefaultTimeOut = false;
            objSqlMetal.TimeOut = 30;
            return objSqlMetal;
        }

        /// <summary>
        /// Server and database are always quoted, user and password never. With SQL Server
        /// authentication both login switches appear, and an empty user name empties the password
        /// too. With Windows authentication the password switch appears only next to a user name,
        /// as the third and fourth rows differ.
        /// </summary>
        [Theory]
        [InlineData(AuthenticationType.SQLServer, "sa", "pw", " /server:\"srv\" /user:sa /password:pw /database:\"Northwind\"")]
        [InlineData(AuthenticationType.SQLServer, "", "pw", " /server:\"srv\" /user: /password: /database:\"Northwind\"")]
        [InlineData(AuthenticationType.Windows, "", "", " /server:\"srv\" /user: /database:\"Northwind\"")]
        [InlineData(AuthenticationType.Windows, "dom", "pw", " /server:\"srv\" /user:dom /password:pw /database:\"Northwind\"")]
        public void DatabaseSwitchesFollowTheAuthentication(AuthenticationType enmAuthentication, string strUser, string strPassword, string strExpected)
        {
            Assert.Equal(strExpected + NAMES + PLURALIZE, Database(enmAuthentication, strUser, strPassword).GetArguments());
        }

        /// <summary>
        /// A connection string is quoted only when it holds a space, as the first two rows show. An
        /// input file path is always quoted and written with no switch name before it.
        /// </summary>
        [Theory]
        [InlineData(SqlMetalConnectionOptions.ConnectionString, "Server=.;Database=Db", " /conn:Server=.;Database=Db")]
        [InlineData(SqlMetalConnectionOptions.ConnectionString, "Data Source=.;Initial Catalog=Db", " /conn:\"Data Source=.;Initial Catalog=Db\"")]
        [InlineData(SqlMetalConnectionOptions.InputFile, "C:\\Data\\North.mdf", " \"C:\\Data\\North.mdf\"")]
        public void OtherSourcesWriteNoServerAndNoTimeOut(SqlMetalConnectionOptions enmOption, string strValue, string strExpected)
        {
            Assert.Equal(strExpected + NAMES + PLURALIZE, Source(enmOption, strValue).GetArguments());
        }

        [Fact]
        public void DoubleQuotesInValuesAreEscaped()
        {
            SqlMetal objSqlMetal = Database(AuthenticationType.SQLServer, "s\"a", "p\"w");

            objSqlMetal.ServerName = "my \"srv\"";
            objSqlMetal.Database = "North\"wind";

            // Each double quote inside a value becomes backslash-quote, whether the value is
            // wrapped in quotes (server, database) or not (user, password).
            Assert.Equal(" /server:\"my \\\"srv\\\"\" /user:s\\\"a /password:p\\\"w /database:\"North\\\"wind\"" + NAMES + PLURALIZE, objSqlMetal.GetArguments());
            // This connection string holds a space, so it is wrapped in quotes and its inner
            // quotes are escaped as well.
            Assert.Equal(" /conn:\"Data Source=\\\"x y\\\"\"" + NAMES + PLURALIZE, Source(SqlMetalConnectionOptions.ConnectionString, "Data Source=\"x y\"").GetArguments());
        }

        /// <summary>
        /// A preview flag writes the bare switch with no file name. Map is written whenever its
        /// flag is set, even without code output. The order is always dbml, code, map.
        /// </summary>
        [Theory]
        [InlineData(true, false, false, false, false, " /dbml:\"north.dbml\"")]
        [InlineData(true, true, false, false, false, " /dbml")]
        [InlineData(false, false, true, false, false, " /code:\"north.cs\"")]
        [InlineData(false, false, true, true, false, " /code")]
        [InlineData(false, false, true, false, true, " /code:\"north.cs\" /map:\"north.map\"")]
        [InlineData(false, false, false, false, true, " /map:\"north.map\"")]
        [InlineData(true, false, true, false, false, " /dbml:\"north.dbml\" /code:\"north.cs\"")]
        public void OutputSwitchesFollowTheOutputChoices(bool blnDbml, bool blnDbmlPreview, bool blnCode, bool blnCodePreview, bool blnMap, string strExpected)
        {
            // An input-file source gives the short quoted prefix "a.dbml" and no server, login or
            // timeout switches to mix into the expected string.
            SqlMetal objSqlMetal = Source(SqlMetalConnectionOptions.InputFile, "a.dbml");

            objSqlMetal.IsDbmlOutputFile = blnDbml;
            objSqlMetal.IsDbmlPreview = blnDbmlPreview;
            objSqlMetal.DbmlOutputFile = "north.dbml";
            objSqlMetal.IsCodeOutputFile = blnCode;
            objSqlMetal.IsCodePreview = blnCodePreview;
            objSqlMetal.CodeOutputFile = "north.cs";
            objSqlMetal.IsMapOutputFile = blnMap;
            objSqlMetal.MapOutputFile = "north.map";

            Assert.Equal(" \"a.dbml\"" + strExpected + NAMES + PLURALIZE, objSqlMetal.GetArguments());
        }

        /// <summary>
        /// A default language or serialization writes no switch at all. Pluralization is always
        /// written, as /pluralize:false when it is off.
        /// </summary>
        [Theory]
        [InlineData(Language.CSharp, Serialzation.None, true, " /language:csharp /serialization:none /pluralize")]
        [InlineData(Language.VBDotNet, Serialzation.Unidirectional, true, " /language:vbdotnet /serialization:unidirectional /pluralize")]
        [InlineData(Language.Default, Serialzation.Default, false, " /pluralize:false")]
        public void LanguageAndSerializationWriteASwitchUnlessDefaultAndPluralizeAlwaysDoes(Language enmLanguage, Serialzation enmSerialization, bool blnPluralize, string strExpected)
        {
            SqlMetal objSqlMetal = Source(SqlMetalConnectionOptions.InputFile, "a.dbml");

            objSqlMetal.enmLanguage = enmLanguage;
            objSqlMetal.enmSerialzation = enmSerialization;
            objSqlMetal.IsPuralize = blnPluralize;

            Assert.Equal(" \"a.dbml\"" + NAMES + strExpected, objSqlMetal.GetArguments());
        }

        [Fact]
        public void AllGroupsComeInTheirFixedOrderWithTheTimeOutLast()
        {
            // Windows authentication with an empty user writes /user: and no /password:. The
            // namespace, context and entity base values go unquoted.
            SqlMetal objSqlMetal = Database(AuthenticationType.Windows, "", "");

            objSqlMetal.IncludeDatabaseFunctions = true;
            objSqlMetal.IncludeDatabaseStoredProcedure = true;
            objSqlMetal.IncludeDatabaseViews = true;
            objSqlMetal.IsCodeOutputFile = true;
            objSqlMetal.CodeOutputFile = "north.cs";
            objSqlMetal.IsMapOutputFile = true;
            objSqlMetal.MapOutputFile = "north.map";
            objSqlMetal.NameSpace = "Data";
            objSqlMetal.DataContext = "NorthContext";
            objSqlMetal.BaseClass = "EntityBase";
            objSqlMetal.enmLanguage = Language.CSharp;
            // Turning off the default timeout on a database source is what makes /timeout:45
            // appear, after every other switch.
            objSqlMetal.IsDefaultTimeOut = false;
            objSqlMetal.TimeOut = 45;

            Assert.Equal(" /server:\"srv\" /user: /database:\"Northwind\" /functions /sprocs /views /code:\"north.cs\" /map:\"north.map\"" +
                " /namespace:Data /context:NorthContext /entitybase:EntityBase /language:csharp /pluralize /timeout:45", objSqlMetal.GetArguments());
        }

        [Fact]
        public void TheExeLocationComesFromTheConfigWithItsPlaceholderReplaced()
        {
            // The tests' config holds <<current_path>>/SqlMetal.exe.
            Assert.Equal(Environment.CurrentDirectory + "/SqlMetal.exe", SqlMetal.GetExeLocation());
        }
    }
}
