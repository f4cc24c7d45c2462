-- Tables of the product routing sheet (PostgreSQL stands in for the system's database server).
-- The given lookup SQL joins text with +.
create operator + (leftarg = text, rightarg = text, function = textcat);

create table messc40h (
    guid varchar(36) primary key,
    el_sno varchar(30) unique not null,
    sc_odno varchar(30),
    sc_prno varchar(20),
    el_no varchar(30),
    bo_runo varchar(20),
    sc_frozen varchar(2),
    sc_date varchar(10),
    sc_fdate varchar(10),
    sc_qty numeric
);

create table messc40d1 (
    guid varchar(36) primary key,
    el_sno varchar(30) references messc40h (el_sno) on update cascade on delete cascade,
    seq_no int,
    op_name varchar(60)
);

create table messc40d2 (el_sno varchar(30), seq_no int, sw_time varchar(20));
create table messc40d3 (el_sno varchar(30), seq_no int, qc_result varchar(60));
create table messc40d4 (el_sno varchar(30), el_no varchar(30), use_qty numeric);
create table mespb04h (sc_prno varchar(20), sc_prna varchar(60));
create table mesbo03h (bo_runo varchar(20), bo_remk varchar(60));
create table mesel00h (el_no varchar(30), el_name varchar(60), el_size varchar(60), el_unit varchar(10), el_invid varchar(2));
create table sysenum (enm_key varchar(30), enm_value varchar(20), enm_text varchar(60));
