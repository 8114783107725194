-- Empresas associadas (MariaDB/MySQL): colunas lidas e gravadas por DataAccess/EmpresaAssociadaDAL.cs.
CREATE TABLE IF NOT EXISTS tb_associada (
  cd_associada INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ds_razao_social VARCHAR(255) NULL,
  ds_nome_fantasia VARCHAR(255) NULL,
  ds_endereco_1 VARCHAR(255) NULL,
  ds_endereco_2 VARCHAR(255) NULL,
  ds_ddd_fone_1 INT NULL,
  ds_fone_1 VARCHAR(50) NULL,
  ds_ddd_fax_1 INT NULL,
  ds_fax_1 VARCHAR(50) NULL,
  ds_ddd_fone_2 INT NULL,
  ds_fone_2 VARCHAR(50) NULL,
  ds_ddd_fax_2 INT NULL,
  ds_fax_2 VARCHAR(50) NULL,
  ds_site VARCHAR(255) NULL,
  ds_email VARCHAR(255) NULL,
  dt_alteracao DATETIME NULL,
  ds_url_logo VARCHAR(255) NULL,
  ds_area VARCHAR(50) NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;
