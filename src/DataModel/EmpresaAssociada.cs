/*
 * Holds one tb_associada row as EmpresaAssociadaDAL reads and writes it, plus four Segmento flags
 * that EmpresaAssociadaBO fills from ds_area. Each backing field starts at an explicit default,
 * and the DAL keeps that default when a column is NULL. The page and business layer read these
 * properties directly.
 */
using System;

namespace Cyvenex.DataModel
{
    class EmpresaAssociada
    {
        /// <summary>
        /// Null until a row is read. The update statement needs it set, since its value forms the
        /// WHERE clause.
        /// </summary>
        private int? _cd_associada = null;
        /// <summary>
        /// chave primária e auto incremento
        /// </summary>
        public int? cd_associada
        {
            get { return _cd_associada; }
            set { _cd_associada = value; }
        }

        /// <summary>
        /// Text fields start as empty strings, not null, so they can be split or displayed without
        /// a null check unless something assigns null.
        /// </summary>
        private string _ds_razao_social = string.Empty;
        public string ds_razao_social
        {
            get { return _ds_razao_social; }
            set { _ds_razao_social = value; }
        }

        private string _ds_nome_fantasia = string.Empty;
        public string ds_nome_fantasia
        {
            get { return _ds_nome_fantasia; }
            set { _ds_nome_fantasia = value; }
        }

        /// <summary>
        /// DDD values are nullable, and null means no area code. The insert and update builders
        /// then leave that column out of their SQL.
        /// </summary>
        private int? _ds_ddd_fone_1 = null;
        public int? ds_ddd_fone_1
        {
            get { return _ds_ddd_fone_1; }
            set { _ds_ddd_fone_1 = value; }
        }

        private string _ds_fone_1 = string.Empty;
        public string ds_fone_1
        {
            get { return _ds_fone_1; }
            set { _ds_fone_1 = value; }
        }

        private int? _ds_ddd_fax_1 = null;
        public int? ds_ddd_fax_1
        {
            get { return _ds_ddd_fax_1; }
            set { _ds_ddd_fax_1 = value; }
        }

        private string _ds_fax_1 = string.Empty;
        public string ds_fax_1
        {
            get { return _ds_fax_1; }
            set { _ds_fax_1 = value; }
        }

        private int? _ds_ddd_fone_2 = null;
        public int? ds_ddd_fone_2
        {
            get { return _ds_ddd_fone_2; }
            set { _ds_ddd_fone_2 = value; }
        }

        private string _ds_fone_2 = string.Empty;
        public string ds_fone_2
        {
            get { return _ds_fone_2; }
            set { _ds_fone_2 = value; }
        }

        private int? _ds_ddd_fax_2 = null;
        public int? ds_ddd_fax_2
        {
            get { return _ds_ddd_fax_2; }
            set { _ds_ddd_fax_2 = value; }
        }

        private string _ds_fax_2 = string.Empty;
        public string ds_fax_2
        {
            get { return _ds_fax_2; }
            set { _ds_fax_2 = value; }
        }

        /// <summary>
        /// Area codes separated by '|', such as "A|OE". The detail page's checkboxes and the
        /// Segmento flags are both derived from this string.
        /// </summary>
        private string _ds_area = string.Empty;
        public string ds_area
        {
            get { return _ds_area; }
            set { _ds_area = value; }
        }

        private string _ds_site = string.Empty;
        public string ds_site
        {
            get { return _ds_site; }
            set { _ds_site = value; }
        }

        private string _ds_url_logo = string.Empty;
        public string ds_url_logo
        {
            get { return _ds_url_logo; }
            set { _ds_url_logo = value; }
        }

        private string _ds_email = string.Empty;
        public string ds_email
        {
            get { return _ds_email; }
            set { _ds_email = value; }
        }
        
        /// <summary>
        /// Bound as 1 or 0. A stored 1 marks the row as deactivated, and reads asked for active
        /// rows skip it.
        /// </summary>
        private bool _fg_excluido = false;
        public bool fg_excluido
        {
            get { return _fg_excluido; }
            set { _fg_excluido = value; }
        }

        /// <summary>
        /// Starts at DateTime.MinValue and is filled on read. The insert and update builders write
        /// the current time themselves rather than this value.
        /// </summary>
        private DateTime _dt_alteracao = default(DateTime);
        public DateTime dt_alteracao
        {
            get { return _dt_alteracao; }
            set { _dt_alteracao = value; }
        }

        private string _ds_endereco_1 = string.Empty;
        public string ds_endereco_1
        {
            get { return _ds_endereco_1; }
            set { _ds_endereco_1 = value; }
        }

        private string _ds_endereco_2 = string.Empty;
        public string ds_endereco_2
        {
            get { return _ds_endereco_2; }
            set { _ds_endereco_2 = value; }
        }


        /// <summary>
        /// The four Segmento flags default to false and are set only by EmpresaAssociadaBO when
        /// reading. The DAL neither stores nor reads them.
        /// </summary>
        public bool SegmentoAromas { get; set; }
        
        public bool SegmentoFragancias { get; set; }
        
        public bool SegmentoOleosEssenciais { get; set; }
        
        public bool SegmentoProdutosQuimicosAromaticos { get; set; }
    }
}
