-- serviceVehicle database schema: every table and view the program (src/) reads or writes,
-- plus the reference rows it cannot run without. Load into an existing empty database:
--   mysql servis < db/schema.sql
-- The server must run with lower_case_table_names=1 (the code writes PP/pp, artikliView, ...).
-- Column order matters where the code reads by position (noted as "pos N").
--
-- Tax labels (poreskestope.t_name) are the Cyrillic letters the fiscal processor answers in
-- taxItems.label: t_id 1 'Ђ' 20 %, 2 'Г' 0 %, 3 'Е' 10 %, 0 'А' 0 % (not in the VAT system,
-- t_allowed 'N'; kalkulacije refuses rate id 0 for new articles anyway). The views' oznaka_stope
-- is t_name itself: the code passes it through ToSerbianCyrilic, which leaves Cyrillic as it is,
-- so the label sent, the label answered, taxItems.label and t_name are one and the same string.

SET NAMES utf8mb4;
SET FOREIGN_KEY_CHECKS = 0;

DROP VIEW IF EXISTS artikliview, _artiklizbirnoradninalozi, kalkulacijeview, stkalkulacijeview,
  nivelacijeview, ppview, faktureview, fakturestavke, zbirnefaktureelementiview, zbirne_fakture_rn,
  rnview, rnelmview, uplateview, uplateviewanalitika, uplateviewsintetika, uplate_zbirno_stanje,
  racuni_view, st_racuni_view, tax_view, arhiva_grupe_view, arhiva_podgrupe_view;
DROP TABLE IF EXISTS drzave, mesta, pp, prefiksi, `system`, artgroup, mag, poreskestope, artikli,
  lager, kalkulacije, stkalkulacije, nivelacije, stnivelacije, kep, markevozila, tipovivozila,
  fakture, elfakture, elzbirnefakture, rn, rnelm, uplate, racuni, st_racuni, taxitems, json_error,
  arhiva_grupe, arhiva_podgrupe, troskovi;

-- ---------------------------------------------------------------- partners, places, settings

