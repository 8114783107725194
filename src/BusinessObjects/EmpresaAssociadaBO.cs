/*
 * Sits between callers and EmpresaAssociadaDAL: each call builds a fresh DAL with the connection
 * string kept at construction and forwards to it. Reads also turn each row's ds_area codes into
 * the four Segmento flags before the list is returned.
 */
using System;
using System.Collections.Generic;
using Cyvenex.DataAccess;
using Cyvenex.DataModel;

namespace Cyvenex.BusinessObjects
{
    class EmpresaAssociadaBO
    {
        /// <summary>
        /// Stores the default connection string.
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// Private, so an instance can only be built with a connection string.
        /// </summary>
        private EmpresaAssociadaBO()
        {
        }

        internal EmpresaAssociadaBO(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Passar no parametro o código da empresa a ser inativada.
        /// </summary>
        internal void DesativarEmpresaAssociada(string _codAssociada)
        {
            EmpresaAssociadaDAL acoes = new EmpresaAssociadaDAL(_connectionString);
            acoes.DesativarEmpresaAssociada(_codAssociada);
        }

        /// <summary>
        /// Returns the DAL's list in the same order, after setting the Segmento flags on each item.
        /// When nothing matches, the result is an empty list.
        /// </summary>
        internal List<EmpresaAssociada> ObterEmpresasAssociadas(string _idAssociado, List<string> _colunasPesquisa,
                                                                string _conteudoPesquisa, string _ordenarPor, bool _fg_excluido)
        {
            EmpresaAssociadaDAL acoes = new EmpresaAssociadaDAL(_connectionString);
            var lista = acoes.ObterEmpresasAssociadas(_idAssociado, _colunasPesquisa, _conteudoPesquisa, _ordenarPor,
                                                      _fg_excluido);

            foreach (var item in lista)
            {
                PreencherPropriedadesAreas(item);
            }
            
            return lista;
        }

        internal void InserirEmpresaAssociada(EmpresaAssociada _associada)
        {
            EmpresaAssociadaDAL acoes = new EmpresaAssociadaDAL(_connectionString);
            acoes.InserirEmpresaAssociada(_associada);
        }

        internal void AtualizarEmpresaAssociada(EmpresaAssociada _associada)
        {
            EmpresaAssociadaDAL acoes = new EmpresaAssociadaDAL(_connectionString);
            acoes.AtualizarEmpresaAssociada(_associada);
        }
        
        /// <summary>
        /// Splits ds_area on '|' and maps each known code to a flag: "A" to SegmentoAromas, "F" to
        /// SegmentoFragancias, "OE" to SegmentoOleosEssenciais and "PQA" to
        /// SegmentoProdutosQuimicosAromaticos. Unknown codes and empty pieces match no case and are
        /// ignored. Flags are only ever set to true here. For example, "A|PQA" sets SegmentoAromas
        /// and SegmentoProdutosQuimicosAromaticos.
        /// </summary>
        private void PreencherPropriedadesAreas(EmpresaAssociada item)
        {
            string[] areasCol = item.ds_area.Split('|');

            for (int i = 0; i < areasCol.Length; i++)
            {
                switch (areasCol[i])
                {
                    case "A":
                        {
                            item.SegmentoAromas = true;
                            break;
                        }
                    case "F":
                        {
                            item.SegmentoFragancias = true;
                            break;
                        }
                    case "OE":
                        {
                            item.SegmentoOleosEssenciais = true;
                            break;
                        }
                    case "PQA":
                        {
                            item.SegmentoProdutosQuimicosAromaticos = true;
                            break;
                        }
                }
            }
        }
    }
}
