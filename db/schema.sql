-- Both databases of PROJETO with a few sample rows; loading this again changes nothing.
CREATE DATABASE IF NOT EXISTS bririvik_bravotra;
USE bririvik_bravotra;
CREATE TABLE IF NOT EXISTS distrito (Distrito INT PRIMARY KEY, Distrito_Nome VARCHAR(60));
INSERT IGNORE INTO distrito VALUES (1, 'Norte'), (2, 'Sul');
CREATE TABLE IF NOT EXISTS cordenacao (Coordenacao INT, Coordenacao_Nome VARCHAR(60), Distrito INT, PRIMARY KEY (Coordenacao, Distrito));
INSERT IGNORE INTO cordenacao VALUES (1, 'Centro', 1), (2, 'Leste', 1), (1, 'Praia', 2);
CREATE TABLE IF NOT EXISTS supervisao (Supervisao VARCHAR(10), Supervisao_Nome VARCHAR(60), Coordenacao INT, Distrito INT, PRIMARY KEY (Supervisao, Coordenacao, Distrito));
INSERT IGNORE INTO supervisao VALUES ('S1', 'Maria', 1, 1), ('S2', 'Paulo', 1, 1), ('S3', 'Tiago', 2, 1), ('S4', 'Ana', 1, 2);
CREATE TABLE IF NOT EXISTS turma (Turma INT PRIMARY KEY, Inscritos INT NOT NULL DEFAULT 0);
INSERT IGNORE INTO turma VALUES (1, 0), (2, 5);
CREATE TABLE IF NOT EXISTS TB_MESES_USADOS (mesReferencia INT, anoReferencia INT, Fechado TINYINT NOT NULL DEFAULT 1, PRIMARY KEY (mesReferencia, anoReferencia));
INSERT IGNORE INTO TB_MESES_USADOS VALUES (MONTH(CURDATE()), YEAR(CURDATE()), 1), (MONTH(CURDATE() - INTERVAL 1 MONTH), YEAR(CURDATE() - INTERVAL 1 MONTH), 1);
CREATE TABLE IF NOT EXISTS TB_CORRENTISTA (COR_ID INT PRIMARY KEY, COR_NOME VARCHAR(60), COR_EMAIL VARCHAR(200));
INSERT IGNORE INTO TB_CORRENTISTA VALUES (1, 'Joao Silva', 'joao@exemplo.example'), (2, 'Marta e Jose Lima', 'marta@exemplo.example,jose@exemplo.example');
CREATE TABLE IF NOT EXISTS igreja (nome VARCHAR(60) PRIMARY KEY, website VARCHAR(100));
INSERT IGNORE INTO igreja VALUES ('Igreja Exemplo', 'www.igreja.example');

CREATE DATABASE IF NOT EXISTS bririvik_telmetor;
USE bririvik_telmetor;
CREATE TABLE IF NOT EXISTS CONS_ENVIAR_IDPBSEDE (CAT_ID INT, CAT_NOME VARCHAR(60), GC_ID INT, GC_NOME VARCHAR(60), mesReferencia INT, anoReferencia INT,
  TotalReceita DECIMAL(12,2), TotalDespesa DECIMAL(12,2), PRIMARY KEY (CAT_ID, GC_ID, mesReferencia, anoReferencia));
INSERT IGNORE INTO CONS_ENVIAR_IDPBSEDE VALUES (1, 'Dizimos', 10, 'Sede', 11, 2026, 1500.00, 200.50), (2, 'Ofertas', 10, 'Sede', 11, 2026, 320.75, 0.00);
