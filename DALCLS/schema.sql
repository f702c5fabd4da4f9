-- Every table of DALCLS that no adapter's CreateTable() creates. Safe to load again.

-- Accounting periods: which period a date is in, and whether it is locked.
CREATE TABLE IF NOT EXISTS thangkt (
    thangkt text NOT NULL,
    namkt text NOT NULL,
    tungay timestamp NOT NULL,
    denngay timestamp NOT NULL,
    khoa boolean NOT NULL DEFAULT false,
    PRIMARY KEY (thangkt, namkt)
);

-- Audit log: one row for each change made with an account and a machine.
CREATE TABLE IF NOT EXISTS nhatky (
    id bigserial PRIMARY KEY,
    ngay timestamp NOT NULL DEFAULT now(),
    taikhoan text,
    tenmay text,
    tenbang text,
    tacvu text,
    noidung text
);

-- Each staff member's text abbreviations.
CREATE TABLE IF NOT EXISTS viettat (
    matat text NOT NULL,
    manv text NOT NULL,
    noidung text,
    PRIMARY KEY (matat, manv)
);

-- Microbiology results of a visit.
CREATE TABLE IF NOT EXISTS visinh (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    ketqua text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- Cervical cytology (Pap smear) results of a visit; manv_th is set once the result is written.
CREATE TABLE IF NOT EXISTS tebaotucung (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    maba text,
    noitru numeric NOT NULL DEFAULT 0,
    sotebao text,
    para text,
    vitri integer NOT NULL DEFAULT 0,
    ngaykinhchot timestamp,
    thai integer NOT NULL DEFAULT 0,
    dieutrinoitietto integer NOT NULL DEFAULT 0,
    maicd_tc text,
    maicd_gp text,
    maicd1 text,
    maicd2 text,
    maicd3 text,
    ngaygoi timestamp,
    ngaynhan timestamp,
    manv_dt text,
    danhgiaphet numeric NOT NULL DEFAULT 0,
    danhgiaphetdo text,
    phetnhungdich numeric NOT NULL DEFAULT 0,
    khongtonthuong numeric NOT NULL DEFAULT 0,
    motachandoan1 numeric NOT NULL DEFAULT 0,
    motachandoan2 numeric NOT NULL DEFAULT 0,
    biendoitebao_nhiemtrung1 numeric NOT NULL DEFAULT 0,
    biendoitebao_nhiemtrung2 numeric NOT NULL DEFAULT 0,
    biendoitebao_nhiemtrung3 numeric NOT NULL DEFAULT 0,
    biendoitebao_nhiemtrung4 numeric NOT NULL DEFAULT 0,
    biendoitebao_nhiemtrung5 numeric NOT NULL DEFAULT 0,
    biendoitebao_nhiemtrung6 numeric NOT NULL DEFAULT 0,
    biendoitebao_phanungtudo1 numeric NOT NULL DEFAULT 0,
    biendoitebao_phanungtudo2 numeric NOT NULL DEFAULT 0,
    biendoitebao_phanungtudo3 numeric NOT NULL DEFAULT 0,
    biendoitebao_phanungtudo4 numeric NOT NULL DEFAULT 0,
    biendoitebao_phanungtudo5 numeric NOT NULL DEFAULT 0,
    biendoitebao_visinh1 numeric NOT NULL DEFAULT 0,
    biendoitebao_visinh2 numeric NOT NULL DEFAULT 0,
    biendoitebao_visinh3 numeric NOT NULL DEFAULT 0,
    biendoitebao_visinh4 numeric NOT NULL DEFAULT 0,
    biendoitebao_visinh5 numeric NOT NULL DEFAULT 0,
    biendoitebao_visinh6 numeric NOT NULL DEFAULT 0,
    biendoitebao_khac1 numeric NOT NULL DEFAULT 0,
    biendoitebao_khac2 numeric NOT NULL DEFAULT 0,
    biendoitebao_khac3 numeric NOT NULL DEFAULT 0,
    biendoitebao_khac4 numeric NOT NULL DEFAULT 0,
    biendoitebao_khac5 numeric NOT NULL DEFAULT 0,
    batthuongtebaobieumo numeric NOT NULL DEFAULT 0,
    batthuong0 numeric NOT NULL DEFAULT 0,
    batthuong1 numeric NOT NULL DEFAULT 0,
    batthuong2 numeric NOT NULL DEFAULT 0,
    batthuong3 numeric NOT NULL DEFAULT 0,
    batthuong4 numeric NOT NULL DEFAULT 0,
    batthuong5 numeric NOT NULL DEFAULT 0,
    batthuong6 numeric NOT NULL DEFAULT 0,
    batthuong7 numeric NOT NULL DEFAULT 0,
    batthuong8 numeric NOT NULL DEFAULT 0,
    batthuong9 numeric NOT NULL DEFAULT 0,
    batthuong10 numeric NOT NULL DEFAULT 0,
    batthuong11 numeric NOT NULL DEFAULT 0,
    batthuong12 numeric NOT NULL DEFAULT 0,
    batthuong13 numeric NOT NULL DEFAULT 0,
    batthuong14 numeric NOT NULL DEFAULT 0,
    batthuong15 numeric NOT NULL DEFAULT 0,
    manv_th text,
    mamay text,
    ngaylaymau timestamp,
    ngaynhanmau timestamp,
    manv_laymau text,
    ketluan text,
    denghi text,
    tenmay text,
    masolame text,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);