CREATE TABLE drzave (
  id     INT AUTO_INCREMENT PRIMARY KEY,
  naziv  VARCHAR(100) NOT NULL DEFAULT '',
  oznaka CHAR(2) NOT NULL                      -- ISO code, 'RS' = domestic
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE mesta (
  id            INT AUTO_INCREMENT PRIMARY KEY,
  t_PTT         VARCHAR(10)  NOT NULL DEFAULT '',
  t_NazivMesta  VARCHAR(100) NOT NULL DEFAULT '',
  idDrzave      INT NULL,
  KEY (idDrzave)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE pp (
  id            INT AUTO_INCREMENT PRIMARY KEY,
  nazivfirme    VARCHAR(200) NOT NULL DEFAULT '',
  adresa        VARCHAR(200) NOT NULL DEFAULT '',
  idMesta       INT NULL,
  pib           VARCHAR(20)  NOT NULL DEFAULT '',
  maticniBroj   VARCHAR(13)  NOT NULL DEFAULT '',
  jbkjs         VARCHAR(10)  NOT NULL DEFAULT '',   -- budget-user number; numeric <> 0 = budget user
  email_adresa  VARCHAR(200) NOT NULL DEFAULT '',
  tip           CHAR(1) NOT NULL DEFAULT 'K',       -- K customer, O both (suppliers otherwise)
  pravnoLice    CHAR(1) NOT NULL DEFAULT 'Y',       -- Y legal entity, N person
  KEY (idMesta), KEY (pib)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE prefiksi (
  id     INT AUTO_INCREMENT PRIMARY KEY,
  prefix VARCHAR(10)  NOT NULL,                     -- buyer-id prefix of the fiscal receipt, "10:"
  naziv  VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `system` (                               -- one row
  id            INT AUTO_INCREMENT PRIMARY KEY,
  ApiKey        VARCHAR(200) NOT NULL DEFAULT '',
  ApiPath       VARCHAR(300) NOT NULL DEFAULT '',   -- e-invoice service base URL, ends with "/"
  brojFI        INT NOT NULL DEFAULT 0,             -- counter of collective fiscal invoices
  tr1           VARCHAR(50)  NOT NULL DEFAULT '',   -- bank account
  pib           VARCHAR(20)  NOT NULL DEFAULT '',
  naziv         VARCHAR(200) NOT NULL DEFAULT '',
  mesto_sediste VARCHAR(100) NOT NULL DEFAULT '',
  mb            VARCHAR(13)  NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- articles, stock, warehouses

CREATE TABLE artgroup (
  id    INT AUTO_INCREMENT PRIMARY KEY,            -- pos 0
  naziv VARCHAR(100) NOT NULL DEFAULT ''           -- pos 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE mag (
  id       INT AUTO_INCREMENT PRIMARY KEY,         -- pos 0
  naziv    VARCHAR(100) NOT NULL DEFAULT '',
  lokacija VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE poreskestope (
  t_id      INT NOT NULL PRIMARY KEY,              -- pos 0, 0..9 (array index)
  t_name    VARCHAR(10) NOT NULL,                  -- pos 1, the fiscal label (= taxItems.label)
  t_proc    INT NOT NULL DEFAULT 0,                -- pos 2, percent
  t_allowed CHAR(1) NOT NULL DEFAULT 'Y'
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE artikli (
  _unID           BIGINT AUTO_INCREMENT PRIMARY KEY,  -- pos 0
  id              VARCHAR(50)  NOT NULL,              -- article code
  naziv           VARCHAR(200) NOT NULL DEFAULT '',
  dopunskiNaziv   VARCHAR(200) NOT NULL DEFAULT '',
  jm              VARCHAR(10)  NOT NULL DEFAULT 'kom',
  barCode         VARCHAR(50)  NOT NULL DEFAULT '',
  kataloskiBroj   VARCHAR(100) NOT NULL DEFAULT '',
  idPoreskeStope  INT NOT NULL DEFAULT 1,
  idGrupe         INT NOT NULL DEFAULT 0,
  prodajnaCenaPDV DECIMAL(15,2) NOT NULL DEFAULT 0,
  roba            CHAR(1) NOT NULL DEFAULT 'Y',       -- Y goods, N service
  UNIQUE KEY (id), KEY (naziv)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE lager (
  idArtikla       BIGINT NOT NULL,                    -- artikli._unID
  idMag           INT NOT NULL,
  _ukupnoUlaz     DECIMAL(15,3) NOT NULL DEFAULT 0,
  _ukupnoIzlaz    DECIMAL(15,3) NOT NULL DEFAULT 0,
  _trenutnoStanje DECIMAL(15,3) NOT NULL DEFAULT 0,
  _rezervisano    DECIMAL(15,3) NOT NULL DEFAULT 0,
  PRIMARY KEY (idArtikla, idMag)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- goods receipt, price levels, KEP

CREATE TABLE kalkulacije (                           -- 14 columns: pos 1 number, pos 3 text, pos 13 idPP
  id               INT AUTO_INCREMENT PRIMARY KEY,   -- 0
  number           INT NOT NULL DEFAULT 0,           -- 1
  datumDok         DATE NULL,                        -- 2
  brojUlDokumenta  VARCHAR(100) NOT NULL DEFAULT '', -- 3 (read with GetString, never NULL)
  datumUlDok       DATE NULL,                        -- 4
  napomena         VARCHAR(500) NOT NULL DEFAULT '', -- 5
  idMagacina       INT NULL,                         -- 6
  fakturnaVrednost DECIMAL(15,2) NOT NULL DEFAULT 0, -- 7
  fakPDV           DECIMAL(15,2) NOT NULL DEFAULT 0, -- 8
  ukupnoFak        DECIMAL(15,2) NOT NULL DEFAULT 0, -- 9
  obrVrednost      DECIMAL(15,2) NOT NULL DEFAULT 0, -- 10
  obrPDV           DECIMAL(15,2) NOT NULL DEFAULT 0, -- 11
  obrUkupno        DECIMAL(15,2) NOT NULL DEFAULT 0, -- 12
  idPP             INT NOT NULL DEFAULT 0            -- 13
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE stkalkulacije (
  id              INT AUTO_INCREMENT PRIMARY KEY,
  idKalkulacije   INT NOT NULL,
  idArtikla       BIGINT NOT NULL,                    -- artikli._unID
  id_mag          INT NULL,
  kolicina        DECIMAL(15,3) NOT NULL DEFAULT 0,
  jedCena         DECIMAL(15,4) NOT NULL DEFAULT 0,   -- invoice price per unit, without VAT
  rabat1          DECIMAL(7,3)  NOT NULL DEFAULT 0,   -- discounts, percent
  rabat2          DECIMAL(7,3)  NOT NULL DEFAULT 0,
  rabat3          DECIMAL(7,3)  NOT NULL DEFAULT 0,
  predhodniPDV    DECIMAL(15,4) NOT NULL DEFAULT 0,   -- input VAT per unit
  manTroskovi     DECIMAL(15,4) NOT NULL DEFAULT 0,   -- handling cost per unit
  RUC             DECIMAL(15,4) NOT NULL DEFAULT 0,   -- margin
  poreskaOsnovica DECIMAL(15,4) NOT NULL DEFAULT 0,   -- tax base per unit
  obracunatiPDV   DECIMAL(15,4) NOT NULL DEFAULT 0,   -- VAT per unit
  mpCena          DECIMAL(15,2) NOT NULL DEFAULT 0,   -- retail price with VAT
  mpVrednost      DECIMAL(15,2) NOT NULL DEFAULT 0,   -- line retail value
  ukupno          DECIMAL(15,2) NOT NULL DEFAULT 0,   -- line invoice total
  KEY (idKalkulacije), KEY (idArtikla)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE nivelacije (
  id              INT AUTO_INCREMENT PRIMARY KEY,     -- pos 0
  brNivelacije    INT NOT NULL DEFAULT 0,             -- pos 1
  datumNivelacije DATE NULL,
  napomena        VARCHAR(500) NOT NULL DEFAULT '',
  godina          CHAR(4) NOT NULL DEFAULT '',
  _brKalk         INT NULL,                           -- kalkulacije.id it comes from
  _datumRacuna    DATE NULL,                          -- or the invoice date it comes from
  stMPVrednost    DECIMAL(15,2) NOT NULL DEFAULT 0,
  stPDV           DECIMAL(15,2) NOT NULL DEFAULT 0,
  novMPVrednost   DECIMAL(15,2) NOT NULL DEFAULT 0,
  novPDV          DECIMAL(15,2) NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE stnivelacije (
  id             INT AUTO_INCREMENT PRIMARY KEY,
  idNivelacije   INT NOT NULL,
  idArt          BIGINT NOT NULL,
  porStopa       DECIMAL(7,2)  NOT NULL DEFAULT 0,
  kolicina       DECIMAL(15,3) NOT NULL DEFAULT 0,
  stCena         DECIMAL(15,2) NOT NULL DEFAULT 0,
  stPDV          DECIMAL(15,2) NOT NULL DEFAULT 0,
  stMPVrednost   DECIMAL(15,2) NOT NULL DEFAULT 0,
  nMPCena        DECIMAL(15,2) NOT NULL DEFAULT 0,
  nPDV           DECIMAL(15,2) NOT NULL DEFAULT 0,
  nMPVrednost    DECIMAL(15,2) NOT NULL DEFAULT 0,
  razMPVrednosti DECIMAL(15,2) NOT NULL DEFAULT 0,
  razPDV         DECIMAL(15,2) NOT NULL DEFAULT 0,
  KEY (idNivelacije)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE kep (
  id              INT AUTO_INCREMENT PRIMARY KEY,
  idPP            INT NOT NULL DEFAULT 0,
  datumKnjizenja  DATE NULL,
  opisKnjizenja   VARCHAR(300) NOT NULL DEFAULT '',
  brojDokumenta   VARCHAR(300) NOT NULL DEFAULT '',
  zaduzenje       DECIMAL(15,2) NOT NULL DEFAULT 0,
  razduzenje      DECIMAL(15,2) NOT NULL DEFAULT 0,
  _Wire_Transfer  DECIMAL(15,2) NOT NULL DEFAULT 0,
  _prometRobe     DECIMAL(15,2) NOT NULL DEFAULT 0,
  _idKalkulacije  INT NULL,
  _idNivelacije   INT NULL,
  _idFakture      INT NULL,
  id_magacina     INT NULL,
  godina          CHAR(4) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- invoices and work orders

CREATE TABLE markevozila (
  id    INT AUTO_INCREMENT PRIMARY KEY,             -- pos 0
  naziv VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE tipovivozila (
  id      INT AUTO_INCREMENT PRIMARY KEY,           -- pos 0
  idMarke INT NOT NULL DEFAULT 0,
  Naziv   VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE fakture (
  id             INT AUTO_INCREMENT PRIMARY KEY,
  idMagacin      INT NULL,                            -- NULL for collective invoices ('Z')
  idPP           INT NOT NULL DEFAULT 0,
  brojFI         VARCHAR(100) NOT NULL DEFAULT '',    -- fiscal invoiceNumber
  datumDok       DATE NULL,
  datumIzdavanja DATE NULL,
  datumPrometa   DATE NULL,
  datumValute    DATE NULL,
  brojDokumenta  VARCHAR(50)  NOT NULL DEFAULT '',
  mestoIzdavanja VARCHAR(200) NOT NULL DEFAULT '',
  napomena       VARCHAR(1000) NOT NULL DEFAULT '',
  brojSasije     VARCHAR(50)  NOT NULL DEFAULT '',
  brojMotora     VARCHAR(50)  NOT NULL DEFAULT '',
  reg            VARCHAR(20)  NOT NULL DEFAULT '',
  vozac          VARCHAR(100) NOT NULL DEFAULT '',
  idMarke        INT NOT NULL DEFAULT 0,
  tipVozila      INT NOT NULL DEFAULT 0,
  tip            CHAR(1) NOT NULL DEFAULT 'F',        -- F invoice, G, P pro-forma, Z collective
  ukupno         DECIMAL(15,2) NOT NULL DEFAULT 0,
  ukupnoPDV      DECIMAL(15,2) NOT NULL DEFAULT 0,
  ukupnoDok      DECIMAL(15,2) NOT NULL DEFAULT 0,
  id_rn          INT NOT NULL DEFAULT 0,              -- work order it was made from
  fiskal         CHAR(1) NOT NULL DEFAULT 'N',        -- Y once fiscalised
  KEY (brojDokumenta), KEY (idPP), KEY (datumDok)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE elfakture (
  id             INT AUTO_INCREMENT PRIMARY KEY,
  idFakture      INT NOT NULL,
  idArt          BIGINT NOT NULL,                     -- artikli._unID
  cena           DECIMAL(15,4) NOT NULL DEFAULT 0,
  kolicina       DECIMAL(15,3) NOT NULL DEFAULT 0,
  rabat          DECIMAL(7,3)  NOT NULL DEFAULT 0,    -- percent
  idPoreskeStope INT NOT NULL DEFAULT 0,
  procStope      DECIMAL(7,2)  NOT NULL DEFAULT 0,
  ukupno         DECIMAL(15,2) NOT NULL DEFAULT 0,    -- net
  ukupnoPDV      DECIMAL(15,2) NOT NULL DEFAULT 0,
  ukupnoStavka   DECIMAL(15,2) NOT NULL DEFAULT 0,    -- gross
  KEY (idFakture), KEY (idArt)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE rn (
  id                 INT AUTO_INCREMENT PRIMARY KEY,
  idPP               INT NOT NULL DEFAULT 0,
  idMagacin          INT NULL,                        -- warehouse the parts come from
  brojRN             VARCHAR(50) NOT NULL DEFAULT '',
  datumNaloga        DATE NULL,
  status             CHAR(1) NOT NULL DEFAULT 'N',    -- N open, F invoiced, Z in a collective invoice
  stanjeNaloga       CHAR(1) NOT NULL DEFAULT 'A',    -- A open, Z closed
  ukupno             DECIMAL(15,2) NOT NULL DEFAULT 0,
  ukupnoPDV          DECIMAL(15,2) NOT NULL DEFAULT 0,
  ukupnoZaNalog      DECIMAL(15,2) NOT NULL DEFAULT 0,
  idMarke            INT NOT NULL DEFAULT 0,
  tipVozila          INT NOT NULL DEFAULT 0,
  brojSasije         VARCHAR(50)  NOT NULL DEFAULT '',
  brojMotora         VARCHAR(50)  NOT NULL DEFAULT '',
  reg                VARCHAR(20)  NOT NULL DEFAULT '',
  vozac              VARCHAR(100) NOT NULL DEFAULT '',
  km                 VARCHAR(20)  NOT NULL DEFAULT '',
  gorivo             VARCHAR(50)  NOT NULL DEFAULT '',
  manifestacijaKvara VARCHAR(1000) NOT NULL DEFAULT '',
  napomena_prijem    VARCHAR(1000) NOT NULL DEFAULT '',
  opis               VARCHAR(2000) NOT NULL DEFAULT '',
  KEY (idPP)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE rnelm (
  id             INT AUTO_INCREMENT PRIMARY KEY,
  idRN           INT NOT NULL,
  idArt          BIGINT NOT NULL,
  cena           DECIMAL(15,4) NOT NULL DEFAULT 0,
  kolicina       DECIMAL(15,3) NOT NULL DEFAULT 0,
  rabat          DECIMAL(7,3)  NOT NULL DEFAULT 0,
  idPoreskeStope INT NOT NULL DEFAULT 0,
  procStope      DECIMAL(7,2)  NOT NULL DEFAULT 0,
  ukupno         DECIMAL(15,2) NOT NULL DEFAULT 0,
  ukupnoPDV      DECIMAL(15,2) NOT NULL DEFAULT 0,
  ukupnoStavka   DECIMAL(15,2) NOT NULL DEFAULT 0,
  KEY (idRN), KEY (idArt)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE elzbirnefakture (                        -- work orders in a collective invoice
  id        INT AUTO_INCREMENT PRIMARY KEY,
  idFakture INT NOT NULL,
  idRN      INT NOT NULL,
  fiskal    CHAR(1) NOT NULL DEFAULT 'N',
  brojFI    VARCHAR(100) NOT NULL DEFAULT '',
  KEY (idFakture), KEY (idRN)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- ledger

CREATE TABLE uplate (
  id                  INT AUTO_INCREMENT PRIMARY KEY,
  idPP                INT NOT NULL DEFAULT 0,
  tip                 CHAR(1) NOT NULL DEFAULT 'F',   -- F invoice side, K goods-receipt side
  idDokVeze           INT NULL,
  brDokVeze           VARCHAR(100) NOT NULL DEFAULT '',
  idFakture           INT NULL,
  idKalkulacije       INT NULL,
  datumDokumenta      DATE NULL,
  datumKnjizenja      DATE NULL,
  datumDospecaObaveze DATE NULL,                      -- NULL on payment rows
  opisDokumenta       VARCHAR(300) NOT NULL DEFAULT '',
  duguje              DECIMAL(15,2) NOT NULL DEFAULT 0,
  potrazuje           DECIMAL(15,2) NOT NULL DEFAULT 0,
  napomena            VARCHAR(500) NOT NULL DEFAULT '',
  broj_izvoda         VARCHAR(50)  NOT NULL DEFAULT '',
  datum_izvoda        DATE NULL,
  banka               VARCHAR(100) NOT NULL DEFAULT '',
  KEY (idPP, brDokVeze), KEY (idKalkulacije), KEY (idFakture)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- fiscal receipts

CREATE TABLE racuni (
  id              INT AUTO_INCREMENT PRIMARY KEY,
  datum           DATETIME NULL,
  invoiceNumber   VARCHAR(100) NOT NULL DEFAULT '',
  sdcDateTime     VARCHAR(50)  NOT NULL DEFAULT '',   -- processor's ISO text
  verificationUrl VARCHAR(512) NOT NULL DEFAULT '',
  invoiceType     TINYINT NOT NULL DEFAULT 0,         -- 0 Normal 1 ProForma 2 Copy 3 Training 4 Advance
  transactionType TINYINT NOT NULL DEFAULT 0,         -- 0 Sale 1 Refund
  ukupno          DECIMAL(15,2) NOT NULL DEFAULT 0,
  _Cash           DECIMAL(15,2) NOT NULL DEFAULT 0,
  _Card           DECIMAL(15,2) NOT NULL DEFAULT 0,
  _Check          DECIMAL(15,2) NOT NULL DEFAULT 0,
  _Wire_Transfer  DECIMAL(15,2) NOT NULL DEFAULT 0,
  _Voucher        DECIMAL(15,2) NOT NULL DEFAULT 0,
  _Mobile_Money   DECIMAL(15,2) NOT NULL DEFAULT 0,
  _Other          DECIMAL(15,2) NOT NULL DEFAULT 0,
  idPP            INT NULL,
  id_magacina     INT NULL,
  InvoiceID       VARCHAR(50) NULL,                   -- e-invoice SalesInvoiceId
  buyerId         VARCHAR(50) NULL,                   -- buyer ID sent with the receipt, sent again with its copy
  KEY (invoiceNumber), KEY (datum)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE st_racuni (
  id               INT AUTO_INCREMENT PRIMARY KEY,
  id_racuna        INT NOT NULL,
  sifra            VARCHAR(50)  NOT NULL DEFAULT '',
  naziv            VARCHAR(200) NOT NULL DEFAULT '',
  jm               VARCHAR(10)  NOT NULL DEFAULT '',
  kolicina         DECIMAL(15,3) NOT NULL DEFAULT 0,
  prodajna_cena    DECIMAL(15,2) NOT NULL DEFAULT 0,
  ukupno           DECIMAL(15,2) NOT NULL DEFAULT 0,
  vrednost_stope   DECIMAL(7,2)  NOT NULL DEFAULT 0,  -- rate, percent
  oznaka_stope     VARCHAR(10)   NOT NULL DEFAULT '', -- label
  id_art           BIGINT NULL,                       -- artikli._unID
  id_poreske_stope INT NULL,
  KEY (id_racuna), KEY (id_art)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE taxitems (                               -- the code writes taxItems
  id        INT AUTO_INCREMENT PRIMARY KEY,
  id_racuna INT NOT NULL,
  label     VARCHAR(10) NOT NULL DEFAULT '',          -- = poreskestope.t_name
  rate      DECIMAL(7,2)  NOT NULL DEFAULT 0,
  amount    DECIMAL(15,2) NOT NULL DEFAULT 0,
  KEY (id_racuna)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE json_error (
  id   INT AUTO_INCREMENT PRIMARY KEY,
  name LONGTEXT
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- document archive, costs

CREATE TABLE arhiva_grupe (
  id              INT AUTO_INCREMENT PRIMARY KEY,
  sifra           VARCHAR(50)  NOT NULL DEFAULT '',
  naziv_grupe     VARCHAR(200) NOT NULL DEFAULT '',
  id_org_jedinice INT NULL                             -- mag.id
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE arhiva_podgrupe (
  id                    INT AUTO_INCREMENT PRIMARY KEY,
  sifra_podgrupe        VARCHAR(50)  NOT NULL DEFAULT '',
  id_grupe              INT NULL,                      -- arhiva_grupe.id
  naziv_podgrupe        VARCHAR(200) NOT NULL DEFAULT '',
  klasifikaciona_oznaka VARCHAR(100) NOT NULL DEFAULT '',
  rok_cuvanja           VARCHAR(100) NOT NULL DEFAULT '',
  broj_saglasnosti      VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE troskovi (
  id    INT AUTO_INCREMENT PRIMARY KEY,
  naziv VARCHAR(200) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ================================================================ views

-- Partner with place and country; a partner without a place counts as domestic.
CREATE VIEW ppview AS
SELECT p.id, p.nazivfirme, p.adresa, m.t_PTT AS ptt, m.t_NazivMesta AS NazivMesta, p.pib,
       p.maticniBroj, p.jbkjs, p.email_adresa, p.tip, p.pravnoLice,
       COALESCE(d.oznaka, 'RS') AS oznaka_drzave
FROM pp p
LEFT JOIN mesta m ON m.id = p.idMesta
LEFT JOIN drzave d ON d.id = m.idDrzave;

-- One row per article x warehouse it has stock rows in; articles without a lager row (services)
-- appear once with idMag NULL and zero stock.
CREATE VIEW artikliview AS
SELECT a._unID, a.id, a.naziv, a.dopunskiNaziv AS dopunskinaziv, a.barCode, a.kataloskiBroj, a.jm,
       a.roba, a.prodajnaCenaPDV, a.idPoreskeStope, ps.t_proc AS procenatPoreza,
       ps.t_name AS nazivPoreza, l.idMag, m.naziv AS nazivMagacina, m.lokacija,
       COALESCE(l._ukupnoUlaz, 0) AS _ukupnoUlaz, COALESCE(l._ukupnoIzlaz, 0) AS _ukupnoIzlaz,
       COALESCE(l._rezervisano, 0) AS _rezervisano, COALESCE(l._trenutnoStanje, 0) AS _trenutnoStanje
FROM artikli a
LEFT JOIN lager l ON l.idArtikla = a._unID
LEFT JOIN mag m ON m.id = l.idMag
LEFT JOIN poreskestope ps ON ps.t_id = a.idPoreskeStope;

-- Exactly 5 columns: `select *, sum(kolicina)` reads the sum at pos 5.
CREATE VIEW _artikliZbirnoRadniNalozi AS
SELECT r.idMagacin AS idMag, e.idArt, r.status, r.stanjeNaloga, e.kolicina
FROM rnelm e JOIN rn r ON r.id = e.idRN;

-- Positions 0,1,2,10 are the document grid's; 8, 9, 11, 12 the PDF totals (8 and 9 both the
-- input VAT: "Ukupno" = net goods + pos 8, "Pred. PDV" total = pos 9); 13 idPP.
-- razlika = supplier invoice total - payments booked against it (uplate tip 'K').
CREATE VIEW kalkulacijeview AS
SELECT k.id, CAST(k.number AS CHAR) AS brojKCeo, k.datumDok, p.nazivfirme, p.pib, k.datumUlDok,
       k.brojUlDokumenta, k.napomena, k.fakPDV, k.fakPDV AS predhodniPDV, k.idMagacina, k.obrPDV,
       k.obrUkupno, k.idPP,
       k.ukupnoFak - COALESCE((SELECT SUM(u.potrazuje) FROM uplate u
                               WHERE u.idKalkulacije = k.id AND u.tip = 'K'), 0) AS razlika,
       k.ukupnoFak
FROM kalkulacije k
LEFT JOIN pp p ON p.id = k.idPP;

-- By position (kalkulacije.Stampa.cs): 3 procenatPoreza, 5 kolicina, 6 jedCena, 7 predhodniPDV,
-- 9 manTroskovi (in the margin), 10 the same cost as printed, 11-13 rabat1-3, 14 poreskaOsnovica,
-- 15 obracunatiPDV, 16 mpCena, 17 mpVrednost.
CREATE VIEW stkalkulacijeview AS
SELECT s.id, s.idKalkulacije, s.idArtikla, ps.t_proc AS procenatPoreza, a.id AS sifraArtikla,
       s.kolicina, s.jedCena, s.predhodniPDV, a.naziv, s.manTroskovi, s.manTroskovi AS troskovi,
       s.rabat1, s.rabat2, s.rabat3, s.poreskaOsnovica, s.obracunatiPDV, s.mpCena, s.mpVrednost,
       s.ukupno, s.RUC, s.id_mag, k.datumDok, CAST(k.number AS CHAR) AS brojK, p.pib, p.nazivfirme
FROM stkalkulacije s
JOIN kalkulacije k ON k.id = s.idKalkulacije
LEFT JOIN artikli a ON a._unID = s.idArtikla
LEFT JOIN poreskestope ps ON ps.t_id = a.idPoreskeStope
LEFT JOIN pp p ON p.id = k.idPP;

-- idMagacina comes from the calculation the level change was made for (NULL otherwise).
CREATE VIEW nivelacijeview AS
SELECT n.id, n.brNivelacije, CAST(n.brNivelacije AS CHAR) AS brojNCeo, n.datumNivelacije,
       n.napomena, n.godina, n._brKalk, n._datumRacuna, k.idMagacina, n.stMPVrednost, n.stPDV,
       n.novMPVrednost, n.novPDV
FROM nivelacije n
LEFT JOIN kalkulacije k ON k.id = n._brKalk;

CREATE VIEW faktureview AS
SELECT f.id, f.brojDokumenta, f.datumDok, f.datumIzdavanja, f.datumPrometa, f.datumValute,
       f.tip AS tipDok, f.brojFI, f.fiskal, f.idPP, f.id_rn, f.napomena, f.mestoIzdavanja,
       p.nazivfirme, p.pib, p.maticniBroj, p.adresa, m.t_PTT AS PTT, m.t_NazivMesta AS NazivMesta,
       p.email_adresa, f.ukupno, f.ukupnoPDV, f.ukupnoDok, f.idMagacin,
       g.naziv AS nazivMagacina, f.reg, mv.naziv AS markaNaziv, tv.Naziv AS tipNaziv, f.vozac,
       f.brojMotora, f.brojSasije
FROM fakture f
LEFT JOIN pp p ON p.id = f.idPP
LEFT JOIN mesta m ON m.id = p.idMesta
LEFT JOIN mag g ON g.id = f.idMagacin
LEFT JOIN markevozila mv ON mv.id = f.idMarke
LEFT JOIN tipovivozila tv ON tv.id = f.tipVozila;

-- Invoice lines; _datumDok is the document date as the number yyyyMMdd.
CREATE VIEW fakturestavke AS
SELECT e.id, e.idFakture, e.idArt, a.id AS sifraArtikla, a.naziv, a.jm, e.kolicina, e.cena,
       e.rabat, e.ukupno, e.ukupnoStavka, e.ukupnoPDV, e.idPoreskeStope, e.procStope,
       ps.t_name AS oznaka_stope, a.roba, f.datumDok,
       CAST(DATE_FORMAT(f.datumDok, '%Y%m%d') AS UNSIGNED) AS _datumDok, f.idMagacin,
       f.brojDokumenta, f.tip, p.pib, p.nazivfirme
FROM elfakture e
JOIN fakture f ON f.id = e.idFakture
LEFT JOIN artikli a ON a._unID = e.idArt
LEFT JOIN poreskestope ps ON ps.t_id = e.idPoreskeStope
LEFT JOIN pp p ON p.id = f.idPP;

CREATE VIEW zbirneFaktureElementiView AS
SELECT z.idFakture, z.idRN, z.fiskal, z.brojFI, r.brojRN, r.datumNaloga, r.reg,
       mv.naziv AS markaNaziv, tv.Naziv AS tipNaziv, r.vozac, r.ukupno, r.ukupnoPDV, r.ukupnoZaNalog
FROM elzbirnefakture z
JOIN rn r ON r.id = z.idRN
LEFT JOIN markevozila mv ON mv.id = r.idMarke
LEFT JOIN tipovivozila tv ON tv.id = r.tipVozila;

-- Every work-order line of a collective invoice (the fiscal items).
CREATE VIEW zbirne_fakture_rn AS
SELECT z.idFakture, z.idRN, e.idArt, a.id AS sifraArtikla, a.naziv, a.jm, e.kolicina, e.cena,
       e.rabat, e.ukupnoStavka, e.ukupnoPDV, e.idPoreskeStope, e.procStope, ps.t_name AS oznaka_stope, a.roba
FROM elzbirnefakture z
JOIN rnelm e ON e.idRN = z.idRN
LEFT JOIN artikli a ON a._unID = e.idArt
LEFT JOIN poreskestope ps ON ps.t_id = e.idPoreskeStope;

CREATE VIEW rnview AS
SELECT r.id, r.brojRN, r.datumNaloga, r.idPP, p.nazivfirme, p.pib, p.adresa, m.t_PTT,
       m.t_NazivMesta, r.reg, mv.naziv AS markaNaziv, r.vozac, r.brojMotora, r.brojSasije, r.km,
       r.gorivo, r.manifestacijaKvara, r.napomena_prijem, r.opis, r.status, r.stanjeNaloga
FROM rn r
LEFT JOIN pp p ON p.id = r.idPP
LEFT JOIN mesta m ON m.id = p.idMesta
LEFT JOIN markevozila mv ON mv.id = r.idMarke;

CREATE VIEW rnelmview AS
SELECT e.id, e.idRN, e.idArt, a.id AS SifraArtikla, a.naziv, e.kolicina, e.cena, e.rabat,
       e.ukupnoStavka, e.ukupnoPDV, e.idPoreskeStope, r.datumNaloga, r.brojRN, p.pib,
       p.nazivfirme, r.stanjeNaloga, r.status
FROM rnelm e
JOIN rn r ON r.id = e.idRN
LEFT JOIN artikli a ON a._unID = e.idArt
LEFT JOIN pp p ON p.id = r.idPP;

-- Ledger: invoice rows carry the amount in potrazuje, payments in duguje.
CREATE VIEW uplateview AS
SELECT u.*, p.nazivfirme, p.pib
FROM uplate u LEFT JOIN pp p ON p.id = u.idPP;

CREATE VIEW uplateviewanalitika AS
SELECT u.id, u.idPP, p.pib, p.nazivfirme, u.tip, u.datumDokumenta, u.datumKnjizenja,
       u.datumDospecaObaveze, u.brDokVeze, u.opisDokumenta, u.duguje, u.potrazuje
FROM uplate u LEFT JOIN pp p ON p.id = u.idPP;

-- One row per document (partner, side, document number): sums and saldo = duguje - potrazuje.
CREATE VIEW uplateviewsintetika AS
SELECT u.idPP, p.pib, p.nazivfirme, u.tip, u.brDokVeze, MIN(u.opisDokumenta) AS opisDokumenta,
       MIN(u.datumDokumenta) AS datumDokumenta, MIN(u.datumKnjizenja) AS datumKnjizenja,
       MAX(u.datumDospecaObaveze) AS datumDospecaObaveze, SUM(u.duguje) AS duguje,
       SUM(u.potrazuje) AS potrazuje, SUM(u.duguje) - SUM(u.potrazuje) AS saldo
FROM uplate u LEFT JOIN pp p ON p.id = u.idPP
GROUP BY u.idPP, u.tip, u.brDokVeze;

-- Per partner; negative = the customer owes.
CREATE VIEW uplate_zbirno_stanje AS
SELECT idPP, SUM(duguje) AS duguje, SUM(potrazuje) AS potrazuje, SUM(duguje) - SUM(potrazuje) AS saldo
FROM uplate GROUP BY idPP;

-- Fiscal receipts: _datum = yyyyMMdd text, __datum = dd.MM.yyyy HH:mm:ss text.
CREATE VIEW racuni_view AS
SELECT r.*, DATE_FORMAT(r.datum, '%Y%m%d') AS _datum,
       DATE_FORMAT(r.datum, '%d.%m.%Y %H:%i:%s') AS __datum,
       p.nazivfirme, p.pib, p.jbkjs, p.maticniBroj, p.adresa, m.t_PTT AS ptt,
       m.t_NazivMesta AS NazivMesta
FROM racuni r
LEFT JOIN pp p ON p.id = r.idPP
LEFT JOIN mesta m ON m.id = p.idMesta;

CREATE VIEW st_racuni_view AS
SELECT s.*, a.roba, r.invoiceType, r.transactionType, r.InvoiceID, r.id_magacina,
       DATE_FORMAT(r.datum, '%Y%m%d') AS _datum
FROM st_racuni s
JOIN racuni r ON r.id = s.id_racuna
LEFT JOIN artikli a ON a._unID = s.id_art;

CREATE VIEW tax_view AS
SELECT t.id_racuna, t.label, t.rate, t.amount, DATE_FORMAT(r.datum, '%Y%m%d') AS _datum,
       r.invoiceType, r.transactionType, r.InvoiceID
FROM taxitems t JOIN racuni r ON r.id = t.id_racuna;

CREATE VIEW arhiva_grupe_view AS
SELECT g.id, g.sifra, g.naziv_grupe, g.id_org_jedinice, m.naziv AS nazivMagacina, m.lokacija
FROM arhiva_grupe g LEFT JOIN mag m ON m.id = g.id_org_jedinice;

CREATE VIEW arhiva_podgrupe_view AS
SELECT s.id, s.sifra_podgrupe, s.naziv_podgrupe, s.id_grupe, g.sifra, g.naziv_grupe,
       s.klasifikaciona_oznaka, s.rok_cuvanja, s.broj_saglasnosti
FROM arhiva_podgrupe s LEFT JOIN arhiva_grupe g ON g.id = s.id_grupe;

SET FOREIGN_KEY_CHECKS = 1;

-- ================================================================ reference data

INSERT INTO `system` (ApiKey, ApiPath, brojFI, tr1, pib, naziv, mesto_sediste, mb)
VALUES ('test-api-key', 'http://127.0.0.1:8112/api/publicApi/', 0, '160-0000000000001-00', '100000001',
        'Auto servis Primer', 'Novi Sad', '12345678');

INSERT INTO poreskestope (t_id, t_name, t_proc, t_allowed) VALUES
  (0, 'А', 0, 'N'),     -- Cyrillic A: not in the VAT system
  (1, 'Ђ', 20, 'Y'),    -- general rate
  (2, 'Г', 0, 'Y'),     -- exempt (the code stores a foreign customer's lines under id 2)
  (3, 'Е', 10, 'Y');    -- reduced rate (Cyrillic Ie)

INSERT INTO drzave (id, naziv, oznaka) VALUES (1, 'Srbija', 'RS');

INSERT INTO prefiksi (prefix, naziv) VALUES
  ('10:', 'PIB kupca'),
  ('11:', 'JMBG'),
  ('12:', 'PIB i JBKJS'),
  ('13:', 'Broj penzionerske kartice'),
  ('20:', 'Broj lične karte'),
  ('21:', 'Broj izbegličke legitimacije'),
  ('22:', 'EBS stranog lica'),
  ('23:', 'Broj pasoša domaćeg lica'),
  ('30:', 'Broj pasoša stranog lica'),
  ('31:', 'Broj diplomatske legitimacije'),
  ('40:', 'Poreski broj stranog lica');

-- ================================================================ popis (Evidentiranje popisa)
-- A stocktake: per warehouse and date, each article's counted quantity and its stock at the time.
DROP TABLE IF EXISTS popis;
CREATE TABLE popis (
  id         INT AUTO_INCREMENT PRIMARY KEY,
  idMag      INT NOT NULL,
  datum      DATE NOT NULL,
  idArtikla  BIGINT NOT NULL,                          -- artikli._unID
  popisano   DECIMAL(15,3) NOT NULL DEFAULT 0,         -- counted quantity
  stanje     DECIMAL(15,3) NOT NULL DEFAULT 0,         -- stock when counted
  KEY (idMag, datum)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
