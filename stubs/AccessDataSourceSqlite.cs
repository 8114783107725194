// Stand-in for the Access (Jet) engine, which Mono cannot open (its System.Data.OleDb is empty and
// Linux has no Jet). Web.config maps every <asp:AccessDataSource> to this class: it keeps the file
// that DataFile names, but reads and writes it as a SQLite database through Mono.Data.Sqlite.
using System;
using System.Data.Common;
using System.Web.UI.WebControls;
using Mono.Data.Sqlite;

namespace Cyvenex.Stubs
{
    public class AccessDataSourceSqlite : AccessDataSource
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // OLE DB binds the '?' placeholders by position; Mono.Data.Sqlite does the same for
            // parameters that have no name.
            Selecting += delegate (object sender, SqlDataSourceSelectingEventArgs args)
            {
                foreach (DbParameter parametro in args.Command.Parameters)
                    parametro.ParameterName = null;
            };
        }

        // Mono's SqlDataSourceView.LoadViewState restores the select parameters into a collection
        // that it has not created yet (NullReferenceException on postback): create it first.
        protected override void LoadViewState(object savedState)
        {
            ParameterCollection parametros = SelectParameters;
            base.LoadViewState(savedState);
        }

        protected override SqlDataSourceView CreateDataSourceView(string viewName)
        {
            return new SqlDataSourceView(this, viewName, Context);
        }

        protected override DbProviderFactory GetDbProviderFactory()
        {
            return SqliteFactory.Instance;
        }

        // Jet takes Windows paths: backslashes are read as '/'.
        public override string ConnectionString
        {
            get
            {
                string arquivo = DataFile.StartsWith("~") ? Context.Request.MapPath(DataFile) : DataFile;
                return "Data Source=" + arquivo.Replace('\\', '/');
            }
        }
    }
}
