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

-- Catalogs: units of measure, contract units, patient categories, films, stores and their kinds, kinds of surgery,
-- methods of anaesthesia, anaesthesia times, complications.
CREATE TABLE IF NOT EXISTS dmdvt (
    madvt text PRIMARY KEY,
    tendvt text
);

CREATE TABLE IF NOT EXISTS dmdonvihd (
    madvhd text PRIMARY KEY,
    tendvhd text,
    password text
);

-- bhyt: the share that health insurance pays for the category, in percent.
CREATE TABLE IF NOT EXISTS dmdoituong (
    madt text PRIMARY KEY,
    tendt text,
    bhyt numeric NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dmphim (
    maphim text PRIMARY KEY,
    tenphim text,
    kichthuoc text
);

-- Stores: khoaduoc 1 for the pharmacy's own, makhocha the store they draw from.
CREATE TABLE IF NOT EXISTS dmkhoql (
    makho text PRIMARY KEY,
    tenkho text,
    maloai text,
    makhocha text,
    diengiai text,
    khoaduoc integer NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dmloaikhoql (
    maloai text PRIMARY KEY,
    tenloai text
);

CREATE TABLE IF NOT EXISTS dmloaipt (
    maloai text PRIMARY KEY,
    tenloai text,
    dongia numeric NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dmppvc (
    mappvc text PRIMARY KEY,
    tenppvc text
);

CREATE TABLE IF NOT EXISTS dmtgtv (
    matgtv text PRIMARY KEY,
    tentgtv text
);

CREATE TABLE IF NOT EXISTS dmtaibien (
    matb text PRIMARY KEY,
    tentb text
);

-- ICD-10: chapters, groups, codes, and the codes each staff member keeps at hand.
CREATE TABLE IF NOT EXISTS dmchuongicd (
    machuong text PRIMARY KEY,
    tenchuong text
);

CREATE TABLE IF NOT EXISTS dmnhomicd (
    manhom text PRIMARY KEY,
    tennhom text,
    machuong text
);

CREATE TABLE IF NOT EXISTS dmicd (
    maicd text PRIMARY KEY,
    tenicd text,
    manhom text
);

CREATE TABLE IF NOT EXISTS icdchon (
    manv text NOT NULL,
    maicd text NOT NULL,
    PRIMARY KEY (manv, maicd)
);

-- Kinds of paraclinical service; diengiai groups them (HA imaging, XN laboratory, CN functional).
CREATE TABLE IF NOT EXISTS dmloaicls (
    maloai text PRIMARY KEY,
    tenloai text,
    tenphieukq text,
    loaimau text,
    makho text,
    diengiai text
);

-- Paraclinical services.
-- Paraclinical services: macls37 the code under Circular 37, macls_byt the Ministry's; a test may be a part (macha) of
-- another; mamay the analyser, mamau the sample kind; maloaipt the kind of surgery of a procedure; the flags of Roche
-- analysers, of tests done by hand and of tests paused.
CREATE TABLE IF NOT EXISTS dmcls (
    macls text PRIMARY KEY,
    tencls text,
    maloai text,
    macls37 text,
    macls_byt text,
    tenrutgon text,
    dvt text,
    trisobt text,
    gioitinh integer NOT NULL DEFAULT 0,
    macha text,
    mamau text,
    mamay text,
    maloaipt text,
    dongia numeric NOT NULL DEFAULT 0,
    maphong text,
    stt numeric NOT NULL DEFAULT 0,
    pttt boolean NOT NULL DEFAULT false,
    roche boolean NOT NULL DEFAULT false,
    id_roche text,
    thuchientay boolean NOT NULL DEFAULT false,
    tamngung boolean NOT NULL DEFAULT false
);

-- Analysers and machines: the store they draw from, their Roche code, the daily norm of Circular 15.
CREATE TABLE IF NOT EXISTS dmmay (
    mamay text PRIMARY KEY,
    tenmay text,
    kho text,
    mamay_roche text,
    dinhmuc numeric NOT NULL DEFAULT 0
);

-- The machine that a staff member uses for a kind of service.
CREATE TABLE IF NOT EXISTS maymanv (
    manv text NOT NULL,
    maloaicls text NOT NULL,
    mamay text,
    PRIMARY KEY (manv, maloaicls)
);

-- Capitation: the services and the ICD codes that it covers.
CREATE TABLE IF NOT EXISTS dinhsuat (
    macls_byt text NOT NULL,
    tencls text NOT NULL,
    PRIMARY KEY (macls_byt, tencls)
);

CREATE TABLE IF NOT EXISTS dinhsuaticd (
    maicd text PRIMARY KEY
);

-- Pathology diagnoses of a service and kind, in the order stt; xoa marks a removed one. Each staff member's chosen ones.
CREATE TABLE IF NOT EXISTS dmbenhly (
    mabl text PRIMARY KEY,
    tenbl text,
    maloai text,
    macls text,
    stt numeric NOT NULL DEFAULT 0,
    xoa boolean NOT NULL DEFAULT false
);

CREATE TABLE IF NOT EXISTS benhlychon (
    manv text NOT NULL,
    mabl text NOT NULL,
    PRIMARY KEY (manv, mabl)
);

-- Assessments that a result can carry.
CREATE TABLE IF NOT EXISTS dmdanhgia (
    madg text PRIMARY KEY,
    tendg text
);

-- Patients, their ethnic group, their visits (registration: category, inpatient record, weight, health check, zone),
-- and the newborns of a mother's inpatient record (maba).
CREATE TABLE IF NOT EXISTS dmbenhnhan (
    mabn text PRIMARY KEY,
    hoten text,
    ngaysinh timestamp,
    gioitinh integer NOT NULL DEFAULT 0,
    diachi text,
    dienthoai text,
    madantoc text
);

CREATE TABLE IF NOT EXISTS dmdantoc (
    madantoc text PRIMARY KEY,
    tendantoc text
);

CREATE TABLE IF NOT EXISTS psdangky (
    mabn text NOT NULL,
    makb text NOT NULL,
    ngaydk timestamp,
    madt text,
    noitru numeric NOT NULL DEFAULT 0,
    maba text,
    cannang text,
    mathe text,
    ksk boolean NOT NULL DEFAULT false,
    phankhu text,
    PRIMARY KEY (mabn, makb)
);

CREATE TABLE IF NOT EXISTS ttcon (
    mabn text NOT NULL,
    maba text NOT NULL,
    hoten text,
    ngaysinh timestamp,
    gioitinh integer NOT NULL DEFAULT 0,
    cannang text,
    diachi text,
    PRIMARY KEY (mabn, maba)
);

-- The services that a unit, room and workstation perform; pacs where their images go to the PACS.
CREATE TABLE IF NOT EXISTS cauhinhcls (
    madv text NOT NULL,
    maphong text NOT NULL,
    tenmay text NOT NULL,
    macls text NOT NULL,
    pacs numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (madv, maphong, tenmay, macls)
);

-- The settings of a workstation (tenmay, with its Windows name tenmayw): its unit, room, ward cabinet, module,
-- image folders, capture, whether it tests services (test_cls), talks to Cobas, writes biopsies.
CREATE TABLE IF NOT EXISTS cauhinhmay (
    tenmay text NOT NULL,
    tenmayw text NOT NULL,
    module text,
    madv text,
    tendv text,
    maphong text,
    tutruc boolean NOT NULL DEFAULT false,
    khott text,
    tenkhott text,
    folder text,
    folderxq_kts text,
    test_cls numeric NOT NULL DEFAULT 0,
    loaicapture text,
    cobas boolean NOT NULL DEFAULT false,
    sinhthiet boolean NOT NULL DEFAULT false,
    PRIMARY KEY (tenmay, tenmayw)
);

-- How many minutes a service takes in each room that performs it.
CREATE TABLE IF NOT EXISTS cauhinhphongcls (
    maphong text NOT NULL,
    macls text NOT NULL,
    sophut numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (maphong, macls)
);

-- The tests that each workstation performs, and by whom.
CREATE TABLE IF NOT EXISTS cauhinhthuchienxn (
    tenmay text NOT NULL,
    macls text NOT NULL,
    manv text,
    PRIMARY KEY (tenmay, macls)
);

-- The services whose results go to the patient by text message.
CREATE TABLE IF NOT EXISTS cauhinh_cls_sms (
    macls text PRIMARY KEY,
    sms boolean NOT NULL DEFAULT false
);

-- Staff. duockham: '1' where the staff member may examine; khoa: the account is locked, for lydokhoa.
CREATE TABLE IF NOT EXISTS dmnhanvien (
    manv text PRIMARY KEY,
    holot text,
    ten text,
    taikhoan text UNIQUE,
    matkhau text,
    loainv text,
    macchn text,
    madv text,
    duockham text NOT NULL DEFAULT '0',
    khoa boolean NOT NULL DEFAULT false,
    lydokhoa text,
    nghiviec boolean NOT NULL DEFAULT false,
    admin boolean NOT NULL DEFAULT false,
    thuchienha boolean NOT NULL DEFAULT false,
    thuchienxn boolean NOT NULL DEFAULT false,
    camthuchien boolean NOT NULL DEFAULT false,
    pttt boolean NOT NULL DEFAULT false,
    mamay text,
    chuky bytea
);

-- The hours of the day in which a staff member may not examine.
CREATE TABLE IF NOT EXISTS cauhinhkhoakham (
    manv text NOT NULL,
    tugio integer NOT NULL,
    tuphut integer NOT NULL,
    dengio integer NOT NULL,
    denphut integer NOT NULL,
    PRIMARY KEY (manv, tugio, tuphut, dengio, denphut)
);

-- Groups that perform imaging, the services of each, and the most a staff member does of them a day.
CREATE TABLE IF NOT EXISTS dmnhomthuchienha (
    manhom text PRIMARY KEY,
    tennhom text,
    toida numeric NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dmnhomthuchienhact (
    manhom text NOT NULL,
    macls text NOT NULL,
    PRIMARY KEY (manhom, macls)
);

-- Description templates of pathology findings, as a tree (macha) in the order stt; xoa marks a removed one.
CREATE TABLE IF NOT EXISTS dmmotabenhly (
    mamt text PRIMARY KEY,
    tenmt text,
    macha text,
    stt numeric NOT NULL DEFAULT 0,
    diengiai1 text,
    xoa boolean NOT NULL DEFAULT false
);

-- Drugs and supplies; cophim is the film size of a film, loaiphim its kind, khochan the store that keeps it.
CREATE TABLE IF NOT EXISTS dmthuoc (
    mahh text PRIMARY KEY,
    tenhh text,
    dvt text,
    khochan text,
    cophim text,
    loaiphim text
);

-- The drugs and supplies that a service uses.
CREATE TABLE IF NOT EXISTS clsthuoc (
    macls text NOT NULL,
    mahh text NOT NULL,
    soluong numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (macls, mahh)
);

-- Laboratory stock of a period and store: the lot (solo, handung) and its price, opening, in, out, closing, and the counted stock.
CREATE TABLE IF NOT EXISTS pstonkhoxn (
    thangkt text NOT NULL,
    namkt text NOT NULL,
    makho text NOT NULL,
    mahh text NOT NULL,
    solo text,
    handung text,
    dongia numeric NOT NULL DEFAULT 0,
    thucte numeric,
    tondau numeric NOT NULL DEFAULT 0,
    nhap numeric NOT NULL DEFAULT 0,
    xuat numeric NOT NULL DEFAULT 0,
    toncuoi numeric NOT NULL DEFAULT 0,
    UNIQUE NULLS NOT DISTINCT (thangkt, namkt, makho, mahh, solo, handung)
);

-- Requests of paraclinical services in a visit; madt is the patient category that pays, idekip the surgical team;
-- dath 0 requested, 1 being performed on the workstation tenmay, 2 performed; dagui_sms once its result went by text message;
-- bschidinh the requesting doctor of the department makp, maphong the room, dathu once paid, khongthanh where insurance does not
-- pay it, miengiam the percent waived, macon the newborn; id numbers the request, idpacs and idcobas are its ids at the PACS and Cobas.
CREATE TABLE IF NOT EXISTS chidinhcls (
    id bigserial,
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    bschidinh text,
    makp text,
    maicd text,
    chandoan text,
    miengiam numeric NOT NULL DEFAULT 0,
    idpacs text,
    idcobas text,
    madv text,
    maphong text,
    maba text,
    noitru numeric NOT NULL DEFAULT 0,
    soluong numeric NOT NULL DEFAULT 1,
    dongia numeric NOT NULL DEFAULT 0,
    dathu boolean NOT NULL DEFAULT false,
    khongthanh boolean NOT NULL DEFAULT false,
    macon text,
    thangkt text,
    namkt text,
    madt text,
    idekip text,
    dath numeric NOT NULL DEFAULT 0,
    tenmay text,
    dagui_sms boolean NOT NULL DEFAULT false,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- Imaging examinations of a visit: the result that manv_th gave on ngaycd, its films and abnormal finding (mabt), the sample image;
-- layso once the queue number was taken, dakhoa once locked, huy once cancelled, and when and by whom the result was handed over.
CREATE TABLE IF NOT EXISTS pskhamha (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    maba text,
    ngaycd timestamp,
    manv_th text,
    taikhoan_th text,
    mota_text text,
    rtf text,
    hinhmau bytea,
    layso integer NOT NULL DEFAULT 0,
    dakhoa numeric NOT NULL DEFAULT 0,
    huy boolean NOT NULL DEFAULT false,
    manv_traketqua text,
    ngaytraketqua timestamp,
    taikhoan_traketqua text,
    diung text,
    divat text,
    mota text,
    ketluan text,
    ketluan_plaintext text,
    loidan text,
    mabl text,
    maphim text,
    soluong_phim numeric NOT NULL DEFAULT 0,
    mabt text,
    lanchup numeric NOT NULL DEFAULT 0,
    noitru numeric NOT NULL DEFAULT 0,
    sudungkho boolean NOT NULL DEFAULT false,
    tenmay text,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- Biopsies of a visit: the request, the work on the specimen, and the result that manvtraketqua gave.
CREATE TABLE IF NOT EXISTS sinhthiet (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    maba text,
    noitru numeric NOT NULL DEFAULT 0,
    duoclaytu text,
    dungdichcodinh text,
    ngaycodinh timestamp,
    codinh boolean NOT NULL DEFAULT false,
    tomtat text,
    quatrinhdieutri text,
    nhanxetdaithelaysinhthiet text,
    ketqualantruoc text,
    chandoanlamsang text,
    manvchidinh text,
    manvphabenhpham text,
    ngaypha timestamp,
    somanh numeric NOT NULL DEFAULT 0,
    phuongphapnhuom text,
    ngaytieuban timestamp,
    manvtieuban text,
    nhanxetdaithe text,
    nhanxetvithe text,
    chandoangiaiphaubenh text,
    manvtraketqua text,
    soluutru text,
    thangkt text,
    namkt text,
    ketqua text,
    yeucau text,
    tenmay text,
    madv text,
    taikhoan text,
    mamay text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- Units of the system (hospitals, clinics) with the store they draw from, departments, ward cabinets.
CREATE TABLE IF NOT EXISTS donvi (
    madv text PRIMARY KEY,
    tendv text,
    khocp text
);

CREATE TABLE IF NOT EXISTS dmkhoa (
    makhoa text PRIMARY KEY,
    tenkhoa text
);

CREATE TABLE IF NOT EXISTS tutruc (
    matt text PRIMARY KEY,
    tentt text,
    madv text
);

-- Rooms, with the number and loudspeaker that calls patients into each.
CREATE TABLE IF NOT EXISTS dmphong (
    maphong text PRIMARY KEY,
    tenphong text,
    sophong numeric NOT NULL DEFAULT 0,
    loaphat numeric NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS goibenh (
    id bigserial PRIMARY KEY,
    ngay timestamp NOT NULL DEFAULT now(),
    maphong text,
    mabn text,
    hoten text,
    stt integer NOT NULL DEFAULT 0
);

-- Workstations of each unit.
CREATE TABLE IF NOT EXISTS maytinh (
    tenmay text PRIMARY KEY,
    madv text,
    diengiai text
);

-- Kinds of laboratory test; sample kinds and how much of each reagent a sample uses (dungluong: how much one unit of the reagent holds).
CREATE TABLE IF NOT EXISTS loaixn (
    maloaixn text PRIMARY KEY,
    tenloaixn text
);

CREATE TABLE IF NOT EXISTS mauxn (
    mamau text PRIMARY KEY,
    tenmau text
);

CREATE TABLE IF NOT EXISTS quidoimau (
    mamau text NOT NULL,
    mahh text NOT NULL,
    soluong numeric NOT NULL DEFAULT 0,
    dungluong numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (mamau, mahh)
);

-- The machine code of each kind of service.
CREATE TABLE IF NOT EXISTS loaiclsmamay (
    maloai text PRIMARY KEY,
    mamay text
);

-- Laboratory results of a visit.
CREATE TABLE IF NOT EXISTS kqxetnghiem (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    ketqua text,
    manv text,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- Conclusion templates of a staff member for a service.
CREATE TABLE IF NOT EXISTS ketluan (
    maketluan text PRIMARY KEY,
    manv text,
    macls text,
    noidung text
);

-- Examinations by a doctor.
CREATE TABLE IF NOT EXISTS khambenh (
    mabn text NOT NULL,
    makb text NOT NULL,
    ngaykham timestamp NOT NULL,
    manv text,
    PRIMARY KEY (mabn, makb)
);

-- The exam that a workstation is capturing images for, and the images not yet attached to a result.
CREATE TABLE IF NOT EXISTS hinhanhtemp (
    id bigserial PRIMARY KEY,
    mabn text,
    makb text,
    macls text,
    ngaykcb timestamp,
    madv text,
    maphong text,
    tenmay text,
    hinhanh bytea
);

-- Surgical teams: id is the surgery or procedure (phauthuat.id) or the request they work on.
CREATE TABLE IF NOT EXISTS ekip (
    id text NOT NULL,
    manv text NOT NULL,
    loai text,
    thangkt text,
    namkt text,
    mabn text,
    makb text,
    maba text,
    maloai text,
    phauthuat numeric NOT NULL DEFAULT 0,
    noitru numeric NOT NULL DEFAULT 0,
    tien numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (id, manv)
);

-- Supply requisitions and their lines; dain is set once printed.
CREATE TABLE IF NOT EXISTS dutru (
    sohd text PRIMARY KEY,
    ngaylap timestamp,
    madv text,
    makho text,
    loaidt text,
    tenmay text,
    thangkt text,
    namkt text,
    trangthai numeric NOT NULL DEFAULT 0,
    dain numeric NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dutruct (
    sohd text NOT NULL REFERENCES dutru ON DELETE CASCADE,
    mahh text NOT NULL,
    soluong numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (sohd, mahh)
);

-- Contract health checks: conclusion, classification, who concluded and who is concluding now;
-- their detail rows by specialty, and each room's queue number of the day.
CREATE TABLE IF NOT EXISTS khamsuckhoehd (
    mabn text NOT NULL,
    makb text NOT NULL,
    madvhd text,
    ngay timestamp,
    ketluan text,
    phanloai_ksk text,
    manv_ketluan text,
    manv_dangketluan text,
    PRIMARY KEY (mabn, makb)
);

CREATE TABLE IF NOT EXISTS khamsuckhoehdct (
    mabn text NOT NULL,
    makb text NOT NULL,
    chuyenkhoa text NOT NULL,
    ketqua text,
    PRIMARY KEY (mabn, makb, chuyenkhoa)
);

CREATE TABLE IF NOT EXISTS khamsuckhoehdstt (
    maphong text PRIMARY KEY,
    stt integer NOT NULL DEFAULT 0,
    ngaystt timestamp
);

-- Sputum (AFB) smears of a visit: three samples, their dates, states and gradings.
CREATE TABLE IF NOT EXISTS dom (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    maba text,
    noitru numeric NOT NULL DEFAULT 0,
    soxetnghiem text,
    ngaynhan1 timestamp,
    ngaynhan2 timestamp,
    ngaynhan3 timestamp,
    trangthai1 text,
    trangthai2 text,
    trangthai3 text,
    am1 numeric,
    am2 numeric,
    am3 numeric,
    afb1 text,
    afb2 text,
    afb3 text,
    mot_cong1 numeric,
    mot_cong2 numeric,
    mot_cong3 numeric,
    hai_cong1 numeric,
    hai_cong2 numeric,
    hai_cong3 numeric,
    ba_cong1 numeric,
    ba_cong2 numeric,
    ba_cong3 numeric,
    manv_th text,
    thangkt text,
    namkt text,
    mamay text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- Queue numbers of a visit at a room and store on the day of registration.
CREATE TABLE IF NOT EXISTS pssttcls (
    mabn text NOT NULL,
    makb text NOT NULL,
    maphong text NOT NULL,
    kho text NOT NULL DEFAULT '',
    stt numeric NOT NULL,
    ngaydk timestamp NOT NULL,
    giolaymau timestamp,
    manvlaymau text,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, maphong, kho, stt)
);

-- The paraclinical rooms: khoa locks a room, tuychon lets a patient choose it.
CREATE TABLE IF NOT EXISTS phongcls (
    maphong text PRIMARY KEY,
    khoa boolean NOT NULL DEFAULT false,
    tuychon boolean NOT NULL DEFAULT false
);

-- The films that a service uses by default, how many and in how many shots; loai is the film's kind.
CREATE TABLE IF NOT EXISTS phimmacdinh (
    macls text NOT NULL,
    maphim text NOT NULL,
    soluong numeric NOT NULL DEFAULT 1,
    lanchup numeric NOT NULL DEFAULT 1,
    loai text,
    PRIMARY KEY (macls, maphim)
);

-- Surgeries and procedures of a visit; their team is in ekip under the same id.
CREATE TABLE IF NOT EXISTS phauthuat (
    id text PRIMARY KEY,
    mabn text,
    makb text,
    maba text,
    macls text,
    ngaykcb timestamp,
    mast text,
    ngaygiobd timestamp,
    ngaygiokt timestamp,
    ketluan text,
    maicdt text,
    kqcdoant text,
    maicds text,
    kqcdoans text,
    mappdt text,
    maloai text,
    luocdo text,
    danluu text,
    bac text,
    ngayrutchi timestamp,
    ngaycatchi timestamp,
    khac text,
    trinhtu text,
    manv1 text,
    manv2 text,
    taikhoan text,
    tenmay text,
    mahsba text,
    matb text,
    matgtv text,
    tinhhinhpt text,
    maicd text,
    kqcdoan text,
    mappvc text,
    madv text,
    thangkt text,
    namkt text,
    path text
);

-- COVID-19 tests of a visit: the request, the sample, the result. Each date has a text form (s...) as written on the form.
CREATE TABLE IF NOT EXISTS covid (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    maba text,
    noitru integer NOT NULL DEFAULT 0,
    ngaykhoiphat timestamp,
    sngaykhoiphat text,
    ngaygiolaymau timestamp,
    sngaygiolaymau text,
    nguoilaymau text,
    nguoilaymau_dienthoai text,
    donvilaymau text,
    loaimau1 text,
    loaimau2 text,
    loaimau3 text,
    soluong_loaimau1 integer,
    soluong_loaimau2 integer,
    soluong_loaimau3 integer,
    donviyeucau text,
    ngaygionhanmau timestamp,
    sngaygionhanmau text,
    nguoinhanmau text,
    tinhtrangmaukhinhan text,
    tuchoi_chapnhan_mau integer,
    mabn_chapnhanmau text,
    ghichu text,
    taikhoan_lapphieu text,
    benhphamthuthap text,
    lanlaymau text,
    benhphamxetnghiem text,
    kythuatxetnghiem integer,
    lanxetnghiem text,
    ngaythuchien timestamp,
    sngaythuchien text,
    ketquaxetnghiem integer,
    ketluan text,
    ctvalue text,
    denghi_tieptuclaymau integer,
    denghi_khac text,
    chuthich text,
    manv_thuchien text,
    manv_kiemtra text,
    ngaygiotraketqua timestamp,
    sngaygiotraketqua text,
    ngaygiolanhdao timestamp,
    sngaygiolanhdao text,
    truongkhoaxetnghiem text,
    lanhdaodonvi text,
    loaidoituong integer,
    gui_covid integer NOT NULL DEFAULT 0,
    phieumoi integer NOT NULL DEFAULT 0,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- Stock vouchers: kyhieu the book (XN laboratory, XQ imaging), loai 1 receipt, 2 issue, 3 transfer back; danhan once the
-- customer or unit makh has received it. A line that gave a film to an exam (mabn, makb, macls) is marked phuchoi once the film is restored.
CREATE TABLE IF NOT EXISTS chungtu (
    sohd text PRIMARY KEY,
    kyhieu text,
    loai numeric NOT NULL DEFAULT 0,
    makh text,
    ngay timestamp,
    tenmay text,
    danhan boolean NOT NULL DEFAULT false,
    thangkt text,
    namkt text
);

CREATE TABLE IF NOT EXISTS chungtuct (
    sohd text NOT NULL REFERENCES chungtu ON DELETE CASCADE,
    mahh text NOT NULL,
    soluong numeric NOT NULL DEFAULT 0,
    giaxuat numeric NOT NULL DEFAULT 0,
    handung text,
    solo text,
    mabn text,
    makb text,
    macls text,
    phuchoi boolean NOT NULL DEFAULT false
);

-- Laboratory contracts with a customer (makh) or a unit (madv).
CREATE TABLE IF NOT EXISTS pshdxn (
    sohd text PRIMARY KEY,
    makh text,
    madv text,
    ngayhd timestamp,
    thangkt text,
    namkt text
);

-- The images stored with an imaging result, in the order stt; chon marks those chosen to print and send as DICOM.
CREATE TABLE IF NOT EXISTS pshinhanh (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    stt numeric NOT NULL,
    hinhanh bytea,
    chon boolean NOT NULL DEFAULT false,
    ngaycd timestamp,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb, stt)
);

-- Newborn and prenatal screening records.
CREATE TABLE IF NOT EXISTS pssangloc (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    maso text,
    ketqua text,
    manv_th text,
    huy boolean NOT NULL DEFAULT false,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- The description lines written with an imaging or pathology result.
CREATE TABLE IF NOT EXISTS psmotabenhly (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    mamt text NOT NULL,
    noidung text,
    PRIMARY KEY (mabn, makb, macls, ngaykcb, mamt)
);

-- The first sample of a visit's kind of test: how much blood, urine and other, its quality and when it was taken.
CREATE TABLE IF NOT EXISTS loaimaubandau (
    mabn text NOT NULL,
    makb text NOT NULL,
    ngaykcb timestamp NOT NULL,
    maloai text NOT NULL,
    mautinhmach numeric NOT NULL DEFAULT 0,
    nuoctieu numeric NOT NULL DEFAULT 0,
    khac numeric NOT NULL DEFAULT 0,
    ghichu text,
    chatluongmau numeric NOT NULL DEFAULT 0,
    giolaymau timestamp,
    giolaymau_rong numeric NOT NULL DEFAULT 0,
    taikhoan text,
    tenmay text,
    PRIMARY KEY (mabn, makb, ngaykcb, maloai)
);

-- Blood alcohol tests: the sample and its state.
CREATE TABLE IF NOT EXISTS nongdocon (
    mabn text NOT NULL,
    makb text NOT NULL,
    macls text NOT NULL,
    ngaykcb timestamp NOT NULL,
    tinhtranglaymau text,
    tinhtrangmau text,
    ngaygiolaymau timestamp,
    PRIMARY KEY (mabn, makb, macls, ngaykcb)
);

-- Answers of psychological tests.
CREATE TABLE IF NOT EXISTS tracnghiemtamly (
    mabn text NOT NULL,
    makb text NOT NULL,
    ngaykcb timestamp NOT NULL,
    macls text NOT NULL,
    ketqua text,
    PRIMARY KEY (mabn, makb, ngaykcb, macls)
);

-- Insurance claim forms (form 01) of a visit.
CREATE TABLE IF NOT EXISTS phieu01bhyt (
    mabn text NOT NULL,
    makb text NOT NULL,
    maba text,
    ngaykcb timestamp NOT NULL
);

-- What a patient has paid in advance for a visit.
CREATE TABLE IF NOT EXISTS congno (
    id bigserial PRIMARY KEY,
    mabn text NOT NULL,
    makb text NOT NULL,
    maba text,
    tamung numeric NOT NULL DEFAULT 0
);

-- Functions of the program, and occupations.
CREATE TABLE IF NOT EXISTS chucnang (
    tenchucnang text PRIMARY KEY
);

CREATE TABLE IF NOT EXISTS dmcongviec (
    macv text PRIMARY KEY,
    tencv text
);

-- Laboratory examinations of a visit, one for each requesting doctor: who performed them (manv) and when (ngayxn), the Cobas
-- sample id, whether the results are provisional (ketquatam), and the lock.
CREATE TABLE IF NOT EXISTS pskhamxn (
    mabn text NOT NULL,
    makb text NOT NULL,
    ngaykcb timestamp NOT NULL,
    bschidinh text NOT NULL DEFAULT '',
    manv text,
    ngayxn timestamp,
    ngaylv timestamp,
    madt text,
    soid text,
    tenmay text,
    ketquatam boolean NOT NULL DEFAULT false,
    dakhoa numeric NOT NULL DEFAULT 0,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, ngaykcb, bschidinh)
);

-- The samples taken for a visit's tests (laymau 1 once taken, sdmau how much was used), and the reagents issued for them.
CREATE TABLE IF NOT EXISTS psmauxn (
    mabn text NOT NULL,
    makb text NOT NULL,
    ngaykcb timestamp NOT NULL,
    macls text NOT NULL,
    mamau text,
    laymau integer NOT NULL DEFAULT 0,
    sdmau numeric NOT NULL DEFAULT 0,
    tenmay text,
    ngaylv timestamp,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, ngaykcb, macls)
);

CREATE TABLE IF NOT EXISTS hoachatxn (
    mabn text NOT NULL,
    makb text NOT NULL,
    ngaykcb timestamp NOT NULL,
    ngaylv timestamp NOT NULL,
    makho text NOT NULL,
    mahh text NOT NULL,
    soluong numeric NOT NULL DEFAULT 0,
    thangkt text,
    namkt text
);

-- System parameters (tents: name, giatri: value, loai: its kind), and the hospital logo as the parameter LOGO's hinh.
CREATE TABLE IF NOT EXISTS system (
    tents text PRIMARY KEY,
    giatri text,
    diengiai text,
    loai text,
    module text,
    hinh bytea
);

-- The counters that call patients, and the patients of a room sent to each counter (quay 0: not yet).
CREATE TABLE IF NOT EXISTS dmquay (
    quay numeric PRIMARY KEY,
    hoten text
);

CREATE TABLE IF NOT EXISTS quaydieuphoi (
    mabn text NOT NULL,
    makb text NOT NULL,
    maphong text NOT NULL,
    hoten text,
    stt numeric NOT NULL DEFAULT 0,
    quay numeric NOT NULL DEFAULT 0,
    ngay timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (mabn, makb, maphong)
);

-- The descriptions of a visit's laboratory results of a kind, for each attempt (lanthu): when tested, by whom, when handed over,
-- whether sent by text message, and how many PDF files they make.
CREATE TABLE IF NOT EXISTS psmotaxn (
    mabn text NOT NULL,
    makb text NOT NULL,
    ngaykcb timestamp NOT NULL,
    maloai text NOT NULL,
    lanthu integer NOT NULL DEFAULT 1,
    ngayxn timestamp,
    manv text,
    mota text,
    ngaytraketqua timestamp,
    taikhoan_traketqua text,
    dagui_sms boolean NOT NULL DEFAULT false,
    sofile numeric NOT NULL DEFAULT 0,
    thangkt text,
    namkt text,
    PRIMARY KEY (mabn, makb, ngaykcb, maloai, lanthu)
);
