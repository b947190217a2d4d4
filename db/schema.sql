-- The finance tables that the Bank Charges Journal Entries screen reads and writes.
-- PostgreSQL stands in for SQL Server. The screen's T-SQL joins strings with +, which this adds:
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

CREATE TABLE Bank (
    branch varchar(10) NOT NULL, code varchar(10) NOT NULL, descr varchar(60), bank_type char(1),
    PRIMARY KEY (branch, code));

CREATE TABLE BankDetail (
    branch varchar(10) NOT NULL, code varchar(10) NOT NULL, acct_no varchar(30) NOT NULL,
    bank_charges_acct varchar(20), ctrl_acct varchar(20),
    PRIMARY KEY (branch, code, acct_no));

CREATE TABLE Source (
    branch varchar(10) NOT NULL, code char(3) NOT NULL, descr varchar(60),
    need_approved boolean NOT NULL DEFAULT false, last_no int NOT NULL DEFAULT 0,
    PRIMARY KEY (branch, code));

CREATE TABLE ModuleAccess (
    branch varchar(10) NOT NULL, module_id varchar(5) NOT NULL, code char(3) NOT NULL, type char(1),
    PRIMARY KEY (branch, module_id, code));

CREATE TABLE Chart (
    branch varchar(10) NOT NULL, code varchar(20) NOT NULL, descr varchar(60),
    PRIMARY KEY (branch, code));

CREATE TABLE PeriodClose (
    branch varchar(10) NOT NULL, module_id varchar(5) NOT NULL, close_date date NOT NULL,
    PRIMARY KEY (branch, module_id));

CREATE TABLE CBBoth (
    branch varchar(10) NOT NULL, cb_type char(1) NOT NULL, source char(3) NOT NULL, doc_no varchar(20) NOT NULL,
    pay_type char(1), bank_code varchar(10), acct_no varchar(30), cheque_no varchar(20), cheque_date date,
    amount numeric(15,2), bank_chgr numeric(15,2), status char(1), posted boolean, bank_chrg_transfered boolean,
    PRIMARY KEY (branch, cb_type, source, doc_no));

CREATE TABLE BankStmt (
    branch varchar(10) NOT NULL, bank_code varchar(10) NOT NULL, acct_no varchar(30) NOT NULL,
    stmt_year int NOT NULL, stmt_mth int NOT NULL, transfer boolean,
    PRIMARY KEY (branch, bank_code, acct_no, stmt_year, stmt_mth));

CREATE TABLE CBBankChargesHdr (
    branch varchar(10) NOT NULL, stmt_year int NOT NULL, stmt_mth int NOT NULL,
    bank_code varchar(10) NOT NULL, acct_no varchar(30) NOT NULL,
    total_bank_chrg numeric(15,2), bank_chrg_code varchar(20), jrn_source char(3), jrn_docno varchar(20),
    remark varchar(255), created_by varchar(20), created_date timestamp, posted boolean,
    PRIMARY KEY (branch, stmt_year, stmt_mth, bank_code, acct_no));

CREATE TABLE CBBankChargesItm (
    branch varchar(10) NOT NULL, stmt_year int NOT NULL, stmt_mth int NOT NULL,
    bank_code varchar(10) NOT NULL, acct_no varchar(30) NOT NULL, source char(3) NOT NULL, doc_no varchar(20) NOT NULL,
    cb_type char(1), cheque_no varchar(20), cheque_date date, bank_chrg numeric(15,2),
    PRIMARY KEY (branch, stmt_year, stmt_mth, bank_code, acct_no, source, doc_no));

CREATE TABLE GLHdr (
    branch varchar(10) NOT NULL, source char(3) NOT NULL, doc_no varchar(20) NOT NULL, batch_no varchar(10),
    created_by varchar(20), fr_module varchar(5), curr varchar(5), rate numeric(15,6),
    doc_date date, trx_date date, remark varchar(255), amount numeric(15,2),
    approved boolean, approved_date timestamp, approved_by varchar(20), completed boolean,
    posted boolean, posted_by varchar(20), posted_date timestamp,
    PRIMARY KEY (branch, source, doc_no));

CREATE TABLE GLItm (
    branch varchar(10) NOT NULL, source char(3) NOT NULL, doc_no varchar(20) NOT NULL, line_no int NOT NULL,
    batch_no varchar(10), gl_code varchar(20), gl_descr varchar(60), curr varchar(5), rate numeric(15,6),
    amount numeric(15,2),
    PRIMARY KEY (branch, source, doc_no, line_no));
