/*
 * Reads and writes tb_associada rows in MySQL. Each method opens its own connection inside a using
 * block, builds SQL text, binds values as @-parameters and closes the connection in finally. Reads
 * go through MontarComandoSqlSelect and map each row onto an EmpresaAssociada. Inserts and updates
 * pair MontarComandoSqlInsert or MontarComandoSqlUpdate with AdicionarParametros, which must bind
 * every parameter name the built text uses. Deactivation sets fg_excluido = 1 instead of deleting,
 * and every select filters on that flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using System.Text;
using Cyvenex.DataModel;

namespace Cyvenex.DataAccess
{
    class EmpresaAssociadaDAL
    {
        /// <summary>
        /// Stores the default connection string.
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// Private, so the class can only be built with a connection string, which each method uses
        /// to open a new connection.
        /// </summary>
        private EmpresaAssociadaDAL()
        {
        }

        internal EmpresaAssociadaDAL(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Passar no parametro o código da empresa a ser inativada.
        /// </summary>
        internal void DesativarEmpresaAssociada(string _codAssociada)
        {
            // Deactivation keeps the row and changes only fg_excluido and dt_alteracao. The
            // timestamp is the web server's local time, written as a quoted literal in yyyy/MM/dd
            // HH:mm form, so seconds are dropped.
            string cmdText = "Update tb_associada " +
                             "set dt_alteracao = '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "', " +
                             "fg_excluido = 1 " +
                             "WHERE (cd_associada = @cd_associada)";

            using (MySqlConnection connection = new MySqlConnection(_connectionString))
            {
                MySqlCommand command = new MySqlCommand(cmdText, connection);
                command.CommandType = CommandType.Text;
                // The code is bound as a parameter. A code that matches no row updates nothing and
                // raises no error.
                command.Parameters.AddWithValue("@cd_associada", _codAssociada);
                try
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                catch (MySqlException ex)
                {
                    // Each catch here throws a new plain Exception carrying only the original
                    // message, so callers see neither the MySqlException type nor the original
                    // stack trace.
                    throw new Exception(ex.Message);
                }
                catch (InvalidOperationException ex)
                {
                    throw new Exception(ex.Message);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    // The finally block runs whether the statement succeeds or fails, and the
                    // using block then disposes the connection.
                    connection.Close();
                }
            }
        }

        internal List<EmpresaAssociada> ObterEmpresasAssociadas(string _idAssociado, List<string> _colunasPesquisa,
                                                                string _conteudoPesquisa, string _ordenarPor, bool _fg_excluido)
        {
            List<EmpresaAssociada> listaDeAssociados = new List<EmpresaAssociada>();

            // The built text references @cd_associada only when an id is given and
            // @conteudoPesquisa only when search columns survive filtering. Both parameters are
            // still added below.
            string cmdText = MontarComandoSqlSelect(_idAssociado, _colunasPesquisa, _conteudoPesquisa, _ordenarPor, _fg_excluido);

            using (MySqlConnection connection = new MySqlConnection(_connectionString))
            {
                MySqlCommand command = new MySqlCommand(cmdText, connection);
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@cd_associada", _idAssociado);
                // A null search text is bound as empty, so LIKE CONCAT('%', '', '%') matches every
                // non-null value in the searched columns.
                command.Parameters.AddWithValue("@conteudoPesquisa", _conteudoPesquisa ?? string.Empty);
                try
                {
                    connection.Open();

                    MySqlDataReader dr = command.ExecuteReader();

                    // With no rows the loop is skipped, and an empty list is returned, never null.
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            EmpresaAssociada associada = new EmpresaAssociada();
                            // Each column is copied only when it is not DBNull. A NULL leaves the
                            // model default in place, such as an empty string for text or null for
                            // the code and DDD numbers.
                            if (!Convert.IsDBNull(dr["cd_associada"]))
                            {
                                associada.cd_associada = Convert.ToInt32(dr["cd_associada"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_razao_social"]))
                            {
                                associada.ds_razao_social = Convert.ToString(dr["ds_razao_social"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_nome_fantasia"]))
                            {
                                associada.ds_nome_fantasia = Convert.ToString(dr["ds_nome_fantasia"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_endereco_1"]))
                            {
                                associada.ds_endereco_1 = Convert.ToString(dr["ds_endereco_1"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_endereco_2"]))
                            {
                                associada.ds_endereco_2 = Convert.ToString(dr["ds_endereco_2"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_ddd_fone_1"]))
                            {
                                // DDD columns go through Convert.ToInt32, so a stored value must
                                // fit in an int.
                                associada.ds_ddd_fone_1 = Convert.ToInt32(dr["ds_ddd_fone_1"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_fone_1"]))
                            {
                                associada.ds_fone_1 = Convert.ToString(dr["ds_fone_1"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_ddd_fax_1"]))
                            {
                                associada.ds_ddd_fax_1 = Convert.ToInt32(dr["ds_ddd_fax_1"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_fax_1"]))
                            {
                                associada.ds_fax_1 = Convert.ToString(dr["ds_fax_1"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_ddd_fone_2"]))
                            {
                                associada.ds_ddd_fone_2 = Convert.ToInt32(dr["ds_ddd_fone_2"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_fone_2"]))
                            {
                                associada.ds_fone_2 = Convert.ToString(dr["ds_fone_2"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_ddd_fax_2"]))
                            {
                                associada.ds_ddd_fax_2 = Convert.ToInt32(dr["ds_ddd_fax_2"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_fax_2"]))
                            {
                                associada.ds_fax_2 = Convert.ToString(dr["ds_fax_2"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_site"]))
                            {
                                associada.ds_site = Convert.ToString(dr["ds_site"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_email"]))
                            {
                                associada.ds_email = Convert.ToString(dr["ds_email"]);
                            }
                            if (!Convert.IsDBNull(dr["dt_alteracao"]))
                            {
                                associada.dt_alteracao = Convert.ToDateTime(dr["dt_alteracao"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_url_logo"]))
                            {
                                associada.ds_url_logo = Convert.ToString(dr["ds_url_logo"]);
                            }
                            if (!Convert.IsDBNull(dr["ds_area"]))
                            {
                                // ds_area stays in its raw '|'-separated form here.
                                // EmpresaAssociadaBO derives the Segmento flags from it
                                // afterwards.
                                associada.ds_area = Convert.ToString(dr["ds_area"]);
                            }
                            listaDeAssociados.Add(associada);
                        }
                    }
                }
                catch (MySqlException)
                {
                    // Unlike the write methods, these catches rethrow with throw;, keeping the
                    // original exception type and stack trace.
                    throw;
                }
                catch (InvalidOperationException)
                {
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    connection.Close();
                }
            }

            return listaDeAssociados;
        }

        internal void InserirEmpresaAssociada(EmpresaAssociada _associada)
        {
            // The column list depends on which DDD values are set, while AdicionarParametros binds
            // all of them.
            string cmdText = MontarComandoSqlInsert(_associada);

            using (MySqlConnection connection = new MySqlConnection(_connectionString))
            {
                MySqlCommand command = new MySqlCommand(cmdText, connection);
                command.CommandType = CommandType.Text;
                AdicionarParametros(command, _associada);
                try
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                catch (MySqlException ex)
                {
                    throw new Exception(ex.Message);
                }
                catch (InvalidOperationException ex)
                {
                    throw new Exception(ex.Message);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        internal void AtualizarEmpresaAssociada(EmpresaAssociada _associada)
        {
            // The update leaves out null DDDs and an empty ds_url_logo, so those columns keep
            // their stored values. fg_excluido is bound but never set by the update; deactivation
            // goes through DesativarEmpresaAssociada.
            string cmdText = MontarComandoSqlUpdate(_associada);

            using (MySqlConnection connection = new MySqlConnection(_connectionString))
            {
                MySqlCommand command = new MySqlCommand(cmdText, connection);
                command.CommandType = CommandType.Text;
                AdicionarParametros(command, _associada);
                try
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                }
                catch (MySqlException ex)
                {
                    throw new Exception(ex.Message);
                }
                catch (InvalidOperationException ex)
                {
                    throw new Exception(ex.Message);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Binds every value that either the insert or the update may reference. Null strings
        /// become empty strings, so text columns receive '' rather than NULL. DDDs go in as
        /// nullable ints, and the bool flag as 1 or 0, so true binds 1.
        /// </summary>
        private void AdicionarParametros(MySqlCommand command, EmpresaAssociada _associada)
        {
            command.Parameters.AddWithValue("@ds_razao_social", _associada.ds_razao_social ?? string.Empty);
            command.Parameters.AddWithValue("@ds_nome_fantasia", _associada.ds_nome_fantasia ?? string.Empty);
            command.Parameters.AddWithValue("@ds_endereco_1", _associada.ds_endereco_1 ?? string.Empty);
            command.Parameters.AddWithValue("@ds_endereco_2", _associada.ds_endereco_2 ?? string.Empty);
            // A null DDD is still added here. The builders leave its column out of the SQL in that
            // case, so the bound value goes unused.
            command.Parameters.AddWithValue("@ds_ddd_fone_1", _associada.ds_ddd_fone_1);
            command.Parameters.AddWithValue("@ds_fone_1", _associada.ds_fone_1 ?? string.Empty);
            command.Parameters.AddWithValue("@ds_ddd_fax_1", _associada.ds_ddd_fax_1);
            command.Parameters.AddWithValue("@ds_fax_1", _associada.ds_fax_1 ?? string.Empty);
            command.Parameters.AddWithValue("@ds_ddd_fone_2", _associada.ds_ddd_fone_2);
            command.Parameters.AddWithValue("@ds_fone_2", _associada.ds_fone_2 ?? string.Empty);
            command.Parameters.AddWithValue("@ds_ddd_fax_2", _associada.ds_ddd_fax_2);
            command.Parameters.AddWithValue("@ds_fax_2", _associada.ds_fax_2 ?? string.Empty);
            command.Parameters.AddWithValue("@ds_site", _associada.ds_site ?? string.Empty);
            command.Parameters.AddWithValue("@ds_email", _associada.ds_email ?? string.Empty);
            command.Parameters.AddWithValue("@ds_url_logo", _associada.ds_url_logo ?? string.Empty);
            command.Parameters.AddWithValue("@ds_area", _associada.ds_area ?? string.Empty);
            command.Parameters.AddWithValue("@fg_excluido", _associada.fg_excluido ? 1 : 0);
        }

        /// <summary>
        /// Builds an UPDATE with one clause per line. Every clause after the first starts with a
        /// comma, so ds_razao_social must stay first. dt_alteracao is set to the current local time
        /// as a quoted literal.
        /// </summary>
        private string MontarComandoSqlUpdate(EmpresaAssociada _associada)
        {
            StringBuilder cmdText = new StringBuilder();

            string aspas = "'";

            cmdText.AppendLine("Update tb_associada Set ");

            cmdText.AppendLine("ds_razao_social = @ds_razao_social");

            cmdText.AppendLine(",ds_nome_fantasia = @ds_nome_fantasia");

            cmdText.AppendLine(",ds_endereco_1 = @ds_endereco_1");

            cmdText.AppendLine(",ds_endereco_2 = @ds_endereco_2");

            // Null DDDs are left out of the SET list and keep their stored value. For example,
            // with only ds_ddd_fone_1 = 11 set, the other three DDD columns stay unchanged.
            if (_associada.ds_ddd_fone_1 != null)
                cmdText.AppendLine(",ds_ddd_fone_1 = @ds_ddd_fone_1");

            cmdText.AppendLine(",ds_fone_1 = @ds_fone_1");

            if (_associada.ds_ddd_fax_1 != null)
                cmdText.AppendLine(",ds_ddd_fax_1 = @ds_ddd_fax_1");

            cmdText.AppendLine(",ds_fax_1 = @ds_fax_1");

            if (_associada.ds_ddd_fone_2 != null)
                cmdText.AppendLine(",ds_ddd_fone_2 = @ds_ddd_fone_2");

            cmdText.AppendLine(",ds_fone_2 = @ds_fone_2");

            if (_associada.ds_ddd_fax_2 != null)
                cmdText.AppendLine(",ds_ddd_fax_2 = @ds_ddd_fax_2");

            cmdText.AppendLine(",ds_fax_2 = @ds_fax_2");

            cmdText.AppendLine(",ds_site = @ds_site");

            cmdText.AppendLine(",ds_email = @ds_email");

            cmdText.AppendLine(",dt_alteracao = " + aspas + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + aspas);

            // The logo column is written only when a non-empty URL is given, so an update without
            // a new logo keeps the old one.
            if (!string.IsNullOrEmpty(_associada.ds_url_logo))
                cmdText.AppendLine(",ds_url_logo = @ds_url_logo");
            
            cmdText.AppendLine(",ds_area = @ds_area");

            // cd_associada must be set, because its decimal text goes straight into the WHERE
            // clause. For example, 42 gives "Where cd_associada = 42".
            cmdText.AppendLine("Where cd_associada = " + Convert.ToString(_associada.cd_associada));

            return cmdText.ToString();
        }

        /// <summary>
        /// Builds an INSERT whose column list and value list must line up one to one. Each optional
        /// DDD is tested twice with the same condition, once per list, so a change to one test must
        /// be mirrored in the other or the counts differ.
        /// </summary>
        private string MontarComandoSqlInsert(EmpresaAssociada _associada)
        {
            StringBuilder cmdText = new StringBuilder();

            string virgula = ",";

            string aspas = "'";

            cmdText.AppendLine("Insert Into tb_associada ");

            cmdText.AppendLine("(");

            cmdText.AppendLine("ds_razao_social");

            cmdText.AppendLine(",ds_nome_fantasia");

            cmdText.AppendLine(",ds_endereco_1");

            cmdText.AppendLine(",ds_endereco_2");

            // For example, with ds_ddd_fone_1 = 11 and the other DDDs null, only ds_ddd_fone_1
            // joins this column list and only @ds_ddd_fone_1 joins the values below. The omitted
            // DDD columns get the table's default.
            if (_associada.ds_ddd_fone_1 != null)
                cmdText.AppendLine(",ds_ddd_fone_1");

            cmdText.AppendLine(",ds_fone_1");

            if (_associada.ds_ddd_fax_1 != null)
                cmdText.AppendLine(",ds_ddd_fax_1");

            cmdText.AppendLine(",ds_fax_1");

            if (_associada.ds_ddd_fone_2 != null)
                cmdText.AppendLine(",ds_ddd_fone_2");

            cmdText.AppendLine(",ds_fone_2");

            if (_associada.ds_ddd_fax_2 != null)
                cmdText.AppendLine(",ds_ddd_fax_2");

            cmdText.AppendLine(",ds_fax_2");

            cmdText.AppendLine(",ds_site");

            cmdText.AppendLine(",ds_email");

            cmdText.AppendLine(",dt_alteracao");

            cmdText.AppendLine(",ds_url_logo");

            cmdText.AppendLine(",ds_area");

            // cd_associada is not listed, so the database supplies it. fg_excluido comes from the
            // model and is false by default, which inserts 0.
            cmdText.AppendLine(",fg_excluido");

            cmdText.AppendLine(")");

            cmdText.AppendLine("Values");

            cmdText.AppendLine("(");
            
            cmdText.AppendLine("@ds_razao_social");

            cmdText.AppendLine(virgula + "@ds_nome_fantasia");

            cmdText.AppendLine(virgula + "@ds_endereco_1");

            cmdText.AppendLine(virgula + "@ds_endereco_2");

            if (_associada.ds_ddd_fone_1 != null)
                cmdText.AppendLine(virgula + "@ds_ddd_fone_1");

            cmdText.AppendLine(virgula + "@ds_fone_1");

            if (_associada.ds_ddd_fax_1 != null)
                cmdText.AppendLine(virgula + "@ds_ddd_fax_1");

            cmdText.AppendLine(virgula + "@ds_fax_1");

            if (_associada.ds_ddd_fone_2 != null)
                cmdText.AppendLine(virgula + "@ds_ddd_fone_2");

            cmdText.AppendLine(virgula + "@ds_fone_2");

            if (_associada.ds_ddd_fax_2 != null)
                cmdText.AppendLine(virgula + "@ds_ddd_fax_2");

            cmdText.AppendLine(virgula + "@ds_fax_2");

            cmdText.AppendLine(virgula + "@ds_site");

            cmdText.AppendLine(virgula + "@ds_email");

            // This value slot lines up with dt_alteracao in the column list and receives the
            // current local time as a literal.
            cmdText.AppendLine(virgula + aspas + DateTime.Now.ToString("yyyy/MM/dd HH:mm") + aspas);

            cmdText.AppendLine(virgula + "@ds_url_logo");

            cmdText.AppendLine(virgula + "@ds_area");

            cmdText.AppendLine(virgula + "@fg_excluido");

            cmdText.AppendLine(")");

            return cmdText.ToString();
        }

        /// <summary>
        /// Builds the SELECT for ObterEmpresasAssociadas. Filters are added in a fixed order: the
        /// id match, then one parenthesised group of LIKE tests OR-ed across the search columns,
        /// then the fg_excluido flag. The first filter is introduced by Where and later ones by
        /// And, and an optional Order By comes last.
        /// </summary>
        private string MontarComandoSqlSelect(string _idAssociado, List<string> _colunasPesquisa, string _conteudoPesquisa, string _ordenarPor, bool _fg_excluido)
        {
            StringBuilder cmdSql = new StringBuilder();
            StringBuilder cmdColPesq = new StringBuilder();
            
            string _whereCmd = " Where ";
            string _andCmd = " And ";
            string _orCmd = " Or ";
            string _likeCmd = " Like CONCAT('%', ";
            string _closeLikeCmd = ", '%') ";
            string _orderByCmd = " Order By ";
            // Evaluates to "1 " or "0 ", so a call returns either only deactivated rows or only
            // active ones, never both.
            string _fgExcluido = (Convert.ToString(_fg_excluido ? 1 : 0) + " ");

            // A search column name is kept only when it is made wholly of letters, digits or
            // underscores. Nulls and names with spaces or dots are dropped without error, and if
            // every name is dropped no search group is added.
            if (_colunasPesquisa != null)
            {
                List<string> colunasValidas = new List<string>();
                foreach (string coluna in _colunasPesquisa)
                {
                    if (coluna != null && Regex.IsMatch(coluna, @"^\w+$"))
                        colunasValidas.Add(coluna);
                }
                _colunasPesquisa = colunasValidas;
            }

            cmdSql.AppendLine("Select ");

            cmdSql.AppendLine("cd_associada ");

            cmdSql.AppendLine(",ds_razao_social ");

            cmdSql.AppendLine(",ds_nome_fantasia ");

            cmdSql.AppendLine(",ds_endereco_1 ");

            cmdSql.AppendLine(",ds_endereco_2 ");

            cmdSql.AppendLine(",ds_ddd_fone_1 ");

            cmdSql.AppendLine(",ds_fone_1 ");

            cmdSql.AppendLine(",ds_ddd_fax_1 ");

            cmdSql.AppendLine(",ds_fax_1 ");

            cmdSql.AppendLine(",ds_ddd_fone_2 ");

            cmdSql.AppendLine(",ds_fone_2 ");

            cmdSql.AppendLine(",ds_ddd_fax_2 ");

            cmdSql.AppendLine(",ds_fax_2 ");

            cmdSql.AppendLine(",ds_site ");

            cmdSql.AppendLine(",ds_email ");

            cmdSql.AppendLine(",dt_alteracao ");

            cmdSql.AppendLine(",ds_url_logo ");

            cmdSql.AppendLine(",ds_area ");

            cmdSql.AppendLine(",fg_excluido ");

            cmdSql.AppendLine(" From tb_associada ");

            // A null or empty id adds no id filter, so the query covers all rows with the
            // requested flag.
            if (!string.IsNullOrEmpty(_idAssociado))
            {
                cmdSql.AppendLine(_whereCmd + " cd_associada = @cd_associada");
            }

            if (_colunasPesquisa != null && _colunasPesquisa.Count > 0)
            {
                for (int i = 0; i < _colunasPesquisa.Count; i++)
                {
                    // The test looks only at cmdSql, which holds a Where at this point only when
                    // the id filter was added, since cmdColPesq is appended after the loop. The
                    // first column opens the group with Where or And, later columns add Or, and
                    // the last closes the parenthesis; a single column does both in one pass. For
                    // example, id "5" with ds_razao_social and ds_email gives "Where cd_associada
                    // = @cd_associada And ( ds_razao_social Like CONCAT('%', @conteudoPesquisa,
                    // '%') Or ds_email Like … )".
                    if (!cmdSql.ToString().Contains(_whereCmd) && i == 0)
                        cmdColPesq.AppendLine(_whereCmd
                                              + " ( " + _colunasPesquisa[i]
                                              + _likeCmd + "@conteudoPesquisa" + _closeLikeCmd);
                    else if (cmdSql.ToString().Contains(_whereCmd) && i == 0)
                        cmdColPesq.AppendLine(_andCmd
                                              + " ( " + _colunasPesquisa[i]
                                              + _likeCmd + "@conteudoPesquisa" + _closeLikeCmd);
                    else
                        cmdColPesq.AppendLine(_orCmd
                                              + _colunasPesquisa[i]
                                              + _likeCmd + "@conteudoPesquisa" + _closeLikeCmd);

                    if (i == _colunasPesquisa.Count - 1)
                        cmdColPesq.AppendLine(" ) ");
                }
            }

            cmdSql.AppendLine(cmdColPesq.ToString());

            // Contains now also sees a Where from the search group. So the flag filter joins with
            // And whenever any earlier filter exists, and otherwise opens the clause itself.
            if (cmdSql.ToString().Contains(_whereCmd))
                cmdSql.AppendLine(_andCmd + " fg_excluido = " + _fgExcluido);
            else
                cmdSql.AppendLine(_whereCmd + " fg_excluido = " + _fgExcluido);

            // The sort text is used only when it contains nothing but letters, digits,
            // underscores, whitespace, commas and dots, such as "ds_razao_social, cd_associada" or
            // "ds_email desc". Anything else, such as text with a semicolon or quote, drops the
            // Order By without error.
            if (!string.IsNullOrEmpty(_ordenarPor) && Regex.IsMatch(_ordenarPor, @"^[\w\s,\.]+$"))
                cmdSql.AppendLine(_orderByCmd + _ordenarPor);

            return cmdSql.ToString();
        }
    }
}
