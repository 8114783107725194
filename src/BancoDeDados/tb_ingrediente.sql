-- Ingredientes do Manual IFRA: o arquivo BancoDeDados/Cyvenex.mdb, aberto pelo stand-in do Access (SQLite).
CREATE TABLE IF NOT EXISTS tb_ingrediente (
  cd_ingrediente INTEGER PRIMARY KEY AUTOINCREMENT,
  cd_cas TEXT,
  ds_nome_inci TEXT,
  ds_nome_ifra TEXT,
  ds_nome_ifra_ordena TEXT,
  ind_recomendacao TEXT,
  ds_sinonimos TEXT,
  ds_produto TEXT,
  dt_ultimo_aditamento TEXT,
  ds_arquivo TEXT,
  dt_alteracao TEXT,
  fg_excluido INTEGER NOT NULL DEFAULT 0
);
